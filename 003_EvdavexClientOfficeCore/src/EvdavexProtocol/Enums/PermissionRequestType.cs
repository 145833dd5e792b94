namespace Evdavex.Client.Office.Core.EvdavexProtocol.Enums
{
    /// <summary>
    /// can have one of these values
    /// </summary>
    public enum PermissionRequestType
    {
        /// <summary>
        /// PermissionRequestType for viewing documents
        /// </summary>
        Open = 1,

        /// <summary>
        /// PermissionRequestType for editing documents
        /// </summary>
        Edit
    }
}
