/*
 * Appends ints into an array that starts at 16 slots and doubles when full; ToArray copies out
 * only the filled part.
 */
using System;

internal class IntList
{
    public int Count
    {
        get
        {
            return count;
        }
    }

    public int this[int index]
    {
        get
        {
            return items[index];
        }
    }

    public IntList()
    {
        items = new int[16];
    }

    public int Add(int value)
    {
        if (this.count == this.items.Length)
        {
            // When all 16 slots are full, a 32-slot array takes the 16 existing values.
            int[] array = new int[this.count * 2];
            System.Array.Copy(this.items, 0, array, 0, this.count);
            this.items = array;
        }
        this.items[this.count] = value;
        // Returns the index just written, then advances count.
        return this.count++;
    }

    public int[] ToArray()
    {
        int[] array = new int[this.count];
        System.Array.Copy(this.items, 0, array, 0, this.count);
        return array;
    }

    private int[] items;

    private int count;
}
