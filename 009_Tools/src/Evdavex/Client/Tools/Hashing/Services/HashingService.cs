/*
 * Exported MEF service that hashes a file or stream with the CRC32Reflected provider and returns
 * the provider's formatted text.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using Evdavex.IO;
using Evdavex.Security;

namespace Evdavex.Client.Tools.Hashing.Services
{
    [Export(typeof(IHashingService))]
    public class HashingService : IHashingService
    {
        private readonly IHashingProvider mHashingProvider;

        [ImportingConstructor]
        public HashingService([Import("CRC32Reflected", typeof(IHashingProvider))] IHashingProvider hashingProvider)
        {
            mHashingProvider = hashingProvider;
        }

        #region IHashingService Members
       
        public string GetFormatedHash(string fullFilename)
        {
            // A missing file gives an empty string, not null or an exception.
            if (!File.Exists(fullFilename))
            {
                return string.Empty;
            }

            // The whole file is read into memory before hashing.
            byte[] hashBytes = mHashingProvider.ComputeHash(File.ReadAllBytes(fullFilename));
            return mHashingProvider.FormatHash(hashBytes);
        }

        public string GetFormatedHash(IStream stream)
        {
            if (!stream.CanRead)
            {
                throw new ArgumentException("Cannot read from the input stream!");
            }

            // Seekable streams are rewound so their full content is hashed, while non-seekable
            // ones are hashed from where they stand.
            if (stream.CanSeek && stream.Position > 0)
            {
                stream.Seek(0, SeekOrigin.Begin);
            }

            byte[] hashBytes = mHashingProvider.ComputeHash(stream);

            return mHashingProvider.FormatHash(hashBytes);
        }

        #endregion
    }
}
