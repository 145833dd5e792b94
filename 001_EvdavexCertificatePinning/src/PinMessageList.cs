using Newtonsoft.Json;
using System.Collections.Generic;

namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Main DataModel for the CertificatePinning
    /// </summary>
    public class PinMessageList
    {
        /// <summary>
        /// All messages for the certificate pinning
        /// </summary>
        [JsonProperty(PropertyName = "messages")]
        public List<PinMessage> Messages
        {
            // No default is set, so this stays null when the JSON has no "messages" property.
            get;
            set;
        }
    }
}
