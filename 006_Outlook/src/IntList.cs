/// <summary>
/// Append-only list of ints on an array that starts at 16 slots and doubles when full, so the 17th
/// Add grows it to 32; ToArray copies out only the used slots.
/// </summary>
internal class IntList
{
    private int[] items;
    private int count;

    public int Count
    {
        get { return this.count; }
    }

    public int this[int index]
    {
        get { return this.items[index]; }
    }

    public IntList()
    {
        this.items = new int[16];
    }

    public int Add(int value)
    {
        if (this.count == this.items.Length)
        {
            int[] a = new int[this.count * 2];
            System.Array.Copy(this.items, 0, a, 0, this.count);
            this.items = a;
        }
        this.items[this.count] = value;
        // Returns the new value's index, which is the count before incrementing, so the first Add
        // returns 0.
        return this.count++;
    }

    public int[] ToArray()
    {
        int[] a = new int[this.count];
        System.Array.Copy(this.items, 0, a, 0, this.count);
        return a;
    }
}
