/*
 * JSON shape of a pin message: a signed payload and its trusted entity signatures.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Evdavex.CertificatePinning
{
    public class PinMessage
    {
        public const string SignedPinMessageJsonName = "signedPinMessage";
        [JsonProperty(SignedPinMessageJsonName)]
        public SignedPinMessage SignedPinMessage { get; set; }

        /// <summary>
        /// Not serialized; settable only from within this assembly.
        /// </summary>
        [JsonIgnore]
        public string PinmessageJsonOrigin { get; internal set; }

        [JsonProperty("signatures")]
        public List<TrustedEntitySignature> Signatures { get; set; }
    }
}
