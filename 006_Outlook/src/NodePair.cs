/// <summary>
/// Plain holder pairing two TreeNode2 references, with no behavior of its own.
/// </summary>
internal sealed class NodePair
{
    internal TreeNode2 First;
    internal TreeNode2 Second;
}
