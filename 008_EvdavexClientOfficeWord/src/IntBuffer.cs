/*
 * Provides a growable list of integers and a pair of binary-tree node types whose leaves are
 * flagged and carry a 16-bit symbol, with a holder for two root nodes.
 */
using System;

namespace Evdavex.Client.Office.Word
{
    internal class IntBuffer
    {
        private int[] items;
        private int count;
        public int Count
        {
            get
            {
                return this.count;
            }
        }
        public int this[int index]
        {
            get
            {
                return this.items[index];
            }
        }
        public IntBuffer()
        {
            this.items = new int[16];
        }
        /// <summary>
        /// When the array is full, Add doubles its capacity and copies the existing items before
        /// storing; it returns the slot index used, so the seventeenth Add grows 16 to 32 and
        /// returns 16.
        /// </summary>
        public int Add(int value)
        {
            if (this.count == this.items.Length)
            {
                int[] array = new int[this.count * 2];
                Array.Copy(this.items, 0, array, 0, this.count);
                this.items = array;
            }
            this.items[this.count] = value;
            return this.count++;
        }
        /// <summary>
        /// Copies only the first Count items, so later Add calls leave the returned array
        /// unchanged.
        /// </summary>
        public int[] ToArray()
        {
            int[] array = new int[this.count];
            Array.Copy(this.items, 0, array, 0, this.count);
            return array;
        }
    }
    internal sealed class CodeTreeNode
    {
        internal bool IsLeaf;
        internal ushort Symbol;
        internal CodeTreeNode Left;
        internal CodeTreeNode Right;
    }
    internal sealed class CodeTree
    {
        internal CodeTreeNode FirstNode;
        internal CodeTreeNode SecondNode;
    }
}
