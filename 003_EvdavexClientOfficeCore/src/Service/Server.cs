using Evdavex.Common;
using System.Net;
using System.Security;
using SydaRel;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Office.Core.Forms;
using Evdavex.Client.Common.ServerOperations;
using Evdavex.Globalization;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.ServerOperations.Services;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Common.ServerOperations.Enums;
using System.ServiceModel;
using System.Linq;
using Evdavex.Client.Common.Caching;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.DependencyInjection;
using Evdavex.Client.Common.Exceptions;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using System.Security.Cryptography.X509Certificates;
using Evdavex.Client.Office.Core.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Evdavex.Client.Tools.Helpers;

namespace Evdavex.Client.Office.Core.Service
{
    /// <summary>
    /// Class implements access to data rooms.
    /// </summary>
    /// <seealso cref="Evdavex.Client.Common.Service.IServer" />
    public partial class Server : IServer
    {
        private bool m_UseProxyCredentials; //indicates if current connection has obtained HTTP ProxyCredentials (default = false)
        private string m_ProxyUserName;
        private SecureString m_ProxyPassword;
        private bool m_UserDecisionRememberCancelOfProxyCredentials = false; // indicats user decision to not show the proxy credentials form again
        private AuthenticationPrompt m_AuthenticationPrompt;
        private readonly ITranslationService m_TranslationService;
        private readonly IWrappedServiceClient m_ServiceClient;
        private readonly IServiceLocator m_ServiceLocator;
        private X509Certificate2 m_Certificate;
        private string m_Token;
        private bool m_IsOnline;
        private bool m_IsDoingDataroomAuthentication;
        private int m_OfflineRequests;
        private string m_Hash;
        private const string forwardSlash = @"/";

        /// <summary>
        /// Gets the prompt level.
        /// </summary>
        /// <value>
        /// The prompt level.
        /// </value>
        private static AuthenticationPrompt PromptLevel
        {
            get
            {
                if (DesignTime.SettingsService.AskForServerCredentials) return AuthenticationPrompt.Default;

                return AuthenticationPrompt.Hide;
            }
        }

        public Server(IWrappedServiceClient serviceClient, ICache cache, ILoggingService loggingService, IServiceLocator serviceLocator)
        {
            m_TranslationService = DependencyContainer.Instance.GetInstance<ITranslationService>();
            m_ServiceLocator = serviceLocator;
            // The hash is the string hash code of the URL plus a dash, for example "-1234567-". It
            // is used as the cache key prefix and is only stable within one process run.
            Hash = serviceClient.Connection.Url.GetHashCode() + "-";
            m_ServiceClient = serviceClient;
            Cache = cache;
            Logger = loggingService;
            // Resolvers are registered last, after the client, cache and logger are set, because
            // the callbacks use them.
            RegisterResolvers();
        }

        /// <summary>
        /// Gets a value indicating whether this instance is doing dataroom authentication.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is doing dataroom authentication; otherwise, <c>false</c>.
        /// </value>
        public bool IsPendingDataroomAuthentication
        {
            get
            {
                return m_IsDoingDataroomAuthentication;
            }
            private set
            {
                m_IsDoingDataroomAuthentication = value;
            }
        }

        /// <summary>
        /// Gets the offline requests.
        /// </summary>
        /// <value>
        /// The offline requests.
        /// </value>
        public int OfflineRequests
        {
            get
            {
                return m_OfflineRequests;
            }
            private set
            {
                m_OfflineRequests = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Server"/> is online.
        /// </summary>
        /// <value><c>true</c> if online; otherwise, <c>false</c>.</value>
        public bool IsOnline
        {
            get
            {
                return m_IsOnline;
            }
            private set 
            {
                // Going online clears the counter, while every offline assignment adds one, so
                // OfflineRequests counts consecutive failures, not distinct outages.
                if (value)
                {
                    this.OfflineRequests = 0;
                } 
                else 
                {
                    this.OfflineRequests++;
                }
                m_IsOnline = value; 
            }
        }

        /// <summary>
        /// Gets the ID for the current user.
        /// </summary>
        /// <value>The current user ID.</value>
        public int CurrentUserID
        {
            get
            {
                // This checks Connection for null, whereas UserID and SessionKey below do not and
                // would throw when Connection is null.
                if (this.m_ServiceClient.Connection != null && this.m_ServiceClient.Connection.SessionInfo != null)
                {
                    return this.m_ServiceClient.Connection.SessionInfo.UserID;
                }
                return -1;
            }
        }

        /// <summary>
        /// Gets or sets the hash.
        /// </summary>
        /// <value>
        /// The hash.
        /// </value>
        public string Hash { get; set; }

        /// <summary>
        /// Gets the URL of a server..
        /// </summary>
        /// <value>The URL of the server.</value>
        public string URL
        {
            get { return this.m_ServiceClient.Connection.Url.ToString(); }
        }

        /// <summary>
        /// Gets the URL of the server in lower case and without a protocol.
        /// </summary>
        /// <value>The URL of the server.</value>
        public string URLWithoutProtocol
        {
            get 
            {
                return
                    URL.ToLower()
                    .Replace("http://", string.Empty)
                    .Replace("https://", string.Empty)
                    .TrimEnd(forwardSlash.ToCharArray());
            }
        }

        /// <summary>
        /// Gets the last used user ID from this server.
        /// </summary>
        /// <value>The user ID.</value>
        public int UserID
        {
            get
            {
                if (this.m_ServiceClient.Connection.SessionInfo != null)
                {
                    return this.m_ServiceClient.SessionInfo.UserID;
                }
                return -1;
            }
        }

        /// <summary>
        /// Gets the session key of that server.
        /// </summary>
        /// <value>The session key.</value>
        public string SessionKey
        {
            get
            {
                if (this.m_ServiceClient.Connection.SessionInfo != null)
                {
                    return this.m_ServiceClient.SessionInfo.Key;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="Server"/> supports TOTP
        /// </summary>
        public bool SupportsTotp
        {
            get
            {
                var enabled = this.m_ServiceClient.Connection.SessionInfo != null;
                if (enabled)
                {
                    // BDRSVersion must parse as a System.Version string; null or a malformed value
                    // throws here instead of returning false.
                    var actualVersion = new Version(this.m_ServiceClient.Connection.SessionInfo.BDRSVersion);
                    // Servers at 8.20.50 or later count as supporting TOTP; for example 8.20.49
                    // does not and 8.21.0 does.
                    var supportedVersion = new Version(8, 20, 50);

                    if (actualVersion >= supportedVersion)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        private ICache Cache
        {
            get;
            set;
        }

        private ILoggingService Logger
        {
            get;
            set;
        }

        /// <summary>
        /// Connects to the data room server.
        /// </summary>
        /// <param name="throwOnException"><c>true</c> to throw any exception; otherwise, <c>false</c>.</param>
        public void Connect(bool throwOnException)
        {
            // Proxy settings are applied even when a session already exists, so a change of proxy
            // mode takes effect on the next Connect call.
            ApplyProxySettings();

            // An existing session is reused, and IsOnline is not touched on this path.
            if (this.m_ServiceClient.Connection.SessionInfo != null)
            {
                return;
            }

            DateTime start = DateTime.Now;

            try
            {
                WithoutSynchronizationContext(() => this.m_ServiceClient.Connect());
                // Milliseconds gives only the milliseconds part of the duration, so a call taking
                // 2.5 seconds is logged as 500.
                this.Logger.Log(LoggingLevel.Info, "Server=\"{0}\" Action=\"{1}\" Duration=\"{2}\"", URLWithoutProtocol, ServerOperationName.Connect, (DateTime.Now - start).Milliseconds);
                // A Connect that returns without creating a session is turned into an exception so
                // that it goes through the same wrapping as a real failure.
                if (this.m_ServiceClient.Connection.SessionInfo == null)
                {
                    throw new Exception(m_TranslationService.Translate("MsgText_NoSessionCreated"));
                }

                IsOnline = true;
            }
            catch(Exception ex)
            {
                ServerException wrappedException = new ServerException(this.URLWithoutProtocol, ServerOperationName.Connect, ex, (DateTime.Now - start));
                if (wrappedException.IsServerOffline)
                {
                    //logging the current proxy-configuration for analyzing offline-problems
                    try 
                    {
                        if (this.m_ServiceClient.Settings.UseDefaultWebProxy && m_ServiceClient.Settings.Proxy != null)
                        {
                            Uri origin = new Uri(this.URL);
                            var isByPassList = this.m_ServiceClient.Settings.Proxy.IsBypassed(origin);
                            var proxy = this.m_ServiceClient.Settings.Proxy.GetProxy(origin).ToString();
                         
                            Logging.Logger.Write(
                                "Server.Connect(): UseDefaultWebProxy=\"true\""
                                + " IsBypassed=\"" + isByPassList
                                + "\" Proxy=\"" + proxy
                                + "\""
                            );
                        }
                    }
                    catch { }
                    // Only failures that ServerException classifies as offline change IsOnline;
                    // other connect errors leave it as it was.
                    IsOnline = false;
                }

                if (throwOnException)
                {
                    // The inner exception is thrown, so callers see the exception provided by
                    // ServerException, not the wrapper.
                    throw wrappedException.Exception;
                }
            } 
        }
            
        public void ResetUserDecisionRememberCancelOfProxyCredentials()
        {
            this.m_UserDecisionRememberCancelOfProxyCredentials = false; 
        }

        /// <summary>
        /// Gets the version of the installed servers list.
        /// </summary>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.ServiceInfo> Ping()
        {
            return Perform<SydaRel.EvdavexServices.ServiceInfo>(ServerOperationName.Ping);
        }

        /// <summary>
        /// Create a folder item in the hierarchy.
        /// </summary>
        /// <param name="parentId">The parent ID.</param>
        /// <param name="folderName">Name of the folder.</param>
        /// <param name="description">Description of the folder.</param>
        /// <returns> The result of the request.</returns>
        public IServerRequestResult<Folder> CreateFolder(int parentId, string folderName, string description)
        {
            return Perform<SydaRel.EvdavexServices.Folder>(ServerOperationName.CreateFolder, parentId, folderName, description);
        }

        /// <summary>
        /// Create a mail-item
        /// </summary>
        /// <param name="createMailItemRequest">the CreateMailItemRequest</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<MailItem> CreateMailItem(CreateMailItemRequest createMailItemRequest)
        {
            return Perform<SydaRel.EvdavexServices.MailItem>(ServerOperationName.CreateMailItem, createMailItemRequest);
        }

        /// <summary>
        /// Create a new task in the hierarchy.
        /// </summary>
        /// <param name="parentId">The parent ID.</param>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        /// <param name="dueDate">The due date.</param>
        /// <param name="contributors">The contributors.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.Task> CreateTask(int parentId, string name, string description, DateTime? dueDate, string[] contributors)
        {
            // The order of the arguments here differs from the order of the method parameters,
            // with dueDate before description and a trailing null, and must match what the
            // CreateTask operation reads.
            return Perform<SydaRel.EvdavexServices.Task>(ServerOperationName.CreateTask, parentId, name, dueDate, description, contributors, null);
        }

        /// <summary>
        /// Deletes the item with the given ID.
        /// </summary>
        /// <param name="itemId">The item ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<bool> DeleteItem(int itemId)
        {
            return Perform<bool>(ServerOperationName.DeleteItem, itemId);
        }

        /// <summary>
        /// Moves the item with the given ID into a new existing Folder.
        /// </summary>
        /// <param name="itemId">The item ID of the item to move.</param>
        /// <param name="newParentId">The item ID of the new parent folder.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<bool> MoveItem(int itemId, int newParentId)
        {
            return Perform<bool>(ServerOperationName.MoveItem, itemId, newParentId);
        }

        /// <summary>
        /// Downloads the given item.
        /// </summary>
        /// <param name="downloadItemRequest">The download item request.</param>
        /// <returns> The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.DownloadItemResponse> DownloadItem(DownloadItemRequest downloadItemRequest)
        {
            return Perform<SydaRel.EvdavexServices.DownloadItemResponse>(ServerOperationName.Download, downloadItemRequest);
        }

        /// <summary>
        /// Gets the download types for the given item
        /// </summary>
        /// <param name="itemId">The item ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<DownloadType[]> GetDownloadTypes(int itemId)
        {
            return Perform<DownloadType[]>(ServerOperationName.GetDownloadTypes, itemId);
        }

        /// <summary>
        /// Gets the result of an ad hoc search, to the specified criteria.
        /// </summary>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SearchResultCollection> ExecuteAdHocSearch(SearchCriteria[] searchCriteria)
        {
            return Perform<SearchResultCollection>(ServerOperationName.Search, (object)searchCriteria);
        }

        /// <summary>
        /// Gets all calendar items from the datarrom.
        /// </summary>
        /// <param name="dataroomID">The data room ID.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="calendarItemTypes">The calendar item types.</param>
        /// <returns> The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.BLItemCollection> GetCalendarItems(int dataroomID, DateTime startDate, DateTime endDate, ItemType[] calendarItemTypes)
        {
            return Perform<SydaRel.EvdavexServices.BLItemCollection>(ServerOperationName.GetCalendarItems, dataroomID, startDate, endDate, calendarItemTypes);
        }

        /// <summary>
        /// Gets the child items of the given parent ID.
        /// </summary>
        /// <param name="itemId">The item ID</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<TreeItemCollection> GetChildItems(int itemId, ItemType[] itemTypes)
        {
            // The parameters are passed as an explicit array so that itemId and itemTypes are not
            // taken as a single params element of a different shape.
            return Perform<TreeItemCollection, TreeItemCollection>(ServerOperationName.GetChildItems, useCache: true, useCollectionCache: false, parameters: new object[] { itemId, itemTypes });
        }

        /// <summary>
        /// Gets the security categories of a data room.
        /// </summary>
        /// <param name="dataroomId">The data room ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.BLItemCollection> GetSecurityCategories(int dataroomId)
        {
            return Perform<SydaRel.EvdavexServices.BLItemCollection, SydaRel.EvdavexServices.BLItemCollection>(ServerOperationName.GetSecurityCategories, true, false, dataroomId);
        }

        /// <summary>
        /// Gets the security category with the given ID of a data room.
        /// </summary>
        /// <param name="dataroomId">The data room ID.</param>
        /// <param name="securityCategoryId">The security category ID.</param>
        /// <returns>The security category or <c>null</c> if not found.</returns>
        public SydaRel.EvdavexServices.SecurityCategory GetSecurityCategory(int dataroomId, int securityCategoryId)
        {
            var categoriesResult = GetSecurityCategories(dataroomId);
            if (categoriesResult.Result != RequestResultCode.Success)
            {
                return null;
            }

            // An ID that is not found, or an item that is not a SecurityCategory, both return
            // null.
            return categoriesResult.Data.DataSource.FirstOrDefault(item => item.ID == securityCategoryId) as SydaRel.EvdavexServices.SecurityCategory;
        }

        /// <summary>
        /// Gets all configured connections to data room servers.
        /// </summary>
        /// <returns>Return server connection</returns>
        public ServiceConnection GetConnection()
        {
            using (IServerUI serverForm = new ServerForm(this.m_ServiceLocator))
            {
                serverForm.AttemptConnection = false;
                serverForm.ShowConnectionWarning = true;
                // The stored config is matched on the normalized URL; with no match the form gets
                // a null Config.
                serverForm.Config = DesignTime.SettingsService.GetServers().FirstOrDefault(serverConfig => serverConfig.UrlWithoutProtocol == this.URLWithoutProtocol);

                if (serverForm.ShowDialog() == ServiceDialogResult.OK)
                {
                    // The config is saved only when the dialog is confirmed; on cancel this
                    // returns null.
                    DesignTime.SettingsService.SaveServerConfig(serverForm.Config);
                    return serverForm.Connection;
                }   
            }
            return null;
        }

        /// <summary>
        /// Gets the specific DataRoom info for the given data room ID.
        /// </summary>
        /// <param name="dataroomID">The data room ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.Dataroom> GetDataroom(int dataroomID)
        {
            return this.Perform<SydaRel.EvdavexServices.Dataroom, SydaRel.EvdavexServices.DataroomCollection>(ServerOperationName.GetDataroom, useCache: true, useCollectionCache: true, parameters: dataroomID);
        }

        /// <summary>
        /// Gets the terms and conditions.
        /// </summary>
        /// <param name="dataroomId">The data room ID.</param>
        /// <returns></returns>
        public IServerRequestResult<TermsAndConditions> GetTermsAndConditions(int dataroomId)
        {
            return Perform<SydaRel.EvdavexServices.TermsAndConditions>(ServerOperationName.GetTermsAndConditions, dataroomId);
        }

        /// <summary>
        /// Gets the permissions with PermissionBits. Caches the dataroom permissions of the user into a dictionary with sessionID 
        /// </summary>
        /// <param name="dataroomId">The data room ID.</param>
        /// <param name="userId">The user ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<PermissionBits> GetDRPermissionsForUser(int dataroomId, int userId)
        {
            return Perform<PermissionBits, PermissionBits>(ServerOperationName.GetDRPermissionsForUser, true, false, dataroomId, userId);
        }

        /// <summary>
        /// Gets all reports available to the connected user for a given dataroom.
        /// </summary>
        /// <param name="dataroomId">The data room ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<ReportCollection> GetReportsByDataroom(int dataroomId)
        {
            return Perform<SydaRel.EvdavexServices.ReportCollection>(ServerOperationName.GetReportsByDataroom, dataroomId);
        }

        /// <summary>
        /// Executes the given report.
        /// </summary>
        /// <param name="reportExecutionRequest">The report execution request.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.ReportExecutionResponse> ExecuteReport(ReportExecutionRequest reportExecutionRequest)
        {
            return Perform<SydaRel.EvdavexServices.ReportExecutionResponse>(ServerOperationName.ExecuteReport, reportExecutionRequest);
        }

        /// <summary>
        /// Invite users via e-mail to a data room.
        /// </summary>
        /// <param name="dataroomId">The data room ID.</param>
        /// <param name="users">An array of objects representing the users to be invited.</param>
        /// <param name="groupID">The group ID.</param>
        /// <param name="languageID">The language ID.</param>
        /// <param name="comment">The comment.</param>
        /// <returns>he result of the request.</returns>
        public IServerRequestResult<User[]> InviteUsersWithEmail(int dataroomId, string[] users, int groupID, int languageID, string comment)
        {
            return Perform<SydaRel.EvdavexServices.User[]>(ServerOperationName.InviteUsersWithEmail, dataroomId, users, groupID, languageID, comment);
        }
        
        /// <summary>
        /// Accepts the terms and conditions.
        /// </summary>
        /// <param name="dataroomId">The data room ID.</param>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        public IServerRequestResult<bool> AcceptTermsAndConditions(int dataroomId, string token)
        {
            return Perform<bool>(ServerOperationName.AcceptTermsAndConditions, dataroomId, token);
        }

        /// <summary>
        /// Gets all available data rooms for the user.
        /// </summary>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<DataroomCollection> GetDatarooms()
        {
            return Perform<DataroomCollection, DataroomCollection>(ServerOperationName.GetDatarooms, useCache: true, useCollectionCache: false);
        }

        /// <summary>
        /// Gets all security groups of data room.
        /// </summary>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.SecurityGroupCollection> GetGroups(int dataroomId)
        {
            return Perform<SydaRel.EvdavexServices.SecurityGroupCollection, SydaRel.EvdavexServices.SecurityGroupCollection>(ServerOperationName.GetGroups, true, false, dataroomId);
        }

        /// <summary>
        /// Gets the infos of the item with the given ID.
        /// </summary>
        /// <param name="itemID">The item ID.</param>
        /// <param name="version">The version.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.BLItem> GetItem(int itemID, int version)
        {
            return Perform<SydaRel.EvdavexServices.BLItem, SydaRel.EvdavexServices.BLItem>(ServerOperationName.GetItem, true, false, itemID, version);
        }
        /// <summary>
        /// Sets the permissions with PermissionBits
        /// </summary>
        /// <param name="itemID">The item ID.</param>
        /// <param name="userId">The user ID.</param>
        /// <param name="permissionBits">The permission bits.</param>
        /// <param name="recursive">The recursive.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<bool> SetPermissionsForUser(int itemID, int userId, PermissionBits permissionBits, bool recursive)
        {
            return Perform<bool>(ServerOperationName.SetPermissionsForUser, itemID, userId, permissionBits, recursive);
        }

        /// <summary>
        /// Check if the user has the given permissions
        /// </summary>
        /// <param name="itemID">The item ID.</param>
        /// <param name="userId">The user ID.</param>
        /// <param name="permissionBits">The item.</param>
        /// <returns></returns>
        public IServerRequestResult<bool> HasPermissionsForUser(int itemID, int userId, PermissionBits permissionBits)
        {
            // The permission bits come before userId in this call, with false between them, which
            // differs from the order of the method parameters.
            return this.Perform<bool>(ServerOperationName.HasPermissionsForUser, itemID, permissionBits, false, userId);
        }

        /// <summary>
        /// Gets the infos the the item with the given ID.
        /// </summary>
        /// <param name="itemID">The item ID.</param>
        /// <param name="version">The version.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.BLItem> GetItemNoCache(int itemID, int version)
        {
            return Perform<SydaRel.EvdavexServices.BLItem>(ServerOperationName.GetItem, itemID, version);
        }

        /// <summary>
        /// Gets the name of the root folder of a data room item.
        /// </summary>
        /// <param name="folderID">the folder ID of the root folder</param>
        /// <returns></returns>
        public IServerRequestResult<string> GetRootFolderNameOfDataroom(int folderID)
        {
            var result = Perform<string, string>(ServerOperationName.GetRootFolderNameOfDataroom, true, false, folderID);
            // Both an error and an empty name fall back to the fixed name "Documents", so this
            // always reports success.
            if (result.Error == null && !string.IsNullOrEmpty(result.Data))
            {
                return result;
            }
            // Fallback
            return new ServerRequestResult<string>("Documents");
        }

        /// <summary>
        /// Gets the server wrapped object.
        /// </summary>
        /// <param name="objectId">The object identifier.</param>
        /// <returns></returns>
        public IServerRequestResult<IServerWrappedObject> GetServerWrappedObject(int objectId)
        {
            // A version of -1 asks for the latest version, and the result goes through the item
            // cache.
            var itemResult = this.GetItem(objectId, -1); // VersionId == -1 max latest 
            if (itemResult.Result == RequestResultCode.Success)
            {
                var item = itemResult.Data;
                int datarommId = item.DataroomID;
                string title = item.Name;

                var treeitem = item as TreeItem;
                if (treeitem != null)
                {
                    // The path is split as server/group/dataroom/folders. For example, "A/B/C/D/E"
                    // gives server A, group B, dataroom C and folder "D/E".
                    var pathCollection = treeitem.Path.Split('/');
                    string drName = pathCollection.FirstOrDefault(); // for example "Demo" server
                    string groupName = pathCollection.Skip(1).FirstOrDefault(); // for example "Demo" group

                    string dataroomName = pathCollection.Skip(2).FirstOrDefault();
                    // When the path has no third segment, the dataroom name is looked up from the
                    // root folder, which falls back to "Documents".
                    if (string.IsNullOrEmpty(dataroomName))
                    {
                        var rootFolderItemResult = GetRootFolderNameOfDataroom(objectId);
                        if (rootFolderItemResult.Result == RequestResultCode.Success)
                        {
                            dataroomName = rootFolderItemResult.Data;
                        }
                    }

                    var folder = new List<string>();
                    for (int i = 3; i < pathCollection.Length; i++)
                    {
                        folder.Add(pathCollection[i]);
                    }
                    var folderName = string.Join(@"/", folder);

                    return new ServerRequestResult<IServerWrappedObject>(new ServerWrappedObject(URLWithoutProtocol, drName, groupName, dataroomName, folderName, title, objectId, datarommId));
                }
            }
            // This line is reached both when the request fails and when the item is not a
            // TreeItem. In the second case Error may be null and dereferencing it throws.
            throw itemResult.Error.Exception;
        }

        /// <summary>
        /// Performs a checkout of the file with the given item ID.
        /// </summary>
        /// <param name="itemId">The item ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<bool> CheckoutDocument(int itemId)
        {
            return Perform<bool>(ServerOperationName.Checkout, itemId);
        }


        /// <summary>
        /// Perform a create new version for the file with the given item ID.
        /// </summary>
        /// <param name="itemId">The item ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<bool> CreateNewItemVersion(int itemId)
        {
            // The two trailing nulls fill the operation's remaining parameters; the count must
            // match what CreateNewItemVersion expects.
            return Perform<bool>(ServerOperationName.CreateNewItemVersion, itemId, null, null);
        }

        /// <summary>
        /// Performs a checkin of the file with the given item ID.
        /// </summary>
        /// <param name="itemId">The item ID.</param>
        /// <param name="description">The description.</param>
        /// <param name="createNewVersion">if set to <c>true</c> [create new version].</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<bool> CheckinDocument(int itemId, string description, bool createNewVersion)
        {
            return Perform<bool>(ServerOperationName.Checkin, itemId, description, createNewVersion, null);
        }

        /// <summary>
        /// Undos the checkout document.
        /// </summary>
        /// <param name="itemId">The item ID.</param>
        /// <param name="timestamp">The timestamp.</param>
        /// <returns></returns>
        public IServerRequestResult<bool> UndoCheckoutDocument(int itemId, DateTime? timestamp)
        {
            return Perform<bool>(ServerOperationName.UndoCheckout, itemId, timestamp);
        }

        /// <summary>
        /// Gets the item with the given name from the given folder ID.
        /// </summary>
        /// <param name="folderID">The folder ID.</param>
        /// <param name="name">The item name.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.BLItem> GetItemByName(int folderID, string name)
        {
            return Perform<SydaRel.EvdavexServices.BLItem>(ServerOperationName.GetItemByName, folderID, name);
        }

        /// <summary>
        /// Gets the versions of the item with the given ID.
        /// </summary>
        /// <param name="itemID">The item ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.BLItemCollection> GetItemVersions(int itemID)
        {
            return Perform<SydaRel.EvdavexServices.BLItemCollection, SydaRel.EvdavexServices.BLItemCollection>(ServerOperationName.GetItemVersions, true, false, itemID);
        }

        /// <summary>
        /// Returns all available send options for the given item.
        /// </summary>
        /// <param name="itemID">The item ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.SendOptions> GetSendOptions(int itemID)
        {
            return Perform<SydaRel.EvdavexServices.SendOptions, SydaRel.EvdavexServices.SendOptions>(ServerOperationName.GetSendOptions, true, false, itemID);
        }

        /// <summary>
        /// Gets the item with the given item ID and all its childs as list.
        /// </summary>
        /// <param name="itemID">The item ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.TreeItemCollection> GetSubTree(int itemID, ItemType[] itemTypes)
        {
            return Perform<SydaRel.EvdavexServices.TreeItemCollection, SydaRel.EvdavexServices.TreeItemCollection>(ServerOperationName.GetSubTree, useCache: true, useCollectionCache: false, parameters: new object[] { itemID, itemTypes });
        }

        /// <summary>
        /// Gets the items of a data room.
        /// </summary>
        /// <param name="dataroomId">The data room ID.</param>
        /// <param name="itemTypes"></param>
        /// <returns>
        /// The result of the request.
        /// </returns>
        public IServerRequestResult<SydaRel.EvdavexServices.TreeItemCollection> GetTree(int dataroomId, ItemType[] itemTypes)
        {
            // GetTree never uses the caches, unlike GetSubTree and GetChildItems.
            return Perform<SydaRel.EvdavexServices.TreeItemCollection, SydaRel.EvdavexServices.TreeItemCollection>(ServerOperationName.GetTree, false, false, dataroomId, itemTypes);
        }

        /// <summary>
        /// Gets the infos of the user with the given ID.
        /// </summary>
        /// <param name="userID">The user ID.</param>
        /// <param name="dataroomID">The data room ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.User> GetUser(int userID, int dataroomID)
        {
            // The user is first looked up directly, then inside a cached UserCollection for the
            // dataroom, before the server is asked.
            return Perform<SydaRel.EvdavexServices.User, SydaRel.EvdavexServices.UserCollection>(ServerOperationName.GetUser, true, true, userID, dataroomID);
        }

        /// <summary>
        /// Gets all modifiable users of a data room.
        /// </summary>
        /// <param name="dataroomID">The data room ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<SydaRel.EvdavexServices.UserCollection> GetUsers(int dataroomID)
        {
            return Perform<SydaRel.EvdavexServices.UserCollection, SydaRel.EvdavexServices.UserCollection>(ServerOperationName.GetUsers, true, false, dataroomID);
        }

        /// <summary>
        /// Called when a valid x509 Certificate is needed.
        /// </summary>
        /// <returns></returns>
        public X509Certificate2 InputCertificate()
        {
            // A null certificate keeps the authentication marked as pending; a certificate clears
            // it.
            IsPendingDataroomAuthentication = m_Certificate == null;
       
            return m_Certificate;
        }

        public string InputPIN(string receiver, int dataroomId)
        {
            using (IValidatePinUI pinForm = new ValidatePINForm())
            {
                pinForm.Receiver = receiver;
                pinForm.Server = this;
                pinForm.DataroomId = dataroomId;

                if (pinForm.ShowDialog() == ServiceDialogResult.OK)
                {
                    // The pending flag is cleared only when a PIN is confirmed; on cancel it stays
                    // set and null is returned.
                    IsPendingDataroomAuthentication = false;
                    return pinForm.PIN;
                }
            }

            return null;
        }

        /// <summary>
        /// This function will be called from the framework if the connected server has required an dataroom authentication.
        /// </summary>
        /// <param name="faultCode">The fault code returned by the server, returned by the framework.</param>
        /// <returns>
        /// Returns appropriately <see cref="DataroomAuthentication"/>-Class to the framework
        /// </returns>
        public DataroomAuthentication OnDataroomAuthentication(EvdavexFaultCode faultCode)
        {
            // The flag is set before the switch, and each branch that will not prompt clears it
            // again.
            IsPendingDataroomAuthentication = true;

            switch (faultCode)
            {
                case EvdavexFaultCode.NoCertificate:
                    // In hidden mode an empty authentication object with no resolver is returned,
                    // so no dialog is shown and the flag is not left pending.
                    if (GetAuthPrompt() == AuthenticationPrompt.Hide) 
                    {
                        IsPendingDataroomAuthentication = false;
                        return new DataroomCertificateAuthentication();
                    }
                    else 
                    {
                        var dataroomCertificateAuthentication = new DataroomCertificateAuthentication();

                        // The certificate is chosen now, while the library asks for it later
                        // through InputCertificate, which returns the stored value.
                        m_Certificate = CertificateUtil.PromptForCertificate(
                            URL,
                            IntPtr.Zero,
                            () => this.m_TranslationService.Translate("MsgText_SelectCertificate"),
                            () => this.m_TranslationService.Translate("MsgText_SelectCertificateDescription")
                        );

                        dataroomCertificateAuthentication.OnResolveCertificate = InputCertificate;
                        return dataroomCertificateAuthentication;
                    }

                case EvdavexFaultCode.AccessDenied_CertificateRequired:
                    if (GetAuthPrompt() == AuthenticationPrompt.Hide) 
                    {
                        IsPendingDataroomAuthentication = false;
                        return new DataroomCertificateAuthentication();
                    }
                    else 
                    {
                        m_Certificate = CertificateUtil.PromptForCertificate(
                            URL,
                            IntPtr.Zero,
                            () => this.m_TranslationService.Translate("MsgText_SelectCertificate"),
                            () => this.m_TranslationService.Translate("MsgText_SelectCertificateDescription")
                        );

                        // When no certificate is chosen, the code falls back to PIN authentication
                        // for this fault.
                        if (m_Certificate != null) 
                        {
                            return new DataroomCertificateAuthentication { OnResolveCertificate = InputCertificate };
                        }
                        else 
                        {
                            return new DataroomPINAuthentication { OnResolvePIN = InputPIN,  };
                        }
                    }

                case EvdavexFaultCode.AccessDenied_SMSRequired:
                    if (GetAuthPrompt() == AuthenticationPrompt.Hide) 
                    {
                        IsPendingDataroomAuthentication = false;
                        return new DataroomPINAuthentication();
                    }
                    else
                    {
                        return new DataroomPINAuthentication { OnResolvePIN = InputPIN };
                    }

                default:
                    // Fault codes that are not handled here return null and clear the pending
                    // flag.
                    IsPendingDataroomAuthentication = false;
                    return null;
            }
        }

        /// <summary>
        /// Disconnects the from data room server.
        /// </summary>
        /// <param name="throwOnException"><c>true</c> to throw any exception; otherwise, <c>false</c>.</param>
        public void Disconnect(bool throwOnException)
        {
            DateTime start = DateTime.Now;

            try
            {
                m_ServiceClient.Disconnect();
                this.Logger.Log(LoggingLevel.Info, "Server=\"{0}\" Action=\"{1}\" Duration=\"{2}\"", URLWithoutProtocol, ServerOperationName.Disconnect, (DateTime.Now - start).Milliseconds);
            }
            catch(Exception ex)
            {
                ServerException wrappedException = new ServerException(this.URLWithoutProtocol, ServerOperationName.Disconnect, ex, (DateTime.Now - start));
                if (throwOnException)
                {
                    throw wrappedException.Exception;
                }
            } 
        }

        /// <summary>
        /// Renames the item with the given ID.
        /// </summary>
        /// <param name="itemID">The item ID.</param>
        /// <param name="newName">The new name.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<bool> RenameItem(int itemID, string newName)
        {
            return Perform<bool>(ServerOperationName.Rename, itemID, newName);
        }

        /// <summary>
        /// Triggers the new SMS PIN Challenge mechanism for the given user
        /// </summary>
        /// <param name="dataroomId">The data room ID.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<bool> SMSRequest(int dataroomId)
        {
            return Perform<bool>(ServerOperationName.SMSRequest, dataroomId);
        }

        /// <summary>
        /// Gets the root items.
        /// </summary>
        /// <param name="dataroomId">The data room ID.</param>
        /// <returns></returns>
        public IServerRequestResult<bool> GetRootItems(int dataroomId)
        {
            return this.Perform<bool>(ServerOperationName.GetRootItems, dataroomId);
        }

        /// <summary>
        /// Sets the description of the item with the given ID.
        /// </summary>
        /// <param name="itemID">The item ID.</param>
        /// <param name="value">The description.</param>
        /// <returns>The result of the request.</returns>
        public IServerRequestResult<bool> SetItemDescription(int itemID, string value)
        {
            return Perform<bool>(ServerOperationName.SetItemDescription, itemID, value);
        }

        /// <summary>
        /// Sets the level of the authentication prompt.
        /// </summary>
        /// <param name="authenticationPrompt">Level of the authentication prompt.</param>
        public void SetPromptLevel(AuthenticationPrompt authenticationPrompt)
        {
            m_AuthenticationPrompt = authenticationPrompt;
        }

        /// <summary>
        /// Returns the effective AuthentificationPrompt of this Object 
        /// </summary>
        /// <returns>The effective AuthentificationPrompt</returns>
        AuthenticationPrompt GetAuthPrompt()
        {
            // Prompts are allowed only when both this server's level and the global setting are
            // Default; either one set to Hide suppresses them.
            if (m_AuthenticationPrompt == AuthenticationPrompt.Default && PromptLevel == AuthenticationPrompt.Default)
            {
                return AuthenticationPrompt.Default;
            }
            else
            {
                return AuthenticationPrompt.Hide;
            }
        }

        /// <summary>
        /// Sets the timeout (send receive timeout)
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        public void SetTimeout(TimeSpan timeout)
        {
            // These are library-wide static settings, so the timeout applies to all servers, not
            // only this one.
            SydaRel.Properties.Settings.Default.ReceiveTimeout = timeout;
            SydaRel.Properties.Settings.Default.SendTimeout = timeout;
        }

        /// <summary>
        /// Perform the upload of an item.
        /// </summary>
        /// <param name="uploadItemRequest">The upload item request.</param>
        /// <returns>A <see cref="IServerRequestResult{SydaRel.EvdavexServices.UploadItemResponse}"/> which contains the server response.</returns>
        public IServerRequestResult<UploadItemResponse> UploadItem(UploadItemRequest uploadItemRequest)
        {
            return Perform<SydaRel.EvdavexServices.UploadItemResponse>(ServerOperationName.Upload, uploadItemRequest);
        }

        /// <summary>
        /// Performs the specified request with given server prameter.
        /// </summary>
        /// <typeparam name="T">The type of the data (from the server).</typeparam>
        /// <param name="serverOperationName">name of the server operation</param>
        /// <param name="parameters">The parameter.</param>
        /// <returns>
        /// The result of the request.
        /// </returns>
        private IServerRequestResult<T> Perform<T>(ServerOperationName serverOperationName, params object[] parameters)
        {
            // Neither cache is used on this path, so every call reaches the server.
            return Perform<T, T>(serverOperationName, false, false, parameters);
        }

        /// <summary>
        /// Performs the specified request with given server parameters.
        /// Results of cacheable requests are stored in the cache using the key provided by the executed server operation.
        /// Cached queries are only used while the server is online.
        /// </summary>
        /// <typeparam name="T">The torsion of the class type of the response</typeparam>
        /// <typeparam name="TC">The torsion of the class type of the collection</typeparam>
        /// <param name="serverOperationName">name of the server operation</param>
        /// <param name="useCache">The bool switch for the cache usage</param>
        /// <param name="useCollectionCache">The bool switch for the collection cache usage</param>
        /// <param name="parameters">The parameters</param>
        /// <returns>Request result</returns>
        private IServerRequestResult<T> Perform<T, TC>(ServerOperationName serverOperationName, bool useCache, bool useCollectionCache, params object[] parameters)
        {
            T data = default(T);
            // The operation is resolved by the enum name, so each ServerOperationName value needs
            // a registration under exactly that string.
            IServerOperation operation = DependencyContainer.Instance.GetInstance<IServerOperation>(serverOperationName.ToString());

            if (useCache)
            {
                // Cached data is only read while the server is online; offline, the request goes
                // to the server, so it can fail or bring the server back online.
                if (IsOnline) // only if connected the cache has to be prove
                {
                    // Cache keys start with Hash, which comes from the connection URL, so cached
                    // results from different servers stay apart.
                    if (Cache.Get(operation.GetCacheKey(Hash, parameters), out data))
                    {
                        return new ServerRequestResult<T>(data);
                    }
                }
                // else if disconnected the cache can't be used
            }

            if (useCollectionCache)
            {
                if (IsOnline) // only if connected the cache has to be proven
                {
                    TC collection;
                    if (Cache.Get(operation.GetCollectionCacheKey(Hash, parameters), out collection))
                    {
                        // SearchCollectionCache can return null when the item is not in the cached
                        // collection; the request then falls through to the server.
                        data = (T)operation.SearchCollectionCache(collection, parameters);
                        if (data != null)
                        {
                            return new ServerRequestResult<T>(data);
                        }
                    }
                }
            }

            DateTime start = DateTime.Now;
            try
            {
                // Proxy settings are written before every request because the client library keeps
                // them in shared static settings that other servers may have changed.
                ApplyProxySettings();

                if (m_ServiceClient != null && m_ServiceClient.Connection != null)
                {
                    SydaRel.ServiceUserNamePasswordConnection usernamePasswordConnection = m_ServiceClient.Connection as SydaRel.ServiceUserNamePasswordConnection;
                    if (usernamePasswordConnection != null)
                    {
                        // A username/password connection whose password equals this marker is
                        // treated as a preconfigured server that has no real password yet; the
                        // request is stopped before it reaches the server and the user is sent to
                        // the connection form instead.
                        if (usernamePasswordConnection.Password == "BL#INPUT_PASSWORD#BL")
                        {
                            throw new DefaultServerWitoutPasswordException();
                        }
                    }
                }

                data = WithoutSynchronizationContext(() => (T)operation.PerformOperation(this.m_ServiceClient, parameters));

                this.Logger.Log(LoggingLevel.Info, "Server=\"{0}\" Action=\"{1}\" Duration=\"{2}\"", this.URLWithoutProtocol, serverOperationName, (DateTime.Now - start).Milliseconds);

                // Only the direct cache is filled from a server result; the collection cache is
                // never written here, so it holds only entries added elsewhere.
                if (useCache)
                {
                    Cache.Add(operation.GetCacheKey(Hash, parameters), data);
                }

                // A successful call resets OfflineRequests to zero through the IsOnline setter.
                IsOnline = true;
            }
            catch (EndpointNotFoundException ex1)
            {
                if (ex1.InnerException != null)
                {
                    var webEx = ex1.InnerException as WebException;
                    if (webEx != null && webEx.Status == WebExceptionStatus.ProtocolError)
                    {
                        var wReq = webEx.Response as HttpWebResponse;
                        if (wReq != null)
                        {
                            this.Logger.Log(LoggingLevel.Warning, string.Format("Action=\"" + serverOperationName + "\"" + " to server [ {0} ]  fails with StatusCode [ {1} ]", this.URLWithoutProtocol, wReq.StatusCode));

                            if (wReq.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                            {
                                // ProxyAuthenticationRequired, show form to retry with other credentials 
                                m_UseProxyCredentials = true;

                                bool ok = false;
                                // The loop body always runs once. It repeats only while no test
                                // request has succeeded and the user has not chosen to stop being
                                // asked, so a user who keeps entering wrong credentials is
                                // prompted again on every pass.
                                for (int retries = 1; retries == 1 || (!this.m_UserDecisionRememberCancelOfProxyCredentials && !ok); retries++)
                                {
                                    var proxyCredentialsForm = new GetCredentialsDialog(DesignTime.TranslationService, m_ProxyUserName, m_ProxyPassword);
                                    // The pass number is added to the title from the second pass
                                    // on, for example "[ 2 ]", so the user can see that earlier
                                    // credentials were rejected.
                                    proxyCredentialsForm.Title = FormExtensions.GetTitle("Dialog_Title_ProxyCredentials") + (retries > 1 ? " [ " + retries + " ]" : string.Empty);
                                    proxyCredentialsForm.Description = m_TranslationService.Translate("ProxyCredentialsInputDescriptions");
                                    DialogResult proxyCredentialsFormOk = proxyCredentialsForm.ShowDialog();
                                    switch (proxyCredentialsFormOk)
                                    {
                                        case DialogResult.OK:
                                            try
                                            {
                                                // Creates a WebRequest object.
                                                var wReqTest = WebRequest.Create(this.m_ServiceClient.Connection.Url);
                                                // Creates a new WebProxy object.
                                                wReqTest.Proxy = GetProxyCredentials(proxyCredentialsForm.Username, proxyCredentialsForm.Password);
                                                // Gets back a "OK" response, if all is ok.
                                                if (wReqTest.GetResponse() != null)
                                                {
                                                    ok = true;
                                                    m_ProxyUserName = proxyCredentialsForm.Username;
                                                    m_ProxyPassword = proxyCredentialsForm.Password;
                                                }
                                            }
                                            catch (Exception ex2)
                                            {
                                                this.Logger.Log(LoggingLevel.Warning, string.Format("Error: Ping-Request to server failed (maybe wrong proxy settings?), retries [ {0} ]: {1}", retries, ex2));
                                            }
                                            break;
                                        case DialogResult.Cancel:
                                            UserInteractionResult askRetryDecision = UserInteractionHelper.Instance.AskQuestionYesNo(null, "YES_NO_QUESTION_ProxyCredentialsCanceledByUser", "MsgBox_Title_Default", UserInteractionResult.Yes, true);
                                            if (askRetryDecision == UserInteractionResult.Yes)
                                            {
                                                this.m_UserDecisionRememberCancelOfProxyCredentials = true;
                                            }

                                            this.Logger.Log(LoggingLevel.Info, string.Format("Warning: Proxy credentials dialog canceled by user! Remember decision [ {0} ].", askRetryDecision));
                                            break;
                                    }
                                    // A remembered cancel ends the loop at once, even on the first
                                    // pass, and later requests that hit the same status skip
                                    // straight past the dialog loop because the flag stays set
                                    // until reset.
                                    if (this.m_UserDecisionRememberCancelOfProxyCredentials)
                                    {
                                        break;
                                    }
                                }

                                if(ok) 
                                { 
                                    this.Logger.Log(LoggingLevel.Info, string.Format("Retry Action=\"{0}\" with proxy credentials ...", serverOperationName));
                                    // The retry goes through the whole method again, so the new
                                    // credentials are applied by ApplyProxySettings. If the proxy
                                    // asks again, the loop can prompt again, unless the user has
                                    // remembered a cancel.
                                    var retryResult = Perform<T,TC>(serverOperationName, useCache, useCollectionCache, parameters);
                                    // The retry result is returned as it is; only the online state
                                    // is forced to true, even when the retried request itself
                                    // returned an error.
                                    IsOnline = true;
                                    return retryResult;    
                                }
                            }
                        }
                    }
                }
                // Every endpoint failure that did not end in a successful proxy retry counts as
                // offline, which also increments OfflineRequests.
                IsOnline = false;

                return new ServerRequestResult<T>(new ServerException(this.URLWithoutProtocol, serverOperationName , ex1, (DateTime.Now - start)));
            } 
            catch (DefaultServerWitoutPasswordException ex)
            {
                this.Logger.Log(LoggingLevel.Info, "Preconfigurated Server with Default-Password (Placeholder for Empty-String in SecureString)");
                if (this.GetAuthPrompt() == AuthenticationPrompt.Default)
                {
                    GetConnection();
                }

                return new ServerRequestResult<T>(new ServerException(this.URLWithoutProtocol, serverOperationName, ex, (DateTime.Now - start)));
            }
            catch (ProtocolException ex) 
            {
                 // A ProtocolException is wrapped as a depreciated URL error and does not change
                 // the online state.
                 this.Logger.Log(LoggingLevel.Warning, string.Format("ProtocolException - maybe a depreciated server-url [{0}]: {1}", URLWithoutProtocol, ex));
                return new ServerRequestResult<T>(new ServerException(this.URLWithoutProtocol, serverOperationName, new DepreciatedServerUrlException(ex), (DateTime.Now - start))); 
            }
            catch (Exception ex)
            {
                return new ServerRequestResult<T>(new ServerException(this.URLWithoutProtocol, serverOperationName, ex, (DateTime.Now - start)));
            }

            // Only the success path reaches this line; every catch block returns its own error
            // result.
            return new ServerRequestResult<T>(data);
        }

        /// <summary>
        /// Makes a service call without the calling thread's synchronization context: Mono's HttpWebRequest
        /// resumes a pending response on that context, so a call made on the UI thread would wait for itself.
        /// </summary>
        private static TResult WithoutSynchronizationContext<TResult>(Func<TResult> call)
        {
            var callerContext = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return call();
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(callerContext);
            }
        }

        /// <summary>
        /// Applies the proxy settings of connection-settings.
        /// </summary>
        private void ApplyProxySettings()
        {
            // set proxy settings for server connection:
            // connection is peformed by DataroomServiceFactory and IClientChannel; here we set config to avoid changing the factories code (for now)
            //      channel is DataroomServiceFactory.ServiceContract; created by factory.CreateChannel() (in ServiceUserNamePasswordConnection base class ServiceConnection.Connect)
            switch (DesignTime.SettingsService.ProxyMode)
            {
                case ProxyMode.None:
                    // Mode None clears any proxy object and turns off default resolution.
                    SydaRel.Properties.Settings.Default.Proxy = null;
                    SydaRel.Properties.Settings.Default.UseDefaultWebProxy = false;
                    break;
                case ProxyMode.Manual:

                    // Credentials are used only after a 407 response has turned on
                    // m_UseProxyCredentials; the flag is never reset in this class.
                    if (m_UseProxyCredentials)
                    {
                        System.Net.IWebProxy proxy = GetProxyCredentials(m_ProxyUserName, m_ProxyPassword);

                        SydaRel.Properties.Settings.Default.UseDefaultWebProxy = false;
                        // The cast gives null if GetWebProxy returns a different IWebProxy type,
                        // and the credentials set on it are lost in that case.
                        SydaRel.Properties.Settings.Default.Proxy = proxy as System.Net.WebProxy;
                    }
                    else
                    {
                        SydaRel.Properties.Settings.Default.Proxy = DesignTime.SettingsService.GetWebProxy() as System.Net.WebProxy;
                        // SydaRel installs Proxy only while UseDefaultWebProxy is false (ISettings.Apply), as in the default case below.
                        SydaRel.Properties.Settings.Default.UseDefaultWebProxy = (SydaRel.Properties.Settings.Default.Proxy == null);
                    }

                    break;
                case ProxyMode.System:
                default:
                    // set default proxy settings (will be set by .net framwork = IE proxy)                        
                    SydaRel.Properties.Settings.Default.Proxy = DesignTime.SettingsService.GetWebProxy() as System.Net.WebProxy;
                    // Default proxy resolution is used only when the settings service returns no
                    // WebProxy, including when it returns an IWebProxy that is not a WebProxy.
                    SydaRel.Properties.Settings.Default.UseDefaultWebProxy = (SydaRel.Properties.Settings.Default.Proxy == null);
                    break;
            }
        }

        /// <summary>
        /// Gets the proxy credentials.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <returns>IWebProxy instance.</returns>
        private System.Net.IWebProxy GetProxyCredentials(string username, SecureString password)
        {
            System.Net.IWebProxy proxy = DesignTime.SettingsService.GetWebProxy();

            NetworkCredential proxyCredentials = new NetworkCredential(username, password);
            // GetWebProxy must not return null here, or setting Credentials throws.
            proxy.Credentials = proxyCredentials;


            return proxy;
        }

        private ServiceConnection OnConnectionLost(EvdavexFaultCode faultCode)
        {
            switch (faultCode)
            {
                case EvdavexFaultCode.AccessDenied_InvalidSession:
                    // Only an expired session is resolved, and only when prompting is allowed; the
                    // form result becomes the new connection, or null on cancel.
                    if (this.GetAuthPrompt() == AuthenticationPrompt.Default)
                    {
                        return GetConnection();
                    }
                    else
                    {
                        return null;
                    }
            }
            return null;
        }

        private bool OnTermsAndConditionsIssue(int dataroomId)
        {
            if (this.GetAuthPrompt() == AuthenticationPrompt.Hide)
            {
                return false;
            }

            if (UserInteractionHelper.Instance.AskQuestionYesNo(null, "YES_NO_QUESTION_TandC_notAccepted_OpenBrowserToAcceptThem", "MsgBox_Title_Default", UserInteractionResult.Yes, true) == UserInteractionResult.Yes)
            {
                var p = new Process();
                // URL is expected to end with a slash, since the relative page path is appended
                // directly.
                string url = this.URL + "newdr/drcontent.aspx?intDataroomID=" + dataroomId;
                p.StartInfo = new ProcessStartInfo(url);
                p.Start();
                // True tells the caller to retry, although the browser has only been opened and
                // nothing confirms that the terms were accepted.
                return true; // we changed the terms and conditions (hopefully we accepted the new ones) So retry
            }

            return false;
        }

        /// <summary>
        /// Called when the server told us a Saml-Token.
        /// </summary>
        /// <returns></returns>
        private string OnResolveSamlToken()
        {
            // Wait for Token
            this.m_Token = null;
            
            if (this.GetAuthPrompt() == AuthenticationPrompt.Hide) 
            {
                return null;
            }

            var tokenDialogThread = new System.Threading.Thread(this.OpenTokenDialog);
            // The dialog runs on its own single-threaded apartment thread, which Windows Forms
            // dialogs require, and Join blocks the caller until it closes.
            tokenDialogThread.SetApartmentState(System.Threading.ApartmentState.STA);
            tokenDialogThread.Start();
            tokenDialogThread.Join();

            // The log only says whether a token came back; the token value itself is never
            // written.
            Logger.Log(LoggingLevel.Info, "Server.OnResolveSamlToken(): Got token: " + (string.IsNullOrEmpty(this.m_Token) ? "<none>" : "<hidden>"));

            return this.m_Token;
        }

        /// <summary>
        /// Registers the resolvers to the ServiceClient.
        /// </summary>
        private void RegisterResolvers()
        {
            SydaRel.ServiceTokenConnection token = this.m_ServiceClient.Connection as SydaRel.ServiceTokenConnection;
            if (token != null)
            {
                // A token resolver is hooked only for token connections; other connection types
                // use the error handler callbacks alone.
                token.OnResolveToken = OnResolveSamlToken;
            }

            this.m_ServiceClient.ErrorHandler.ResolveDataroomAuthentication = OnDataroomAuthentication;
            this.m_ServiceClient.ErrorHandler.ResolveConnection = OnConnectionLost;
            this.m_ServiceClient.ErrorHandler.ResolveTermsAndConditions = OnTermsAndConditionsIssue;
        }
    }

}
