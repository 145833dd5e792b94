/*
 * Adapts any HashAlgorithm to IHashingProvider, with hashing delegated to the wrapped algorithm
 * and formatting to a hex extension.
 */
using System.Security.Cryptography;
using Evdavex.IO;
using Evdavex.Security;
using Evdavex.Client.Tools.Extensions;

namespace Evdavex.Client.Tools.Hashing.Provider
{
    public abstract class HashingProvider : IHashingProvider
    {
        private readonly HashAlgorithm hashAlgorithm;

        protected HashingProvider(HashAlgorithm hashAlgorithm)
        {
            this.hashAlgorithm = hashAlgorithm;
        }

        #region IHashingProvider Members

        public byte[] ComputeHash(byte[] bytes)
        {
            return hashAlgorithm.ComputeHash(bytes);
        }
       
        public byte[] ComputeHash(IStream stream)
        {
            // HashAlgorithm reads a Stream, so the IStream is wrapped and read from its current
            // position to its end.
            return hashAlgorithm.ComputeHash(new WrappingIStream(stream));
        }

        public string FormatHash(byte[] hashBytes)
        {
            // Null input gives null rather than an exception.
            if (hashBytes == null)
            {
                return null;
            }

            return hashBytes.ToHexString();
        }

        #endregion
    }
}
