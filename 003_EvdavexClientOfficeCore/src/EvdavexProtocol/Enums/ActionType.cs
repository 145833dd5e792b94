namespace Evdavex.Client.Office.Core.EvdavexProtocol.Enums
{
    /// <summary>
    /// can have one of these values
    /// </summary>
    public enum ActionType
    {
        /// <summary>
        /// no action
        /// </summary>
        None,

        /// <summary>
        /// action is to register the protocol
        /// </summary>
        ProtocolRegistry,

        /// <summary>
        /// action is to download the file attached to the link passed in
        /// </summary>
        Download,

        /// <summary>
        /// action is to request permission
        /// </summary>
        PermissionRequest,

        /// <summary>
        /// action is to login
        /// </summary>
        OneTimePasswordLogin,
    }
}
