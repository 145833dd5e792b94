/*
 * Keeps an append-only list of ints in an array that starts at 16 slots and doubles when full.
 */
using System;

internal class GrowableIntList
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

	[System.Runtime.CompilerServices.IndexerName("Item")]
	public int this[int index]
	{
		get
		{
			return this.items[index];
		}
	}

	public GrowableIntList()
	{
		this.items = new int[16];
	}

	public int Add(int mi)
	{
		if (this.count == this.items.Length)
		{
			// Capacity goes 16, 32, 64 and so on.
			int[] array = new int[this.count * 2];
			Array.Copy(this.items, 0, array, 0, this.count);
			this.items = array;
		}
		this.items[this.count] = mi;
		// Returns the index just written, then advances count, so the first Add returns 0.
		return this.count++;
	}

	public int[] ToArray()
	{
		int[] array = new int[this.count];
		Array.Copy(this.items, 0, array, 0, this.count);
		return array;
	}
}
