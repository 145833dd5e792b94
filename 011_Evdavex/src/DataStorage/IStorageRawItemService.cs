using System;
using System.Collections.Generic;

namespace Evdavex.DataStorage
{
    /// <summary>
    /// Interface for the data storage service that handles raw datas.
    /// </summary>
    public interface IStorageRawItemService
    {
        /// <summary>
        /// Save raw storage item
        /// </summary>
        /// <param name="metaStorageRawItem">Storage raw item</param>
        void Save(IStorageRawItem metaStorageRawItem);

        /// <summary>
        /// Save raw storage items
        /// </summary>
        /// <param name="metaStorageRawItem">Storage raw items</param>
        void Save(IEnumerable<IStorageRawItem> metaStorageRawItem);

        /// <summary>
        /// Open the properties by name
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns>Properties</returns>
        IStorageRawItem Open(string name);

        /// <summary>
        /// Open the properties by type
        /// </summary>
        /// <param name="nameValueType">Type</param>
        /// <returns>Properties</returns>
        IEnumerable<IStorageRawItem> OpenByType(string nameValueType);

        /// <summary>
        /// Delete item in storage
        /// </summary>
        /// <param name="metaStorageRawItem">Storage raw item</param>
        void Delete(IStorageRawItemBase metaStorageRawItem);

        /// <summary>
        /// Delete items in storage
        /// </summary>
        /// <param name="metaStorageRawItems">Storage items</param>
        void Delete(IEnumerable<IStorageRawItemBase> metaStorageRawItems);

        /// <summary>
        /// Purge storage
        /// </summary>
        void Purge();
    }
}
