using Evdavex.Common;
using Evdavex.Security;

namespace Evdavex.DataStorage
{
    /// <summary>
    /// Interface for storage binary service service
    /// </summary>
    public interface IStorageBinaryService : IService
    {
        /// <summary>
        /// Determines whether a binary object with the specified id exists.
        /// </summary>
        /// <param name="id">The id of the binary object.</param>
        /// <returns>
        ///   <c>true</c> if a binary object with the specified id exists; otherwise, <c>false</c>.
        /// </returns>
        bool Exists(string id);

        /// <summary>
        /// Determines whether a encrypted binary object with the specified id exists.
        /// </summary>
        /// <param name="id">The id of the binary object.</param>
        /// <param name="encryptionScope">The encryption scope to be used.</param>
        /// <returns>
        ///   <c>true</c> if a encrypted binary object with the specified id exists; otherwise, <c>false</c>.
        /// </returns>
        bool Exists(string id, IEncryptionScope encryptionScope);

        /// <summary>
        /// Create new binary storage object.
        /// </summary>
        /// <returns>the newly created binary storage object.</returns>
        IStorageBinaryObject Create();

        /// <summary>
        /// Create new encrypted binary storage object.
        /// </summary>
        /// <param name="encryptionScope">The encryption scope to be used.</param>
        /// <returns>the newly created encrypted binary storage object.</returns>
        IStorageBinaryObject Create(IEncryptionScope encryptionScope);

        /// <summary>
        /// Open a specified binary object.
        /// </summary>
        /// <param name="id">The id of the binary object.</param>
        /// <param name="readWriteMode">The read write mode.</param>
        /// <returns>the opened binary storage object.</returns>
        IStorageBinaryObject Open(string id, ReadWriteMode readWriteMode);

        /// <summary>
        /// Open a specified encrypted binary object.
        /// </summary>
        /// <param name="id">The id of the binary object.</param>
        /// <param name="readWriteMode">The read write mode.</param>
        /// <param name="encryptionScope">The encryption scope to be used.</param>
        /// <returns>the opened encrypted binary storage object.</returns>
        IStorageBinaryObject Open(string id, ReadWriteMode readWriteMode, IEncryptionScope encryptionScope);

        /// <summary>
        /// Deletes the specified binary object.
        /// </summary>
        /// <param name="id">The id of the binary object.</param>
        void Delete(string id);

        /// <summary>
        /// Deletes the specified encrypted binary object.
        /// </summary>
        /// <param name="id">The id of the binary object.</param>
        /// <param name="encryptionScope">The encryption scope to be used.</param>
        void Delete(string id, IEncryptionScope encryptionScope);

        /// <summary>
        /// Purges all binary objects.
        /// </summary>
        void Purge();
    }
}
