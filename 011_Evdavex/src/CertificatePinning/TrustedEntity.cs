/*
 * Pairs a public key string with the PublicKeyType it is trusted as.
 */
namespace Evdavex.CertificatePinning
{
    public class TrustedEntity
    {
        /// <summary>
        /// Unless set, this is 0, which is CTO (also named CompanyRoot), not NONE.
        /// </summary>
        public PublicKeyType PublicKeyType { get; set; }

        public string PublicKey { get; set; }
    }
}
