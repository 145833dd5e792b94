/*
 * Holds a tree's left and right nodes, with no separate root.
 */
namespace Evdavex.Client.Common.Compression.Brotli.Enc
{
   internal sealed class Tree {
        internal Node Left;
        internal Node Right;
    }
}
