/// <summary>
/// Node with left and right links, a flag and a ushort priority.
/// </summary>
internal sealed class TreeNode
	{
	internal bool IsFlagged;
	internal ushort Priority;
	internal TreeNode Left;
	internal TreeNode Right;
	public TreeNode()
	{
	}
}
