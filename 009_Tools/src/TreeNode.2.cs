/// <summary>
/// Tree node holding a ushort value, a flag and two children.
/// </summary>
internal sealed class TreeNode
{
	internal bool Marked;

	internal ushort Value;

	internal TreeNode Left;

	internal TreeNode Right;
}
