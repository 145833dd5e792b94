using Evdavex.IO;

namespace Evdavex.DataStorage
{
    /// <summary>
    /// Interface for storage binary objects
    /// </summary>
    public interface IStorageBinaryObject
    {
        /// <summary>
        /// Gets the stored object ID.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Gets binary content stream.
        /// </summary>
        IStream Content { get; }
    }
}
