/*
 * Turns a file into a text fingerprint: two CRC-32 variants of its content, written as dashed hex
 * pairs followed by a weighted checksum. It also parses such text back into four CRC bytes.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Evdavex.Client.Office.Core.Util.Hashing
{
  public static class DocumentFingerprint
  {
    private static readonly int[] _weights = {1, 3, 7};

    /// <summary>
    /// The weights 1, 3, 7 repeat across the bytes. Example: bytes 12 34 56 78 (hex) give
    /// 18+156+602+120 = 896. That is 131 when reflected (mod 255) and 96 otherwise (mod 100).
    /// </summary>
    public static byte CalculateCheckSum(byte[] bytes, bool reflected)
    {
      if (bytes == null || bytes.Length == 0)
        return 0;

      long checksum = 0;
      var mIdx = 0;

      foreach (var oneByte in bytes)
      {
        checksum += oneByte*_weights[mIdx++];
        if (mIdx >= _weights.Length)
          mIdx = 0;
      }

      return (byte) (checksum%(reflected ? 255 : 100));
    }

    public static void Create(FileInfo fileInfo, out byte[] crc, out byte[] reflectedCRC)
    {
      using (var input = System.IO.File.Open(fileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.Read))
      {
        if (!input.CanRead)
          throw new ArgumentException("Cannot read from the input stream!");
        // Because the variable is typed as HashAlgorithm, ComputeHash(input) binds to the base
        // class stream method, not the one declared in CRC32Base.
        HashAlgorithm crc32Algorithm = new CRC32();

        if (input.Position > 0)
          input.Seek(0L, SeekOrigin.Begin);

        crc = crc32Algorithm.ComputeHash(input);

        // The first pass reads to the end of the stream, so the stream must be rewound before the
        // second pass.
        input.Seek(0L, SeekOrigin.Begin);

        crc32Algorithm = new ReflectedCRC32();

        reflectedCRC = crc32Algorithm.ComputeHash(input);
      }
    }

    public static string CreateReflectedFingerprint(FileInfo fileInfo)
    {
      byte[] crc, reflected;
      Create(fileInfo, out crc, out reflected);
      return FormatFingerprint(reflected, true);
    }

    public static string FormatFingerprint(byte[] crc, bool reflected)
    {
      if (crc == null)
        return null;
      var checksum = CalculateCheckSum(crc, reflected);
      var fingerprint = String.Empty;

      // A dash follows every second byte. Example: those four bytes with checksum 131 give
      // "1234-5678-131", which is 13 characters.
      for (var i = 0; i < crc.Length; i++)
      {
        fingerprint += crc[i].ToString("x2").ToUpper();

        if ((i + 1)%2 == 0)
          fingerprint += "-";
      }

      fingerprint += (reflected ? checksum.ToString("000") : checksum.ToString("00"));

      return fingerprint;
    }

    internal static byte[] ConvertFilestreamToArray(string fingerprint, out bool success)
    {
      // This is true only for 13 characters, but other lengths are still parsed. The checksum
      // digits are ignored. If fewer than eight hex digits remain after the dashes are removed,
      // Substring throws.
      success = (fingerprint != null && fingerprint.Length == 13);

      if (string.IsNullOrWhiteSpace(fingerprint))
        return null;

      fingerprint = fingerprint.Replace("-", string.Empty);

      var result = new byte[4];
      for (var i = 0; i < result.Length; i++)
        result[i] = Convert.ToByte(fingerprint.Substring(i*2, 2), 16);

      return result;
    }
  }
}
