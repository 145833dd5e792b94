namespace Evdavex.DataStorage
{
    /// <summary>
    /// Storage raw item
    /// </summary>
    public interface IStorageRawItem : IStorageRawItemBase
    {
        /// <summary>
        /// Gets or sets the value of the storage raw item
        /// </summary>
        string Value { get; set; }
    }
}
