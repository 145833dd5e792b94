namespace Evdavex.Client.Tools.Encryption
{
    /// <summary>
    /// Interface for the encryption scope.
    /// </summary>
    public interface IEncryptionScopeSimple
    {
        /// <summary>
        /// The method used for resetting.
        /// </summary>
        void Reset();

        /// <summary>
        /// The method used for getting the iv.
        /// </summary>
        /// <param name="count">Length.</param>
        /// <returns>The initial vector.</returns>
        byte[] GetIv(int count);

        /// <summary>
        /// The method use for getting the key.
        /// </summary>
        /// <param name="count">Length.</param>
        /// <returns>The encryption key.</returns>
        byte[] GetKey(int count);
    }
}
