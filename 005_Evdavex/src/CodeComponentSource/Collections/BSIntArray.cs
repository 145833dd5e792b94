/*
 * Stores ints in a backing array that starts with 16 slots and doubles when full. Add returns the
 * index where each value lands, the indexer reads by that index, and ToArray copies out only the
 * first count entries.
 */
using System;
using System.Runtime;

//Highly optimized simple int array
namespace CodeComponentSource.Collections
{
    class BSIntArray
    {
        int[] array;              //Data array
        int count;                //Item count

        public BSIntArray()
        {
            array = new int[16];
        }

        public int Count { get { return count; } }

        public int[] ToArray()
        {
            int[] temp = new int[count];
            Array.Copy(array, 0, temp, 0, count);
            return temp;
        }

        public int Add(int data)
        {
            int length = array.Length;
            //Is grow needed?
            if (count == length)
            {
                // Doubling keeps appends cheap on average: capacity goes 16, then 32, then 64,
                // copying existing items each time.
                int[] temp = new int[length * 2];
                Array.Copy(array, 0, temp, 0, length);
                array = temp;
            }
            array[count] = data;
            // Returns the slot just written and then increments count, so the first Add returns 0.
            return count++;
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        public int this[int index] { get { return array[index]; } }
    }
}
