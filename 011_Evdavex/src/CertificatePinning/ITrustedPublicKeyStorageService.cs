using System;
using System.Collections.Generic;

namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Keeps three sets of pinning data: trusted entities with their types, compromised keys and
    /// valid keys. Each Set method adds one entry; no method here removes an entry or says how
    /// duplicates are treated.
    /// </summary>
    public interface ITrustedPublicKeyStorageService
    {
        /// <summary>
        /// Retrieve all available trusted entities
        /// </summary>
        /// <returns>a list of trusted entities</returns>
        IEnumerable<TrustedEntity> GetTrustedEntities();

        /// <summary>
        /// add a new trusted entity to the service
        /// </summary>
        /// <param name="trustedEntity">the new tusted entity</param>
        void SetTrustedEntity(TrustedEntity trustedEntity);

        /// <summary>
        /// Retrieve all compromised public keys
        /// </summary>
        /// <returns></returns>
        IEnumerable<string> GetCompromisedPublicKeys();

        /// <summary>
        /// Add a public key to the compromised key list
        /// </summary>
        /// <param name="publicKey"></param>
        void SetCompromisedPublicKey(string publicKey);

        /// <summary>
        /// Retrieve all available entities
        /// </summary>
        /// <returns>a list of valid public keys</returns>
        IEnumerable<String> GetValidPublicKeys();

        /// <summary>
        /// Add a new valid public key to the service
        /// </summary>
        /// <param name="publicKey"></param>
        void SetValidPublicKey(string publicKey);
    }
}
