/*
 * Holds two TreeNode references, first and second, together as one object.
 */
namespace Evdavex.Client.Office.Core
{
    sealed internal class TreeNodePair
    {
        internal TreeNode first;
        internal TreeNode second;
    }
}
