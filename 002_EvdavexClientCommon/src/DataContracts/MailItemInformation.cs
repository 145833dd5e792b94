using Evdavex.Client.Common.LocalServices;
using System.Linq;
using System.Runtime.Serialization;

namespace Evdavex.Client.Common.DataContracts
{
    /// <summary>
    /// The namespace is part of each member's serialized name, so changing it stops earlier stored
    /// or sent data from being read back.
    /// </summary>
    [DataContract(Namespace = "http://evdavex.com/client/2013/localdata")]
    public class MailItemInformation : IMailItemInformation
    {
        /// <summary>
        /// Mail Item Information consturctor
        /// </summary>
        public MailItemInformation()
        {
        }

        /// <summary>
        /// Mail Item Information consturctor
        /// </summary>
        /// <param name="id">The mail item id.</param>
        /// <param name="receipientUrl">The recipient urls.</param>
        /// <param name="dataroomId">The dataroom id.</param>
        /// <param name="serverUrl">The server url.</param>
        /// <param name="doxServerUrl">The DoxServer url.</param>
        /// <param name="dataroomName">The dataroom name.</param>
        /// <param name="dataroomLogoUrl">The dataroom logo url.</param>
        public MailItemInformation(int id, ReceipientUrl[] receipientUrl, int dataroomId, string serverUrl, string doxServerUrl, string dataroomName, string dataroomLogoUrl)
        {
            // The array is stored as given, not copied, so later changes by the caller show
            // through this object.
            Id = id;
            ReceipientUrls = receipientUrl;
            DataroomId = dataroomId;
            ServerUrl = serverUrl;
            DoxServerUrl = doxServerUrl;
            DataroomName = dataroomName;
            DataroomLogoUrl = dataroomLogoUrl;
        }

        /// <summary>
        /// Gets or sets mailItem id.
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets Dataroom id.
        /// </summary>
        [DataMember]
        public int DataroomId { get; set; }

        /// <summary>
        /// Gets or sets Server Url.
        /// </summary>
        [DataMember]
        public string ServerUrl { get; set; }

        /// <summary>
        /// Gets or sets DoxServer Url.
        /// </summary>
        [DataMember]
        public string DoxServerUrl { get; set; }
        /// <summary>
        /// Gets or sets Dataroom Name
        /// </summary>
        [DataMember]
        public string DataroomName { get; set; }

        /// <summary>
        /// Gets or sets ReceipientUrl.
        /// </summary>
        [DataMember]
        public ReceipientUrl[] ReceipientUrls { get; set; }

        /// <summary>
        /// Gets or sets Dataroom logo url.
        /// </summary>
        [DataMember]
        public string DataroomLogoUrl { get; set; }

        /// <summary>
        /// Gets ReceipientUrls which is used for the WCF Data contracts.
        /// </summary>
        IReceipientUrl[] IMailItemInformation.ReceipientUrls
        {
            // Builds a new array on every read; a null ReceipientUrls throws here rather than
            // returning null.
            get { return ReceipientUrls.Cast<IReceipientUrl>().ToArray(); }
        }
    }
}
