/*
 * Storage record for a server URL that includes its protocol, keyed by a GUID string.
 */
using System;
using Evdavex.DataStorage;

namespace Evdavex.Client.Common.DataContainer
{
    public class KnownServer : IKnownServer, IStorageObject
    {
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public KnownServer()
        {
            // Casting to IStorageObject is needed to reach the explicitly implemented Id; every
            // new instance receives a fresh GUID.
            IStorageObject storageObject = this;
            storageObject.Id = Guid.NewGuid().ToString();
        }
        #endregion

        #region IStorageObject
        string IStorageObject.Id
        {
            get;
            set;
        }
        #endregion

        #region IKnownServer Properties
        public string UrlWithProtocol
        {
            get;
            set;

        }
        #endregion
    }
}
