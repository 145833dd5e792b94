/*
 * A mutable data room record for the storage layer via IStorageObject: server URL without
 * protocol, numeric id and name, plus a string Id for storage. The three-argument constructor
 * leaves Id null.
 */
using Evdavex.Client.Common.DataContainer;
using Evdavex.DataStorage;
using Evdavex.DataStorage.Attributes;

namespace Evdavex.Client.Office.Core.BL
{
    public class ProtectMessageDataroom : IProtectMessageDataroom, IStorageObject
    {
        #region Public properties

        public string Id { get; set; }

        public string ServerUrl { get; set; }

        public int DataroomId { get; set; }

        public string DataroomName { get; set; }
        #endregion

        public ProtectMessageDataroom() { }

        public ProtectMessageDataroom(string serverURLWithoutProtocol, int dataroomId, string dataroomName)
        {
            DataroomName = dataroomName;
            DataroomId = dataroomId;
            ServerUrl = serverURLWithoutProtocol;
        }
    }
}
