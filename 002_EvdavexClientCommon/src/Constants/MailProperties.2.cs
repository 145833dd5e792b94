namespace Evdavex.Client.Common.Constants
{
    /// <summary>
    /// Values of MAPIPropertyTags defined by us that are going to be stored in outlook messages.
    /// </summary>
    public static class MailProperties
    {
        public const string SchemaPath = @"http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/";
        public const string AlreadyDoneAttachmentWarning = SchemaPath + "EvdavexAlreadyDoneAttachmentWarning";
        public const string EvdavexCheckedOut = SchemaPath + "EvdavexCheckedOut";
        public const string EvdavexDataroomID = SchemaPath + "EvdavexDataroomID";
        public const string EvdavexDataroomLogoURL = SchemaPath + "EvdavexDataroomLogoURL";
        public const string EvdavexDataroomName = SchemaPath + "EvdavexDataroomName";
        public const string EvdavexDelete = SchemaPath + "EvdavexDelete";
        public const string EvdavexDownloaded = SchemaPath + "EvdavexDownloaded";
        public const string EvdavexExternalLink = SchemaPath + "EvdavexExternalLink";
        public const string EvdavexFolderId = SchemaPath + "EvdavexFolderId";
        public const string EvdavexID = SchemaPath + "EvdavexID";
        public const string EvdavexMailParameters = SchemaPath + "EvdavexMailParameters";
        public const string EvdavexMailRecipients = SchemaPath + "EvdavexMailRecipients";
        public const string EvdavexObjectIDs = SchemaPath + "EvdavexObjectIDs";
        public const string EvdavexPermissionGranted = SchemaPath + "EvdavexPermissionGranted";
        public const string EvdavexPermissionRequest = SchemaPath + "EvdavexPermissionRequest";
        public const string EvdavexPermissions = SchemaPath + "EvdavexPermissions";
        public const string EvdavexPermissionsRequested = SchemaPath + "EvdavexPermissionsRequested";
        public const string EvdavexRef = SchemaPath + "EvdavexRef";
        public const string EvdavexReferencedItems = SchemaPath + "EvdavexReferencedItems";
        public const string EvdavexServer = SchemaPath + "EvdavexServer";
        public const string EvdavexTag = SchemaPath + "EvdavexTag";
        public const string EvdavexUserID = SchemaPath + "EvdavexUserID";
        public const string EvdavexVersion = SchemaPath + "EvdavexVersion";

        public static readonly string[] AllProperties =
        {
            AlreadyDoneAttachmentWarning,
            EvdavexCheckedOut,
            EvdavexDataroomID,
            EvdavexDataroomLogoURL,
            EvdavexDataroomName,
            EvdavexDelete,
            EvdavexDownloaded,
            EvdavexExternalLink,
            EvdavexFolderId,
            EvdavexID,
            EvdavexMailParameters,
            EvdavexMailRecipients,
            EvdavexObjectIDs,
            EvdavexPermissionGranted,
            EvdavexPermissionRequest,
            EvdavexPermissions,
            EvdavexPermissionsRequested,
            EvdavexRef,
            EvdavexReferencedItems,
            EvdavexServer,
            EvdavexTag,
            EvdavexUserID,
            EvdavexVersion
        };
    }
}
