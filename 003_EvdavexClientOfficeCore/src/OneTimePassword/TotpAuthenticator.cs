/*
 * Computes six-digit time-based one-time passwords with HMAC-SHA256 keyed by the raw UTF-16 bytes
 * of a secret string. The counter is the Unix timestamp for a given drift divided into 30-second
 * steps and hashed big-endian. A dynamic offset taken from the hash selects four bytes, which are
 * reduced modulo one million. GetDriftOneTimePasswords returns the results for five drift values,
 * so a caller can accept adjacent windows.
 */
namespace Evdavex.Client.Office.Core.OneTimePassword
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;

    /// <summary>
    /// Calculates time based one-time passwords using HMAC-SHA256.
    /// </summary>
    public class TotpAuthenticator
    {
        private const int TIME_STEP_IN_SECONDS = 30;
        private readonly byte[] _byteKey;
        /// <summary>
        /// These two fields hold the hash and offset from the most recent calculation and are
        /// overwritten on each call.
        /// </summary>
        private byte[] _hash;
        private int _offset;

        public TotpAuthenticator(string secret)
        {
            _byteKey = ConvertToByteKey(secret);
        }

        public int OneTimePassword
        {
            get { return CalculateOneTimePassword(0); }
        }

        public int CalculateOneTimePassword(int drift)
        {
            var counter = Convert.ToInt64(Client.Tools.Helpers.TimeUtil.GetUnixTimestamp(drift)/TIME_STEP_IN_SECONDS);
            // BitConverter uses machine byte order, so reversing the bytes feeds the counter
            // most-significant byte first on little-endian machines.
            var data = Enumerable.Reverse(BitConverter.GetBytes(counter)).ToArray();

            var hmac = new HMACSHA256(_byteKey);
            _hash = hmac.ComputeHash(data);

            // The low four bits of the last hash byte give an offset from 0 to 15. For example, a
            // last byte of 0x9B gives offset 11, which selects bytes 11 to 14, always inside the
            // 32-byte hash.
            _offset = _hash.Last() & 0xf;

            // Masking the top byte with 0x7f clears the sign bit, so the 31-bit result is never
            // negative.
            var binary = 
                ((_hash[_offset] & 0x7f) << 24 |
                 (_hash[_offset + 1] & 0xff) << 16 |
                 (_hash[_offset + 2] & 0xff) << 8 |
                  _hash[_offset + 3] & 0xff);

            // The result lies between 0 and 999999. As an int, any leading zeros of a six-digit
            // code are dropped.
            return binary%1000000;
        }

        public int[] GetDriftOneTimePasswords()
        {
            var result = new List<int>();
            // The drifts are passed in the order -60, -30, 0, 30, 60, so index 2 always holds the
            // same value as OneTimePassword.
            result.Add(this.CalculateOneTimePassword(-60));
            result.Add(this.CalculateOneTimePassword(-30));
            result.Add(this.CalculateOneTimePassword(0));
            result.Add(this.CalculateOneTimePassword(30));
            result.Add(this.CalculateOneTimePassword(60));

            return result.ToArray();
        }

        private static byte[] ConvertToByteKey(string input)
        {
            var charArr = input.ToCharArray();
            var byteArr = new byte[charArr.Length * 2];
            // Each UTF-16 code unit becomes two bytes in memory order, so a secret of n characters
            // gives a 2n-byte key; a null secret throws at ToCharArray.
            Buffer.BlockCopy(charArr, 0, byteArr, 0, byteArr.Length);

            return byteArr;
        }
    }
}
