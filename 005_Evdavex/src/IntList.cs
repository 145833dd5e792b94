/// <summary>
/// Growable list of ints that starts with room for 16 and doubles its array when full. Add returns
/// the new value's index, such as 0, then 1, and ToArray copies only the filled entries.
/// </summary>
internal class IntList
{
	private int[] items;

	private int count;

	public int Count => count;

	[System.Runtime.CompilerServices.IndexerName("Item")]
	public int this[int index] => items[index];

	public IntList()
	{
		items = new int[16];
	}

	public int Add(int value)
	{
		if (count == items.Length)
		{
			int[] array = new int[count * 2];
			System.Array.Copy(items, 0, array, 0, count);
			items = array;
		}
		items[count] = value;
		return count++;
	}

	public int[] ToArray()
	{
		int[] array = new int[count];
		System.Array.Copy(items, 0, array, 0, count);
		return array;
	}
}
