/*
 * Stores ints in an array that starts with 16 slots and doubles when full; Add returns each
 * value's index, and ToArray copies out just the first Count values.
 */
using System;

namespace Evdavex.Client.Office.Core
{
    internal class IntList
    {
        int[] items;

        int count;

        public int Count { get { return count; } }

        [System.Runtime.CompilerServices.IndexerName("Item")]
        public int this[int index] { get { return items[index]; } }

        public IntList()
        {
            this.items = new int[0x10];
        }

        public int Add(int value)
        {
            if (this.count == this.items.Length)
            {
                // Capacity never starts at zero, so doubling always grows it: 16 full slots become
                // 32.
                int[] buffer = new int[this.count * 2];
                System.Array.Copy(this.items, 0, buffer, 0, this.count);
                this.items = buffer;
            }

            this.items[this.count] = value;
            return this.count++;
        }

        public int[] ToArray()
        {
            int[] buffer = new int[this.count];
            System.Array.Copy(this.items, 0, buffer, 0, this.count);
            return buffer;
        }
    }
}
