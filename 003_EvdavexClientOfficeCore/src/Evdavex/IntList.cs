using System;

namespace Evdavex
{
    internal class IntList
    {
        private int[] data;        // Data      

        private int size;          // Size of used 

        public int Count               // Number of data inserted
        {
            get
            {
                return size;
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Item")]
        public int this[int index]      // Fn read data. Isn't range checked
        {
            get
            {
                return data[index];
            }
        }

        public IntList()
        {
            data = new int[16];      // Initial capacity 16
        }
        public int Add(int value)               // Add data. Return position in array 
        { 
            // Growth doubles capacity, e.g. 16 becomes 32 and then 64, so most adds copy nothing;
            // size never reaches zero capacity since the constructor allocates 16.
            if (size == data.Length) // Is there is room? 
            { 
                int[] newarr = new int[size * 2]; // No!, then reallocate 
                
                System.Array.Copy(data, 0, newarr, 0, size); 
                
                data = newarr; 
            } 
            
            data[size] = value; 
            
            // Returns the index just written, then advances size, so the first Add returns 0.
            return size++; 
        } 

        public int[] ToArray() // Return the array with correct size 
        { 
            // Copies only the used slots, so spare capacity never appears; an empty list yields a
            // zero-length array.
            int[] trimmedarray = new int[size];
            
            System.Array.Copy(data, 0, trimmedarray, 0, size);
            
            return trimmedarray; 
        }
    }

    internal sealed class TreeNode
    {
        internal bool IsLeaf;
        internal ushort Value;
        internal TreeNode Left;
        internal TreeNode Right;

        public TreeNode()
        {
        }
    }

    internal sealed class TreeNodePair
    {
        internal TreeNode First;
        internal TreeNode Second;

        public TreeNodePair()
        {
        }
    }
}
