using Evdavex.Client.Common.LocalServices;
using System.Runtime.Serialization;

namespace Evdavex.Client.Common.DataContracts
{
    /// <summary>
    /// Shares the namespace with MailItemInformation so the two serialize as one contract family.
    /// </summary>
    [DataContract(Namespace = "http://evdavex.com/client/2013/localdata")]
    public class ReceipientUrl : IReceipientUrl
    {
        /// <summary>
        /// Gets or sets email address.
        /// </summary>
        [DataMember]
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets item link.
        /// </summary>
        [DataMember]
        public string ItemLink { get; set; }

    }
}
