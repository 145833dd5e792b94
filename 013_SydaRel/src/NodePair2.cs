/// <summary>
/// Holds two tree nodes together as one object.
/// </summary>
internal sealed class NodePair2
{
	internal TreeNode2 First;

	internal TreeNode2 Second;
}
