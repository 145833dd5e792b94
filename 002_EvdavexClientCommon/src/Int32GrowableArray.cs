using System;

/// <summary>
/// Represents a growable array of Int32. This class is not safe for multi-thread access.
/// </summary>
internal class Int32GrowableArray
{
    /// <summary>
    /// Represents underlying array where elements will be stored.
    /// </summary>
    private Int32[] items;
    /// <summary>
    /// Represents the current index in the underlying array where next element will be stored.
    /// </summary>
    private Int32 count;

    /// <summary>
    /// Initializes a new instance of the Int32GrowableArray class.
    /// </summary>
    public Int32GrowableArray()
    {
        // Starting capacity of 16 is needed for the doubling in Add to ever grow past zero.
        this.items = new Int32[16];
    }

    /// <summary>
    /// Adds an element to the array.
    /// </summary>
    /// <param name="value">Element to add.</param>
    /// <returns>Returns the index where value was stored in the array.</returns>
    public Int32 Add(Int32 value)
    {
        if (this.count == this.items.Length)
        {
            // Capacity doubles when full, so 16 becomes 32, then 64; this keeps appends amortized
            // constant time. The count never reaches zero here because the constructor starts
            // capacity at 16.
            Int32[] newItems = new Int32[this.count * 2];
            Array.Copy(this.items, 0, newItems, 0, this.count);
            this.items = newItems;
        }
        this.items[this.count] = value;
        // Post-increment returns the slot just written, so the first Add returns 0, and Count then
        // reads 1.
        return this.count++;
    }

    /// <summary>
    /// Returns number of elements in the array.
    /// </summary>
    public Int32 Count
    {
        get { return this.count; }
    }

    /// <summary>
    /// Returns the array containing elements added via <see cref="Add"/>.
    /// The size of array equals to Count property.
    /// </summary>
    public Int32[] ToArray()
    {
        Int32[] result = new Int32[this.count];
        // The copy is sized to Count, so callers get no spare capacity, and later Adds do not
        // change the returned array.
        Array.Copy(this.items, 0, result, 0, this.count);
        return result;
    }

    /// <summary>
    /// Returns an Int32 at the specified index in the array.
    /// </summary>
    public Int32 this[Int32 index]
    {
        get
        {
            // Only the underlying length is checked, so an index between Count and capacity
            // returns a stale or zero slot rather than throwing.
            return this.items[index];
        }
    }
}
/// <summary>
/// Represents a node of the DAWG.
/// </summary>
internal sealed class DawgNode
{
    /// <summary>
    /// Indicates that node is a terminator node.
    /// </summary>
    internal bool IsTerminator;

    /// <summary>
    /// Specifies a character associated with an edge leading to this node.
    /// </summary>
    internal ushort Character;
    /// <summary>
    /// Specifies the child of this node.
    /// </summary>
    internal DawgNode Child;
    /// <summary>
    /// Specifies the sibling of this node.
    /// </summary>
    internal DawgNode Sibling;
}

/// <summary>
/// Contains information about the head (root node) of the DAWG.
/// </summary>
internal sealed class DawgHead
{
    /// <summary>
    /// Root of the contructed DAWG.
    /// </summary>
    internal DawgNode Root;
    /// <summary>
    /// Non-root head of the DAWG.
    /// </summary>
    internal DawgNode Head;
}
