using Evdavex.IO;

namespace Evdavex.Security
{
    /// <summary>
    /// Interface for the hashing service
    /// </summary>
    public interface IHashingProvider
    {
        /// <summary>
        /// Computes the hash of the specified array.
        /// </summary>
        /// <param name="bytes">The array to compute.</param>
        /// <returns>The computed hash as byte array.</returns>
        byte[] ComputeHash(byte[] bytes);

        /// <summary>
        /// Computes the hash of the specified stream.
        /// </summary>
        /// <param name="stream">The stream to compute.</param>
        /// <returns>The computed hash as byte array.</returns>
        byte[] ComputeHash(IStream stream);

        /// <summary>
        /// Formats the hash.
        /// </summary>
        /// <param name="hashBytes">The hash bytes.</param>
        /// <returns>the formatted hash as string (depending on implementation)</returns>
        string FormatHash(byte[] hashBytes);
    }
}
