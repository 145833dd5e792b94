using Newtonsoft.Json;

namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Command Object that allows revocation of existing certificates identified by their certificateChainHashe
    /// and addition of new certificates.
    /// </summary>
    public class RevokeAndAddCertificateCommand
    {
        /// <summary>
        /// Public key that is used to sign the certificateToAdd/certificateToRevoke.
        /// procedure.
        /// </summary>
        [JsonProperty(PropertyName = "signatureType")]
        public PublicKeyType SignatureType
        {
            // Serialized as "signatureType"; its value decides which key signs the certificate
            // change.
            get;
            set;
        }

        /// <summary>
        /// Certifacte to add to the trusted certificates
        /// </summary>
        [JsonProperty(PropertyName = "certificateToAdd")]
        public string AertificateToAdd
        {
            // The JSON name stays "certificateToAdd" even though the property name differs, so
            // renaming the property does not change the wire format.
            get;
            set;
        }

        /// <summary>
        /// Certificate to be revoked given as their certificateChainHaashes.
        /// </summary>
        [JsonProperty(PropertyName = "certificateToRevoke")]
        public string CertificateToRevoke
        {
            // Holds the identifying text of the certificate to revoke, not PEM certificate text.
            get;
            set;
        }
    }
}
