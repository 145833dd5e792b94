namespace Evdavex.DataStorage
{
    /// <summary>
    /// Storage object
    /// </summary>
    public interface IStorageObject
    {
        /// <summary>
        /// Gets the stored object ID
        /// </summary>
        string Id { get; set; }
    }
}
