/*
 * Storage record of an item sent to a server: path, item and version ids, server URL and send
 * time, keyed by a GUID assigned at construction.
 */
using System;
using Evdavex.DataStorage;

namespace Evdavex.Client.Common.DataContainer
{
    public class SentItem : ISentItem, IStorageObject
    {
        #region Constructors
        public SentItem()
        {
            IStorageObject storageObject = this;
            storageObject.Id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Chains to the parameterless constructor first so the GUID Id is set, then stamps Sent
        /// with local DateTime.Now; versionId is 0 when omitted.
        /// </summary>
        public SentItem(string path, int itemId, string serverUrl, int versionId = 0)
            : this()
        {
            Sent = DateTime.Now;
            Path = path;
            ItemId = itemId;
            VersionId = versionId;
            ServerUrl = serverUrl;
        }
        #endregion

        #region IStorageObject
        string IStorageObject.Id
        {
            get;
            set;
        }
        #endregion

        #region ISentItem Properties
        public int ItemId
        {
            get;
            private set;
        }

        public string Path
        {
            get;
            private set;
        }

        /// <summary>
        /// Sent alone keeps a public setter, so the timestamp can be replaced after construction
        /// while the other values stay fixed.
        /// </summary>
        public DateTime Sent
        {
            get;
            set;

        }

        public string ServerUrl
        {
            get;
            private set;
        }

        public int VersionId
        {
            get;
            private set;

        }
        #endregion
    }
}
