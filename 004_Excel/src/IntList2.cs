/// <summary>
/// Holds an append-only list of ints in an array that doubles when full, and returns a copy trimmed
/// to the used length; the two small node classes after it only hold fields and have no logic.
/// </summary>
internal class IntList2 
	{
		private int[] items;
		private int count;

		public int Count { get { return count; } }

		[System.Runtime.CompilerServices.IndexerName("Item")]
		public int this[int index]
		{
			get {
				return items[index];
			}
		}

		public IntList2()
		{
			items = new int[16];
		}
		// Add element and return its index. 
		public int Add(int kk)
		{
			// When the array is full, the capacity doubles: the seventeenth Add grows it from 16
			// to 32 slots.
			if (count == items.Length) {
				int[] grown = new int[count * 2];
				System.Array.Copy(items, 0, grown, 0, count);
				items = grown;
			}
			items[count] = kk;
			// The post-increment returns the slot just written, so the first Add returns 0.
			return count++;
		}

		public int[] ToArray()
		{
			// Only the used slots are copied, so the spare capacity never appears in the result.
			int[] tmp = new int[count];
			System.Array.Copy(items, 0, tmp, 0, count);
			return tmp;
		}
	}
internal sealed class TrieNode 
    {
        internal bool IsTerminal;
        internal ushort Symbol;
        internal TrieNode Left;
        internal TrieNode Right;
    }

internal sealed class NodePair2
    {
        internal TrieNode First;
        internal TrieNode Second;
    }
