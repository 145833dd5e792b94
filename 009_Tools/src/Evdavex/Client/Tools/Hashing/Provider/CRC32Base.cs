/*
 * Computes a table-driven 32-bit CRC as a HashAlgorithm, and subclasses must fill CRC32Table
 * before any hashing. Each ComputeHash overload runs Initialize, then HashCore, then HashFinal.
 * One instance therefore holds a single running register and must not hash two inputs at once.
 * These ComputeHash members also meet the IHashingProvider contract of the derived providers.
 * FormatFingerprint turns a result into dashed hex text with a check number appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Evdavex.IO;
using Evdavex.Security;

namespace Evdavex.Client.Tools.Hashing.Provider
{
    public abstract class CRC32Base : HashAlgorithm
    {
        protected const uint AllOnes = 0xffffffff;
        protected const uint TopBit = 0x80000000;

        private uint _crc;
        private uint[] crc32Table;

        protected CRC32Base()
        {
            // HashSize reports 32 bits, matching the four bytes HashFinal returns.
            HashSizeValue = 32;
        }

        public static uint DefaultPolynomial
        {
            get { return 0x04C11DB7; }
        }

        protected uint CRC
        {
            get
            {
                return _crc;
            }
            set
            {
                _crc = value;
            }
        }

        protected uint[] CRC32Table { 
            get
            {
                return crc32Table;
            } 
            set 
            {
                crc32Table = value;
            }
        }

        public byte[] ComputeHash(IStream inputStream)
        {
            Initialize();
            // Reads 4096-byte chunks until Read returns zero or less, so the stream is never
            // loaded whole.
            var buffer = new byte[4096];
            while (true)
            {
                int bytesRead = inputStream.Read(buffer, 0, buffer.Length);
                if (bytesRead <= 0)
                {
                    break;
                }

                HashCore(buffer, 0, bytesRead);
            }
            return HashFinal();
        }

        public byte[] ComputeHash(byte[] buffer)
        {
            return ComputeHash(buffer, 0, buffer.Length);
        }

        public byte[] ComputeHash(byte[] buffer, int offset, int count)
        {
            Initialize();
            HashCore(buffer, offset, count);
            return HashFinal();
        }

        public sealed override void Initialize()
        {
            CRC = AllOnes;
        }

        protected override void HashCore(byte[] buffer, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
            {
                // Right-shifting update: the low register byte XOR the input byte picks the table
                // entry. For example, CRC 0xFFFFFFFF and byte 0x31 give index 0xCE. The shifted
                // register is then XORed with that entry.
                ulong ptr = unchecked((CRC & 0x000000FF) ^ buffer[i]);
                CRC >>= 8;
                CRC ^= CRC32Table[ptr];
            }
        }

        protected override byte[] HashFinal()
        {
            byte[] hash = new byte[4];
            // Inverting with all ones undoes the all-ones start value, and the bytes are then
            // written most significant first.
            ulong finalCRC = CRC ^ AllOnes;

            hash[0] = (byte)((finalCRC >> 24) & 0xFF);
            hash[1] = (byte)((finalCRC >> 16) & 0xFF);
            hash[2] = (byte)((finalCRC >> 8) & 0xFF);
            hash[3] = (byte)(finalCRC & 0xFF);

            return hash;
        }

        /// <summary>
        /// Computes a check value from the hash bytes.
        /// </summary>
        /// <returns>Check value below 255 (reflected) or below 100</returns>
        private static byte CRC32Crypto(IReadOnlyCollection<byte> crc, bool reflected)
        {
            if (crc.Count == 0)
            {
                return 0;
            }

            long hash = 0;
            int count = 0;
            var factors = new[] { 1, 3, 7 };
            foreach (var i in crc)
            {
                // Weights cycle 1, 3, 7 over the bytes. For 12 34 56 78 hex the sum is 18 + 156 +
                // 602 + 120 = 896, giving 131 when reflected (mod 255) or 96 otherwise (mod 100).
                hash += i * factors[count++];
                if (count >= factors.Length) count = 0;
            }

            return (byte)(hash % (reflected ? 255 : 100));
        }

        /// <summary>
        /// Formats the hash bytes as hex pairs separated by dashes and adds a fingerprint at the end of the string
        /// </summary>
        public static string FormatFingerprint(byte[] crc, bool reflected)
        {
            if (crc == null)
            {
                return null;
            }

            byte fingerprint = CRC32Crypto(crc, reflected);
            string hash = string.Empty;
            for(int i = 0; i < crc.Length; i++) 
            {
                hash += crc[i].ToString("x2").ToUpper();
                // A dash follows every second byte, so bytes 12 34 56 78 yield 1234-5678- and the
                // check number lands after the last dash, as in 1234-5678-131.
                if ((i + 1) % 2 == 0)
                {
                    hash += "-";
                }
            }

            // Reflected check numbers are padded to three digits and others to two, so an empty
            // array yields just 000 or 00.
            hash += reflected ? fingerprint.ToString("000") : fingerprint.ToString("00");

            return hash;
        }
    }
}
