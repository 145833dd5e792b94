/*
 * Holds the options for sending one dataroom item as an immutable data contract: the full
 * constructor sets every value once, the private setters keep them fixed afterwards, and the
 * DataContract and DataMember attributes let the serializer write and restore the same values, so
 * an instance can be stored locally and read back later.
 */
using System;
using System.Runtime.Serialization;


using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.LocalServices;

namespace Evdavex.Client.Common.DataContracts
{
    /// <summary>
    /// The contract namespace and the member names together form the serialized shape, so renaming
    /// either stops data written earlier from being read back into these properties.
    /// </summary>
    [DataContract(Namespace = "http://evdavex.com/client/2013/localdata")]
    public class DataroomItemSendOptions : IDataroomItemSendOptions
    {
        /// <summary>
        /// Required for deserialization
        /// </summary>
        public DataroomItemSendOptions()
        {
        }

        /// <summary>
        /// Creates DataroomItemSendOptions
        /// </summary>
        /// <param name="requestTime"></param>
        /// <param name="id"></param>
        /// <param name="itemId"></param>
        /// <param name="name"></param>
        /// <param name="downloadBrainmark"></param>
        /// <param name="downloadOriginal"></param>
        /// <param name="allowEdit"></param>
        /// <param name="expireDays"></param>
        public DataroomItemSendOptions(DateTime requestTime, Guid id, int itemId, string name, bool downloadBrainmark, bool downloadOriginal, bool allowEdit, int expireDays, SendOptionsLinkType minimumLinkSecurity, bool dataroomExpectAnEncryptOutgoingEmail, int dataRoomId, string dataRoomName, string doxServerAddress, string evdavexDataroomServerAddress)
            : this()
        {
            // Each parameter is copied to its property unchanged; nothing is checked or normalized
            // here, so a null name or address, or a zero or negative ExpireDays, is kept as given.
            RequestTime = requestTime;
            Id = id;
            ItemId = itemId;
            Name = name;
            DownloadBrainmark = downloadBrainmark;
            DownloadOriginal = downloadOriginal;
            AllowEdit = allowEdit;
            ExpireDays = expireDays;
            MinimumLinkSecurity = minimumLinkSecurity;
            DataroomExpectAnEncryptOutgoingEmail = dataroomExpectAnEncryptOutgoingEmail;
            DataRoomId = dataRoomId;
            DataRoomName = dataRoomName;
            DoxServerAddress = doxServerAddress;
            EvdavexDataroomServerAddress = evdavexDataroomServerAddress;
        }

        /// <summary>
        /// DataroomItemSendOptions Id
        /// serves as a unique key for DataroomItemSendOptions
        /// </summary>
        [DataMember]
        public Guid Id { get; private set; }

        /// <summary>
        /// Time of creation of this request
        /// </summary>
        [DataMember]
        public DateTime RequestTime { get; private set; }


        /// <summary>
        /// ItemId and Name describe the item being sent, while Id identifies this options request;
        /// the two are independent values.
        /// </summary>
        [DataMember]
        public int ItemId { get; private set; }

        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// No code in this class assigns ItemType; it gets a value only through deserialization and
        /// otherwise keeps the enum's default.
        /// </summary>
        [DataMember]
        public MetadataType ItemType { get; private set; }

        [DataMember]
        public bool DownloadBrainmark { get; private set; }

        [DataMember]
        public bool DownloadOriginal { get; private set; }

        [DataMember]
        public bool AllowEdit { get; private set; }

        [DataMember]
        public int ExpireDays { get; private set; }

        [DataMember]
        public SendOptionsLinkType MinimumLinkSecurity { get; private set; }

        [DataMember]
        public bool DataroomExpectAnEncryptOutgoingEmail { get; private set; }

        [DataMember]
        public int DataRoomId { get; private set; }

        [DataMember]
        public string DataRoomName { get; private set; }

        [DataMember]
        public string DoxServerAddress { get; private set; }

        [DataMember]
        public string EvdavexDataroomServerAddress { get; private set; }
    }
}
