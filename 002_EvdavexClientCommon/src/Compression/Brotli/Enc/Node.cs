/*
 * A binary tree node with two child links, a leaf flag and a symbol.
 */
namespace Evdavex.Client.Common.Compression.Brotli.Enc
{
    internal sealed class Node {
        internal bool IsLeaf;
        internal ushort Symbol;
        internal Node Left;
        internal Node Right;
    }
}
