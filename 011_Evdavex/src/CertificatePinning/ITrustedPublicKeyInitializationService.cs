namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Fills the given storage service with the keys it starts with.
    /// </summary>
    public interface ITrustedPublicKeyInitializationService
    {
        /// <summary>
        /// Initialize service
        /// </summary>
        /// <param name="trustedPublicKeyStorageService">Initialize trustedPublicKeyStoreService</param>
        void Initialize(ITrustedPublicKeyStorageService trustedPublicKeyStorageService);
    }
}
