/*
 * Reflected, table-driven CRC-32. Each instance takes the 256-entry table for its polynomial from
 * a synchronized cache that all instances share. On a miss it builds the table and optionally
 * stores it, then calls Initialize.
 */
using System.Collections;

namespace Evdavex.Client.Office.Core.Util.Hashing
{
  public class ReflectedCRC32 : CRC32Base
  {
    private static readonly Hashtable _crc32Tables = Hashtable.Synchronized(new Hashtable());

    public ReflectedCRC32()
      : this(DefaultPolynomial)
    {
    }

    public ReflectedCRC32(uint polynomial)
      : this(polynomial, true)
    {
    }

    public ReflectedCRC32(uint polynomial, bool cacheTable)
    {
      CRC32Table = (uint[]) _crc32Tables[polynomial];

      if (CRC32Table == null)
      {
        CRC32Table = BuildCRC32Table(polynomial);

        // When cacheTable is false, a cached table is still reused, but a newly built one is not
        // stored.
        if (cacheTable)
          _crc32Tables[polynomial] = CRC32Table;
      }

      Initialize();
    }

    protected static uint[] BuildCRC32Table(uint polynomial)
    {
      var crc32Table = new uint[256];

      for (uint i = 0; i < crc32Table.Length; ++i)
      {
        // Each entry reverses the 8 bits of i, runs eight shift-and-XOR steps with the polynomial,
        // and then reverses the 32-bit result. This matches the right-shifting update in HashCore.
        var value = Reflect(i, 8) << 24;

        for (var j = 8; j > 0; --j)
        {
          if ((value & _topBit) != 0)
            value = (value << 1) ^ polynomial;
          else
            value <<= 1;
        }

        crc32Table[i] = Reflect(value, 32);
      }
      return crc32Table;
    }

    /// <summary>
    /// Reverses the low len bits of refl. Example: Reflect(1, 8) gives 0x80.
    /// </summary>
    private static uint Reflect(uint refl, int len)
    {
      var value = refl;

      for (var i = 0; i < len; ++i)
      {
        if ((value & 1) != 0)
          refl |= (uint) (1 << ((len - 1) - i));
        else
          refl &= ~(uint) (1 << ((len - 1) - i));
        value >>= 1;
      }

      return refl;
    }
  }
}
