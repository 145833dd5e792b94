/*
 * Base class for table-driven 32-bit CRC hashing on top of HashAlgorithm. Subclasses supply
 * CRC32Table and call Initialize. HashCore folds bytes into the CRC register, and HashFinal
 * inverts the register and returns it as four big-endian bytes.
 */
using System.IO;
using System.Security.Cryptography;

namespace Evdavex.Client.Office.Core.Util.Hashing
{
  public abstract class CRC32Base : HashAlgorithm
  {
    #region Fields

    protected const uint _topBit = 0x80000000;

    protected static readonly uint _allOnes = 0xffffffff;

    private uint _crc;
    private uint[] _crc32Table;

    #endregion

    #region Properties

    protected uint CRC
    {
      get { return _crc; }
      set { _crc = value; }
    }

    protected uint[] CRC32Table
    {
      get { return _crc32Table; }
      set { _crc32Table = value; }
    }

    public static uint DefaultPolynomial
    {
      get { return 0x04C11DB7; }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// The constructor does not set CRC, so a subclass must call Initialize before hashing, as
    /// ReflectedCRC32 does.
    /// </summary>
    protected CRC32Base()
    {
      HashSizeValue = 32;
    }

    #endregion

    /// <summary>
    /// Unlike the array overloads, this method leaves CRC at its final value. Call Initialize
    /// before hashing another input with the same instance.
    /// </summary>
    public byte[] ComputeHash(Stream inputStream)
    {
      var buffer = new byte[4096];
      int count;
      while ((count = inputStream.Read(buffer, 0, buffer.Length)) > 0)
      {
        HashCore(buffer, 0, count);
      }
      return HashFinal();
    }

    public byte[] ComputeHash(byte[] buffer)
    {
      return ComputeHash(buffer, 0, buffer.Length);
    }

    public byte[] ComputeHash(byte[] buffer, int offset, int count)
    {
      HashCore(buffer, offset, count);
      var hash = HashFinal();
      Initialize();
      return hash;
    }

    public override void Initialize()
    {
      CRC = _allOnes;
    }

    protected override void HashCore(byte[] buffer, int offset, int count)
    {
      for (var i = offset; i < offset + count; ++i)
      {
        // The low byte of the register XOR the input byte selects one of 256 table entries. The
        // register then shifts right by 8 bits and that entry is XORed in.
        var index = (CRC & 0xFF) ^ buffer[i];
        CRC >>= 8;
        CRC ^= CRC32Table[index];
      }
    }

    protected override byte[] HashFinal()
    {
      var crcBytes = new byte[4];

      // Example: with empty input the register stays 0xFFFFFFFF, so the result is four zero bytes.
      var results = CRC ^ _allOnes;

      crcBytes[0] = (byte)((results >> 24) & 0xFF);
      crcBytes[1] = (byte)((results >> 16) & 0xFF);
      crcBytes[2] = (byte)((results >> 8) & 0xFF);
      crcBytes[3] = (byte)(results & 0xFF);
      return crcBytes;
    }
  }
}
