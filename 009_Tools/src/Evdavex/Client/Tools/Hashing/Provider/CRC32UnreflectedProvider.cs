/*
 * Supplies a CRC32 table built from the polynomial as given and formats results with a two-digit
 * check number, exported under the CRC32Unreflected name.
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
    [ExportHashingProvider(HashingName.CRC32Unreflected)]
    public class CRC32UnreflectedProvider : CRC32Base, IHashingProvider
    {
        /// <summary>
        /// This cache is separate from the reflected provider's, since both key by the same
        /// polynomial but hold different tables.
        /// </summary>
        private static readonly Hashtable SHashes = Hashtable.Synchronized(new Hashtable());

        [ImportingConstructor]
        public CRC32UnreflectedProvider()
        {
            CRC32Table = (uint[])SHashes[DefaultPolynomial];
            if (CRC32Table == null)
            {
                CRC32Table = CreateTable(DefaultPolynomial);
                SHashes[DefaultPolynomial] = CRC32Table;
            }

            Initialize();
        }

        private static uint[] CreateTable(uint polynomial)
        {
            var createTable = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                // Each entry is the index shifted right eight times, XORing in the polynomial
                // whenever the dropped bit was 1; index 0 therefore stays 0.
                uint value = i;
                for (var j = 8; j > 0; j--)
                {
                    if ((value & 1) == 1)
                    {
                        value = (value >> 1) ^ polynomial;
                    }
                    else
                    {
                        value >>= 1;
                    }
                }

                createTable[i] = value;
            }

            return createTable;
        }

        #region IHashingProvider Members

        public string FormatHash(byte[] hashBytes)
        {
            // The check number here is the weighted byte sum mod 100, printed with two digits.
            return FormatFingerprint(hashBytes, false);
        }

        #endregion
    }
}
