/// <summary>
/// Growable list of integers
/// </summary>
internal class IntList
{
  private int[] items;
  private int count;

  /// <summary>
  /// Number of stored values
  /// </summary>
  public int Count
  {
    get { return count; }
  }

  /// <summary>
  /// Value at the given position
  /// </summary>
  public int this[int index]
  {
    // Reads the backing array directly, so an index between Count and capacity returns a stale or
    // zero value instead of failing.
    get { return items[index]; }
  }

  /// <summary>
  /// ctor
  /// </summary>
  public IntList()
  {
    items = new int[16];
  }

  /// <summary>
  /// Appends a value
  /// </summary>
  /// <param name="value">value to append</param>
  /// <returns>position of the appended value</returns>
  public int Add(int value)
  {
    if (count == items.Length)
    {
      // Capacity doubles when full, so 16 grows to 32, then 64; appends stay amortized constant
      // time.
      int[] grown = new int[count * 2];
      System.Array.Copy(items, 0, grown, 0, count);
      items = grown;
    }
    items[count] = value;
    // Returns the index just written, then increments, so the first value added gets position 0.
    return count++;
  }

  /// <summary>
  /// Copies the stored values into a new array
  /// </summary>
  /// <returns>array with the stored values</returns>
  public int[] ToArray()
  {
    // Sized to count, not capacity, so unused slots are never copied out.
    int[] result = new int[count];
    System.Array.Copy(items, 0, result, 0, count);
    return result;
  }
}
