/*
 * Binary tree node holding a leaf flag, a ushort value, and left and right children.
 */
namespace Evdavex.Client.Office.Core
{
    sealed internal class TreeNode
    {
        internal bool isLeaf;
        internal ushort value;
        internal TreeNode left;
        internal TreeNode right;
    }
}
