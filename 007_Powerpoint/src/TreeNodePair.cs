/// <summary>
/// Holds two TreeNode references together as one object, named first and second.
/// </summary>
internal sealed class TreeNodePair
{
    internal TreeNode first;

    internal TreeNode second;
}
