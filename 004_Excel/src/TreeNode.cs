/// <summary>
/// A node in the binary tree
/// </summary>
internal sealed class TreeNode
{
    /// <summary>
    /// Marks a leaf whose Value is meaningful.
    /// </summary>
    internal bool IsTerminal;
    internal ushort Value;
    internal TreeNode Left;
    internal TreeNode Right;
}
