/*
 * Defines binary nodes that hold a flag, a ushort value and two child links, plus a tree holding
 * head and tail nodes.
 */
using System.Runtime;

namespace CodeComponentSource.Collections
{
    sealed class Node
    {
        internal bool color;        //Color 
        internal ushort data;     //Data
        internal Node left;         //Left node
        internal Node right;        //Right node
    }

    sealed class Tree
    {
        internal Node HeadNode;
        internal Node TailNode;
    }
}
