/*
 * A client-side handle on one server connection. It holds identity and session data and online
 * state, and has one method for each remote operation on items, folders, datarooms, users,
 * permissions, mail, reports and transfers. Because IServer is declared in the Service namespace,
 * IServerRequestResult here resolves to that namespace's own type, whose Result is a
 * RequestResultCode; a member of the enclosing namespace wins over one imported by a using
 * directive. Each wrapped call returns its Data, Error and Result together.
 */
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.ServerOperations.Services;
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Windows;

using DataContainer = Evdavex.Client.Common.DataContainer;
using ServiceClient = SydaRel;
using WebServices = SydaRel.EvdavexServices;

namespace Evdavex.Client.Common.Service
{
    public interface IServer
    {
        int CurrentUserID { get; }

        /// <summary>
        /// Hash is the only property here with a setter. The cache-key methods of IServerOperation
        /// take a server hash string as their first argument.
        /// </summary>
        string Hash { set; get; }

        string SessionKey { get; }

        bool SupportsTotp { get; }

        string URL { get; }

        string URLWithoutProtocol { get; }

        int UserID { get; }

        int OfflineRequests { get; }

        bool IsOnline { get; }

        void ResetUserDecisionRememberCancelOfProxyCredentials();

        ServiceClient.ServiceConnection GetConnection();

        IServerRequestResult<bool> AcceptTermsAndConditions(int dataroomId, string token);

        IServerRequestResult<bool> CheckinDocument(int itemId, string description, bool createNewVersion);

        /// <summary>
        /// timestamp defaults to null. Default values are bound at the call site from the static
        /// type. Calls through IServer use these defaults, calls through the implementing class use
        /// that class's defaults, and changing a default needs its callers recompiled.
        /// </summary>
        IServerRequestResult<bool> UndoCheckoutDocument(int itemId, DateTime? timestamp = null);
        
        IServerRequestResult<bool> CheckoutDocument(int itemId);

        /// <summary>
        /// Connect and Disconnect return void, so no result wrapper carries their outcome;
        /// throwOnException is the only input either one takes.
        /// </summary>
        void Connect(bool throwOnException);

        IServerRequestResult<WebServices.Folder> CreateFolder(int parentId, string folderName, string description);

        IServerRequestResult<WebServices.MailItem> CreateMailItem(WebServices.CreateMailItemRequest createMailItemRequest);

        IServerRequestResult<bool> CreateNewItemVersion(int itemId);

        IServerRequestResult<WebServices.Task> CreateTask(int parentId, string name,
                                                                 string description, DateTime? dueDate, string[] contributors);

        IServerRequestResult<bool> DeleteItem(int itemID);

        IServerRequestResult<bool> MoveItem(int itemId, int newParentId);

        IServerRequestResult<WebServices.DownloadItemResponse> DownloadItem(WebServices.DownloadItemRequest downloadItemRequest);

        IServerRequestResult<WebServices.SearchResultCollection> ExecuteAdHocSearch(WebServices.SearchCriteria[] searchCriteria);

        IServerRequestResult<WebServices.BLItemCollection> GetCalendarItems(int dataroomID, DateTime startDate, DateTime endDate,
                                                                           WebServices.ItemType[] calendarItemTypes);

        /// <summary>
        /// GetChildItems, GetSubTree and GetTree all take an ItemType array. GetTree starts from a
        /// dataroom id, while the other two start from an item id.
        /// </summary>
        IServerRequestResult<WebServices.TreeItemCollection> GetChildItems(int itemID, WebServices.ItemType[] itemTypes);

        IServerRequestResult<WebServices.Dataroom> GetDataroom(int dataroomID);

        IServerRequestResult<WebServices.TermsAndConditions> GetTermsAndConditions(int dataroomId);

        IServerRequestResult<WebServices.PermissionBits> GetDRPermissionsForUser(int dataroomId, int userId);

        IServerRequestResult<WebServices.ReportCollection> GetReportsByDataroom(int dataroomId);
        
        IServerRequestResult<WebServices.ReportExecutionResponse> ExecuteReport(WebServices.ReportExecutionRequest reportExecutionRequest);

        /// <summary>
        /// Returns a plain User array, unlike GetUsers, which returns a UserCollection.
        /// </summary>
        IServerRequestResult<WebServices.User[]> InviteUsersWithEmail(int dataroomId, string[] users, int groupID, int languageID, string comment);
        
        IServerRequestResult<WebServices.DataroomCollection> GetDatarooms();

        IServerRequestResult<WebServices.DownloadType[]> GetDownloadTypes(int itemId);

        IServerRequestResult<WebServices.SecurityGroupCollection> GetGroups(int dataroomID);

        /// <summary>
        /// version defaults to 0 here and on GetItemNoCache; as with UndoCheckoutDocument, the
        /// default is compiled into each caller.
        /// </summary>
        IServerRequestResult<WebServices.BLItem> GetItem(int itemID, int version = 0);

        IServerRequestResult<WebServices.BLItem> GetItemByName(int folderID, string name);

      IServerRequestResult<WebServices.BLItem> GetItemNoCache(int itemID, int version = 0);

        IServerRequestResult<WebServices.BLItemCollection> GetItemVersions(int itemID);

        IServerRequestResult<bool> GetRootItems(int dataroomId);

        IServerRequestResult<string> GetRootFolderNameOfDataroom(int folderID);

        IServerRequestResult<DataContainer.IServerWrappedObject> GetServerWrappedObject(int objectID);

        IServerRequestResult<WebServices.BLItemCollection> GetSecurityCategories(int dataroomId);

        /// <summary>
        /// Returns the category directly rather than wrapped, unlike GetSecurityCategories.
        /// </summary>
        WebServices.SecurityCategory GetSecurityCategory(int dataroomId, int securityCategoryId);

        IServerRequestResult<WebServices.SendOptions> GetSendOptions(int itemID);

        IServerRequestResult<WebServices.TreeItemCollection> GetSubTree(int itemID, WebServices.ItemType[] itemTypes);

        IServerRequestResult<WebServices.TreeItemCollection> GetTree(int dataroomId, WebServices.ItemType[] itemTypes);

        IServerRequestResult<WebServices.User> GetUser(int userID, int dataroomID);

        IServerRequestResult<WebServices.UserCollection> GetUsers(int dataroomID);

        IServerRequestResult<bool> HasPermissionsForUser(int itemID, int userId, WebServices.PermissionBits permissionBits);

        /// <summary>
        /// InputCertificate, InputPIN and OnDataroomAuthentication return raw values, not result
        /// wrappers. OnDataroomAuthentication takes the fault code that triggered it.
        /// </summary>
        X509Certificate2 InputCertificate();

        string InputPIN(string receiver, int dataroomId);

        ServiceClient.DataroomAuthentication OnDataroomAuthentication(WebServices.EvdavexFaultCode faultCode);

        IServerRequestResult<WebServices.ServiceInfo> Ping();

        IServerRequestResult<bool> RenameItem(int itemID, string newName);

        IServerRequestResult<bool> SetItemDescription(int itemID, string value);

        IServerRequestResult<bool> SetPermissionsForUser(int itemID, int userId, WebServices.PermissionBits permissionBits, bool recursive);

        IServerRequestResult<bool> SMSRequest(int dataroomId);

        /// <summary>
        /// AuthenticationPrompt has only two distinct values, so any alias passed here equals
        /// either All or None.
        /// </summary>
        void SetPromptLevel(AuthenticationPrompt authenticationPrompt);

        void SetTimeout(TimeSpan timeout);

        IServerRequestResult<WebServices.UploadItemResponse> UploadItem(WebServices.UploadItemRequest uploadItemRequest);

        void Disconnect(bool throwOnException);

        bool IsPendingDataroomAuthentication { get; }
    }
}
