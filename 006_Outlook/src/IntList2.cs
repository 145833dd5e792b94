using System;  

/// <summary>
///  This is a simple implementation of a dynamically growing array
///  of integer values.
/// </summary>
class  IntList2
{
    private int[] array;
    private int    count;

    /// <summary>
    ///  Count property that returns the logical length of the array.
    ///  Capacity can be larger than length.
    /// </summary>
    public int Count
    {
        get {
            return count;
        }
    }

    /// <summary>
    ///  The indexer for reading the data from the list.
    /// </summary>
    public int this[ int index ] {
        get {
            // Only the backing array's length is checked, so an index between Count and capacity
            // returns 0 rather than throwing.
            return array[ index ];
        }
    }

    /// <summary>
    ///  The constructor.
    /// </summary>
    public  IntList2()
    {
        array = new int[ 16 ];
    }

    /// <summary>
    ///  Add new value into array.
    /// </summary>
    /// <returns>The position where value was added.</returns>
    public int Add( int sq )
    {
        // Capacity starts at 16 and only doubles, so count is never zero here and the array grows
        // 16, 32, 64.
        if ( count == array.Length ) {
            // We run out capacity, need to grow the array...
            int[] newArray = new int[ count * 2 ];
            Array.Copy( array, 0, newArray, 0, count );
            array = newArray;
        }
        array[ count ] = sq;
        // Returns the index just written, then advances count, so the first Add returns 0.
        return count++;
    }

    /// <summary>
    ///  Get the values that are added into this array.
    /// </summary>
    public int[] ToArray()
    {
        // A fresh copy trimmed to count, so callers cannot change the list; an empty list gives a
        // zero-length array.
        int[] tmp = new int[ count ];
        Array.Copy( array, 0, tmp, 0, count );
        return tmp;
    }
}
