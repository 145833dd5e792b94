/*
 * Appends ints to an array that starts with sixteen slots and doubles when full; Add returns the
 * index it wrote.
 */
using System;
internal class IntList
	{
	private int[] items;
	private int count;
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
		items =  new int[16];
	}
	public int Add(int id)
	{
		if (count == items.Length)
		{
			// Growth is by doubling: a full array of 16 grows to 32, and the existing items are
			// copied over.
			int[] newItems =  new int[count * 2];
			Array.Copy(items, 0, newItems, 0, count);
			items = newItems;
		}
		items[count] = id;
		return count++;
	}
	public int[] ToArray()
	{
		int[] result =  new int[count];
		Array.Copy(items, 0, result, 0, count);
		return result;
	}
}
