/// <summary>
/// A pair of binary tree nodes.
/// </summary>
internal sealed class NodePair
{
    /// <summary>
    /// Holds two subtrees built side by side.
    /// </summary>
    internal TreeNode Left;
    internal TreeNode Right;
}
