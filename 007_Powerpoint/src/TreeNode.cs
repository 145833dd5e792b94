/// <summary>
/// Binary tree node with a leaf flag, a ushort value and two child links.
/// </summary>
internal sealed class TreeNode
{
    internal bool isLeaf;

    internal ushort value;

    internal TreeNode left;

    internal TreeNode right;
}
