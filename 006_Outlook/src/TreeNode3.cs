/// <summary>
///  Node in a binary tree.
/// </summary>
sealed class  TreeNode3
{
    internal bool                         Flagged;
    internal ushort                       Value;

    /// <summary>
    /// Null Left and Right mark a node with no children.
    /// </summary>
    internal TreeNode3              Left;
    internal TreeNode3              Right;
}
