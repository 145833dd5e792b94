/// <summary>
/// Binary tree node with two child links, a mark flag and an unsigned 16-bit rank.
/// </summary>
internal sealed class TreeNode2
{
    internal bool IsMarked;
    internal ushort Rank;
    internal TreeNode2 Left;
    internal TreeNode2 Right;
}
