/// <summary>
/// Node of a binary symbol tree
/// </summary>
internal sealed class SymbolTreeNode
{
  internal bool isLeaf;
  internal ushort symbol;
  internal SymbolTreeNode left;
  internal SymbolTreeNode right;
}

/// <summary>
/// Binary symbol tree with its root and current node
/// </summary>
internal sealed class SymbolTree
{
  internal SymbolTreeNode root;
  /// <summary>
  /// Starts null along with root; nothing here links it to the root.
  /// </summary>
  internal SymbolTreeNode current;
}
