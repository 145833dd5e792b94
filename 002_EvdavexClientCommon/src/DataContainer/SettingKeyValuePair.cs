using Evdavex.DataStorage;

namespace Evdavex.Client.Common.DataContainer
{
    public class SettingKeyValuePair : ISettingKeyValuePair, IStorageObject
    {
        /// <summary>
        /// The setting key is the storage key, so saving a pair with an existing key overwrites
        /// that entry.
        /// </summary>
        string IStorageObject.Id
        {
            get { return this.Key; }
            set { this.Key = value; }
        }

        /// <summary>
        /// Returns or sets the key, which is observed within the configuration db
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Returns or sets the value of the key within the configuration db
        /// </summary>
        public string Value { get; set; }
    }
}
