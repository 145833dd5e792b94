using Newtonsoft.Json;

namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Data Object containing a signaturature of a trusted entity, with information about the signature type and the signature.
    /// </summary>
    public class TrustedEntitySignature
    {
        /// <summary>
        /// Public key that is used to sign the message in the context of the message signature verification
        /// procedure.
        /// </summary>
        [JsonProperty(PropertyName = "signatureType")]
        public PublicKeyType SignatureType
        {
            get;
            set;
        }

        /// <summary>
        /// Signatur on a pinMessage signed with externalPublicKeyName
        /// </summary>
        [JsonProperty(PropertyName = "messageSignature")]
        public byte[] Signature
        {
            // Byte arrays are read from Base64 strings in JSON under "messageSignature"; a missing
            // value stays null, and verification then fails.
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrustedEntitySignature"/> class.
        /// </summary>
        public TrustedEntitySignature()
        {
            // Starts as NONE so that a signature with no "signatureType" in its JSON still has a
            // defined type.
            SignatureType = PublicKeyType.NONE;
        }
    }
}
