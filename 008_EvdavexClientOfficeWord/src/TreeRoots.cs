/*
 * Defines binary tree nodes, with leaves carrying a ushort value, and a holder for two tree roots.
 */
namespace Evdavex.Client.Office.Word
{
    sealed class TreeNode
    {
        internal bool is_leaf;
        internal ushort val;
        internal TreeNode left;
        internal TreeNode right;
    }

    sealed class TreeRoots
    {
        internal TreeNode root_list;
        internal TreeNode default_list;
    }
}
