/*
 * Names each server operation. NoAction is -1, and the rest count up from Upload = 0 to
 * GetRootFolderNameOfDataroom = 42.
 */
namespace Evdavex.Client.Common.ServerOperations.Enums
{
    public enum ServerOperationName
    {
        NoAction = -1,
        /// <summary>
        /// The values are implicit, so inserting a member in the middle shifts every later number.
        /// Add new names at the end wherever these values are stored or compared as integers.
        /// </summary>
        Upload,
        Download,
        Checkout,
        Checkin,
        GetChildItems,
        GetItem,
        Rename,
        CreateFolder,
        GetUsers,
        GetUser,
        GetGroups,
        GetSendOptions,
        GetDatarooms,
        GetDataroom,
        CreateMailItem,
        CreateTask,
        Search,
        GetCalendarItems,
        GetItemByName,
        GetItemVersions,
        GetSubTree,
        SetItemDescription,
        Connect,
        DeleteItem,
        SMSRequest,
        GetRootItems,
        GetDownloadTypes,
        CreateNewItemVersion,
        SetPermissionsForUser,
        HasPermissionsForUser,
        Ping,
        GetSecurityCategories,
        GetTermsAndConditions,
        AcceptTermsAndConditions,
        GetDRPermissionsForUser,
        InviteUsersWithEmail,
        GetReportsByDataroom,
        ExecuteReport,
        Disconnect,
        GetTree,
        MoveItem,
        UndoCheckout,
        GetRootFolderNameOfDataroom
    }
}
