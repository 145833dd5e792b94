namespace Evdavex.DataStorage
{
    /// <summary>
    /// Storage raw item base
    /// </summary>
    public interface IStorageRawItemBase
    {
        /// <summary>
        /// Gets or sets the  name of the storage raw item
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the type of the storage raw item
        /// </summary>
        string NameValueType { get; set; }
    }
}
