/// <summary>
/// Binary tree node holding a leaf flag, a 16-bit symbol and two child links.
/// </summary>
internal sealed class TreeNode2
{
	internal bool IsLeaf;

	internal ushort Symbol;

	internal TreeNode2 Left;

	internal TreeNode2 Right;
}
