/// <summary>
/// Holds the first and last TreeNode of a chain; both start null.
/// </summary>
internal sealed class NodeChain
	{
	internal TreeNode Head;
	internal TreeNode Tail;
	public NodeChain()
	{
	}
}
