using System;

/// <summary>
/// A simple growable list of integers that starts with a capacity of 16
/// and doubles its storage whenever it is full.
/// </summary>
internal class IntList
{
    int[] items;
    int count = 0;

    public IntList()
    {
        items = new int[16];
    }

    public int Add(int value)
    {
        // When full, capacity doubles, so 16 becomes 32, 64, and so on.
        if (count == items.Length)
        {
            int[] tempTable = new int[count * 2];
            Array.Copy(items, 0, tempTable, 0, count);
            items = tempTable;
        }
        items[count] = value;
        // Returns the index the value was stored at, before count advances.
        return count++;
    }

    public int[] ToArray()
    {
        int[] arr = new int[count];
        Array.Copy(items, 0, arr, 0, count);
        return arr;
    }

    public int Count { get { return count; } }
    /// <summary>
    /// Indexes past Count but within capacity return zero, not an exception.
    /// </summary>
    public int this[int index] { get { return items[index]; } }
}
