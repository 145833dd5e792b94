using Newtonsoft.Json;

namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Data Object that encapsulates a signature on a PinMessage.
    /// </summary>
    public class Signature
    {
        /// <summary>
        /// A signature on a pin message
        /// </summary>
        [JsonProperty(PropertyName = "signature")]
        public byte[] signature;
    }
}
