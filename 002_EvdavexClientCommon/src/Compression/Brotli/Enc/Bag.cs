/*
 * Collects ints in an array that grows as needed. Add appends a value and returns its index. Count
 * and the indexer read back the stored values, and ToArray copies out only the filled part.
 */
using System;

namespace Evdavex.Client.Common.Compression.Brotli.Enc
{
    internal class Bag {
        private int[] items;
        private int count;

        public Bag() {
            items = new int[16];
        }

        public int Add(int item) {
            if (count == items.Length) {
                // When the array is full its size doubles, so 16 slots become 32.
                int[] temp = new int[count * 2];
                Array.Copy(items, 0, temp, 0, count);
                items = temp;
            }
            items[count] = item;
            // The index is returned before the count goes up, so the first Add returns 0.
            return count++;
        }

        public int Count {
            get {
                return count;
            }
        }

        [System.Runtime.CompilerServices.IndexerName("BagItem")]
        public int this[int index] {
            get {
                return items[index];
            }
        }

        public int[] ToArray() {
            int[] temp = new int[count];
            Array.Copy(items, 0, temp, 0, count);
            return temp;
        }
}
}
