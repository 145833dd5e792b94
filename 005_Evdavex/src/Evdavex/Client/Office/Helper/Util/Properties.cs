namespace Evdavex.Client.Office.Helper.Util
{
    using Evdavex.Client.Common.Constants;

    /// <summary>
    /// Names of the MAPI named properties the helper stamps on the mails it sends (PermissionsJob);
    /// the values are 002's MailProperties.
    /// </summary>
    internal static class Properties
    {
        public const string MAPIPropEvdavexServer = MailProperties.EvdavexServer;
        public const string MAPIPropEvdavexDataroomID = MailProperties.EvdavexDataroomID;
        public const string MAPIPropEvdavexID = MailProperties.EvdavexID;
        public const string MAPIPropEvdavexPermissionGranted = MailProperties.EvdavexPermissionGranted;
        public const string MAPIPropEvdavexPermissionsRequested = MailProperties.EvdavexPermissionsRequested;
    }
}
