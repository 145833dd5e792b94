namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Interface for the certificate pinning
    /// </summary>
    public interface ICertificatePinningService
    {
        /// <summary>
        /// Verifies a connection to a host -> given by ssl certification -> to be compared against client specific key -> taken from response envelope
        /// </summary>
        /// <param name="sslPublicKeyConnection">The ssl certificate that is provided by connection to host</param>
        /// <param name="pinMessageEnvelope">A dedicated pin message envelop that is exchanged on top of a secured communication connection</param>
        /// <returns>True if given ssl certificate is compliant to any target host, false if not</returns>
        bool VerifyConnection(string sslPublicKeyConnection, string pinMessageEnvelope);
    }
}
