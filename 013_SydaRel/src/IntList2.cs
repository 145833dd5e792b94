/// <summary>
/// Growable int list: Add appends and returns the new item's index, the indexer reads by position,
/// and ToArray copies out only the filled slots.
/// </summary>
internal class IntList2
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

	public IntList2()
	{
		this.items = new int[16];
	}

	public int Add(int value)
	{
		if (this.count == this.items.Length)
		{
			// A full array doubles in size, e.g. from 16 to 32 slots, so appends stay cheap on
			// average.
			int[] newItems = new int[this.count * 2];
			System.Array.Copy(this.items, 0, newItems, 0, this.count);
			this.items = newItems;
		}
		this.items[this.count] = value;
		return this.count++;
	}

	public int[] ToArray()
	{
		int[] array = new int[this.count];
		System.Array.Copy(this.items, 0, array, 0, this.count);
		return array;
	}
}
