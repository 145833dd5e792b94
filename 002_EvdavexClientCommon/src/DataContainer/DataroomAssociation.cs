/*
 * Storage record linking a server name to a dataroom id and name, with a changeable sync flag; the
 * storage Id is held as an explicit interface member.
 */
using System;
using Evdavex.DataStorage;

namespace Evdavex.Client.Common.DataContainer
{
    public class DataroomAssociation : IDataroomAssociation, IStorageObject
    {
        #region Constructors
        public DataroomAssociation()
        {
            // Id is implemented explicitly, so it is reachable only through the IStorageObject
            // view; each new instance gets a fresh GUID string.
            IStorageObject storageObject = this;
            storageObject.Id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so no GUID is assigned here.
        /// </summary>
        public DataroomAssociation(string serverName, int dataroomId, string dataroomName, bool syncEnabled)
        {
            this.ServerName = serverName;
            this.DataroomId = dataroomId;
            this.DataroomName = dataroomName;
            this.SyncEnabled = syncEnabled;
        }
        #endregion

        #region IStorageObject
        string IStorageObject.Id
        {
            get;
            set;
        }
        #endregion

        #region IDataroomAssociation Properties

        public int DataroomId
        {
            get;
            private set;
        }

        public string DataroomName
        {
            get;
            private set;
        }

        public string ServerName
        {
            get;
            private set;
        }

        public bool SyncEnabled
        {
            get;
            set;
        }


        #endregion
    }
}
