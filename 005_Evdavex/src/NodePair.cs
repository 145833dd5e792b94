/// <summary>
/// Holds two TreeNode references, which stay null until they are assigned.
/// </summary>
internal sealed class NodePair
{
	internal TreeNode First;

	internal TreeNode Second;

	public NodePair()
	{
	}
}
