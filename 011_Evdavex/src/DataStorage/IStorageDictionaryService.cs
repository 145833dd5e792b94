using System;
using System.Collections.Generic;

namespace Evdavex.DataStorage
{
    /// <summary>
    /// Storage dictionary service
    /// </summary>
    public interface IStorageDictionaryService : IDisposable
    {
        /// <summary>
        /// Save properties.
        /// </summary>
        /// <param name="properties">Properties</param>
        /// <param name="propertiesId">Properties identifier</param>
        /// <param name="propertiesType">Properties type</param>
        void Save(IDictionary<string, string> properties, string propertiesId, string propertiesType);

        /// <summary>
        /// Opens properties with identifier.
        /// </summary>
        /// <param name="propertiesId">Properties identifier</param>
        /// <param name="propertiesType">Properties type</param>
        /// <returns>Properties</returns>
        IDictionary<string, string> Open(string propertiesId, string propertiesType);

        /// <summary>
        /// Opens properties with type.
        /// </summary>
        /// <param name="propertiesType">Properties type</param>
        /// <returns>Dictionary of dictionaries of properties</returns>
        IDictionary<string, IDictionary<string, string>> OpenByType(string propertiesType);

        /// <summary>
        /// Deletes properties.
        /// </summary>
        /// <param name="propertiesId">Properties identifier</param>
        /// <param name="propertiesType">Properties type</param>
        void Delete(string propertiesId, string propertiesType);
    }
}
