using System.ComponentModel.Composition;
using System.Security.Cryptography;
using Evdavex.Client.Tools.Hashing.Attributes;
using Evdavex.Client.Tools.Hashing.Enums;

#pragma warning disable SA1649 // File name must match first type name

namespace Evdavex.Client.Tools.Hashing.Provider
{
    /// <summary>
    /// A hashing provider that can generate SHA256 hashsums.
    /// </summary>
    [ExportHashingProvider(HashingName.SHA256)]
    public class SHA256Provider : HashingProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SHA256Provider" /> class.
        /// </summary>
        [ImportingConstructor]
        public SHA256Provider()
            : base(SHA256.Create())
        {
        }
    }
}
