/*
 * Supplies the CRC32 table for the reflected variant and formats results with a three-digit check
 * number; the class is exported under the CRC32Reflected name.
 */
using System.Collections;
using System.ComponentModel.Composition;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using Evdavex.Client.Tools.Hashing.Attributes;
using Evdavex.Client.Tools.Hashing.Enums;
using Evdavex.Security;

namespace Evdavex.Client.Tools.Hashing.Provider
{
    [ExportHashingProvider(HashingName.CRC32Reflected)]
    public class CRC32ReflectedProvider : CRC32Base, IHashingProvider
    {
        /// <summary>
        /// Tables are shared per process and keyed by polynomial, so every instance after the first
        /// reuses the same array instead of rebuilding it.
        /// </summary>
        private static readonly Hashtable SHashes = Hashtable.Synchronized(new Hashtable());

        [ImportingConstructor]
        public CRC32ReflectedProvider()
        {
            CRC32Table = (uint[])SHashes[DefaultPolynomial];
            if (CRC32Table == null)
            {
                CRC32Table = CreateTable(DefaultPolynomial);
                SHashes[DefaultPolynomial] = CRC32Table;
            }

            // Resets the register so the instance is ready before its first ComputeHash.
            Initialize();
        }

        private static uint[] CreateTable(uint polynomial)
        {
            var createTable = new uint[256];
            for (uint i = 0; i < createTable.Length; i++)
            {
                // Each entry is built bit-reversed. The index is mirrored into the top byte (1
                // becomes 0x80000000) and divided MSB-first, then the whole result is mirrored to
                // give the table that HashCore's right-shift update reads.
                var value = ReverseBits(i, 8) << 24;
                for (var j = 8; j > 0; j--)
                {
                    if ((value & TopBit) != 0)
                    {
                        value = (value << 1) ^ polynomial;
                    }
                    else
                    {
                        value <<= 1;
                    }
                }
                createTable[i] = ReverseBits(value, 32);
            }
            return createTable;
        }

        private static uint ReverseBits(uint value, int length)
        {
            // Mirrors only the low length bits, so ReverseBits(0x03, 8) is 0xC0; bits above length
            // are left as they were.
            uint oldValue = value;

            for (int i = 0; i < length; i++)
            {
                if ((oldValue & 0x00000001) != 0)
                {
                    value |= (uint)1 << (length - 1 - i);
                }
                else
                {
                    value &= ~((uint)1 << (length - 1 - i));
                }

                oldValue >>= 1;
            }
            return value;
        }

        #region IHashingProvider Members

        public string FormatHash(byte[] hashBytes)
        {
            return FormatFingerprint(hashBytes, true);
        }

        #endregion
    }
}
