using Newtonsoft.Json;
using System.Collections.Generic;

namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Main DataModel for the Certificate Pinning.
    /// Contains a signed Command objects to allow revocation of existing certificates and addition of new certificates.
    /// Contains also the public key used for the web connection.
    /// </summary>
    public class SignedPinMessage
    {
        /// <summary>
        /// The message order number for this CertificatePinning message
        /// </summary>
        [JsonProperty(PropertyName = "orderNumber")]
        public int Ordernumber
        {
            // Serialized as "orderNumber"; it holds the order number of this message.
            get;
            set;
        }

        /// <summary>
        /// The public key of the web connection (anticipated key)
        /// </summary>
        [JsonProperty(PropertyName = "sslpublickey")]
        public string SslPublicKey
        {
            // Serialized as "sslpublickey"; it holds the key the web connection is expected to
            // present.
            get;
            set;
        }

        /// <summary>
        /// Commands to add or revoke certificates
        /// </summary>
        [JsonProperty(PropertyName = "commands")]
        public List<RevokeAndAddCertificateCommand> Commands
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SignedPinMessage"/> class.
        /// </summary>
        public SignedPinMessage()
        {
            // Starts empty so that a message whose JSON has no "commands" still gives a list
            // callers can enumerate without a null check.
            Commands = new List<RevokeAndAddCertificateCommand>();
        }
    }
}
