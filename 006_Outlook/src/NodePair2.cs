/// <summary>
///  Holder for a pair of tree nodes.
/// </summary>
sealed class NodePair2
{
    /// <summary>
    /// Both fields start null until assigned.
    /// </summary>
    internal TreeNode3        First;
    internal TreeNode3        Second;
}
