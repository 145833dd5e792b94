namespace Evdavex.Client.Office.Core.Encryption
{
    #region using directives
    #endregion

    /// <summary>
    /// store for encryption registry certificats
    /// </summary>
    public enum EncryptionStore
    {
        /// <summary>
        /// user certificate store
        /// </summary>
        User = 1,

        /// <summary>
        /// custom certificate store
        /// </summary>
        Custom = 3
    }
}
