using System.Security.Cryptography;
using Evdavex.Client.Tools.Hashing.Attributes;
using Evdavex.Client.Tools.Hashing.Enums;
using System.ComponentModel.Composition;

#pragma warning disable SA1649 // File name must match first type name

namespace Evdavex.Client.Tools.Hashing.Provider
{
    /// <summary>
    /// A hashing provider that can generate MD5 hashsums.
    /// </summary>
    [ExportHashingProvider(HashingName.Md5)]
    public sealed class Md5Provider : HashingProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Md5Provider" /> class.
        /// </summary>
        [ImportingConstructor]
        public Md5Provider()
            : base(MD5.Create())
        {
        }
    }
}
