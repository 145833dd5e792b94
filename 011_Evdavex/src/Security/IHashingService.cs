using Evdavex.IO;

namespace Evdavex.Security
{
    /// <summary>
    /// Interface for hashing service
    /// </summary>
    public interface IHashingService
    {
        /// <summary>
        /// Gets the hash of specific stream or file in hex format
        /// </summary>
        /// <param name="fullFilename">The full filename.</param>
        /// <returns>Formatted hash</returns>
        string GetFormatedHash(string fullFilename);

        /// <summary>
        /// Gets the hash of specific stream or file in hex format
        /// </summary>
        /// <param name="stream">The full filename.</param>
        /// <returns>Formatted hash</returns>
        string GetFormatedHash(IStream stream);
    }
}
