namespace SydaRel.EvdavexServices {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    public partial class DataroomServiceClient : ClientBase<IDataroomService>, IDataroomService {
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataroomServiceClient() : base() {
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataroomServiceClient(string endpointConfigurationName) : base(endpointConfigurationName) {
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataroomServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataroomServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataroomServiceClient(Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BLItem GetItem(int iItemID, System.Nullable<int> iVersion) {
            return base.Channel.GetItem(iItemID, iVersion);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BLItem> GetItemAsync(int iItemID, System.Nullable<int> iVersion) {
            return base.Channel.GetItemAsync(iItemID, iVersion);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataroomCollection GetDatarooms(DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetDatarooms(eDetails, aProperties, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DataroomCollection> GetDataroomsAsync(DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetDataroomsAsync(eDetails, aProperties, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DataroomCollection GetDataroomsByDRC(int iDRCID, DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetDataroomsByDRC(iDRCID, eDetails, aProperties, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DataroomCollection> GetDataroomsByDRCAsync(int iDRCID, DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetDataroomsByDRCAsync(iDRCID, eDetails, aProperties, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TreeItemCollection GetTree(int iDataroomID, int iDepth, ItemType[] aObjectType, ItemFields eDetails, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetTree(iDataroomID, iDepth, aObjectType, eDetails, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<TreeItemCollection> GetTreeAsync(int iDataroomID, int iDepth, ItemType[] aObjectType, ItemFields eDetails, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetTreeAsync(iDataroomID, iDepth, aObjectType, eDetails, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TreeItemCollection GetSubtree(int iItemID, int iDepth, ItemType[] aItemType, ItemFields eDetails, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetSubtree(iItemID, iDepth, aItemType, eDetails, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<TreeItemCollection> GetSubtreeAsync(int iItemID, int iDepth, ItemType[] aItemType, ItemFields eDetails, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetSubtreeAsync(iItemID, iDepth, aItemType, eDetails, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public string GetURLForSentItem(int iItemID, SendParameters oParams) {
            return base.Channel.GetURLForSentItem(iItemID, oParams);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> GetURLForSentItemAsync(int iItemID, SendParameters oParams) {
            return base.Channel.GetURLForSentItemAsync(iItemID, oParams);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public ItemIDAndBrainmarkStyle[] GetMultipleBrainmarkStyles(int[] aItemIDs) {
            return base.Channel.GetMultipleBrainmarkStyles(aItemIDs);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<ItemIDAndBrainmarkStyle[]> GetMultipleBrainmarkStylesAsync(int[] aItemIDs) {
            return base.Channel.GetMultipleBrainmarkStylesAsync(aItemIDs);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public EmailAndSendStatus[] SendItems(int[] aItemIDs, SendParameters oSendParams) {
            return base.Channel.SendItems(aItemIDs, oSendParams);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<EmailAndSendStatus[]> SendItemsAsync(int[] aItemIDs, SendParameters oSendParams) {
            return base.Channel.SendItemsAsync(aItemIDs, oSendParams);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public EmailAndSendStatus[] SendItem(int iItemID, SendParameters oSendParams, System.Nullable<int> iVersion) {
            return base.Channel.SendItem(iItemID, oSendParams, iVersion);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<EmailAndSendStatus[]> SendItemAsync(int iItemID, SendParameters oSendParams, System.Nullable<int> iVersion) {
            return base.Channel.SendItemAsync(iItemID, oSendParams, iVersion);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TreeItemCollection GetItems(int iParentItemID, ItemType[] aItemTypeArray, ItemFields eFields, int iStartRowIndex, int iMaxRowCount, ItemOrder eSortExpression, SortDirection eSortDirection) {
            return base.Channel.GetItems(iParentItemID, aItemTypeArray, eFields, iStartRowIndex, iMaxRowCount, eSortExpression, eSortDirection);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<TreeItemCollection> GetItemsAsync(int iParentItemID, ItemType[] aItemTypeArray, ItemFields eFields, int iStartRowIndex, int iMaxRowCount, ItemOrder eSortExpression, SortDirection eSortDirection) {
            return base.Channel.GetItemsAsync(iParentItemID, aItemTypeArray, eFields, iStartRowIndex, iMaxRowCount, eSortExpression, eSortDirection);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TreeItem GetItemByName(int iFolderID, string sFileName) {
            return base.Channel.GetItemByName(iFolderID, sFileName);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<TreeItem> GetItemByNameAsync(int iFolderID, string sFileName) {
            return base.Channel.GetItemByNameAsync(iFolderID, sFileName);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TreeItemCollection GetRootItems(int iDataroomID, ItemFields eFields) {
            return base.Channel.GetRootItems(iDataroomID, eFields);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<TreeItemCollection> GetRootItemsAsync(int iDataroomID, ItemFields eFields) {
            return base.Channel.GetRootItemsAsync(iDataroomID, eFields);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Dataroom GetDataroomByName(string sName, int iDRCID, DataroomFields eFields, string[] aProperties) {
            return base.Channel.GetDataroomByName(sName, iDRCID, eFields, aProperties);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Dataroom> GetDataroomByNameAsync(string sName, int iDRCID, DataroomFields eFields, string[] aProperties) {
            return base.Channel.GetDataroomByNameAsync(sName, iDRCID, eFields, aProperties);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Dataroom GetDataroom(int ID, DataroomFields eFields, string[] aProperties) {
            return base.Channel.GetDataroom(ID, eFields, aProperties);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Dataroom> GetDataroomAsync(int ID, DataroomFields eFields, string[] aProperties) {
            return base.Channel.GetDataroomAsync(ID, eFields, aProperties);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public ItemIDAndItemCollection GetItemsByID(ItemIDAndVersion[] aServiceItemKeyVersions, ItemFields eFields, int iPageIndex, int iPageSize) {
            return base.Channel.GetItemsByID(aServiceItemKeyVersions, eFields, iPageIndex, iPageSize);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<ItemIDAndItemCollection> GetItemsByIDAsync(ItemIDAndVersion[] aServiceItemKeyVersions, ItemFields eFields, int iPageIndex, int iPageSize) {
            return base.Channel.GetItemsByIDAsync(aServiceItemKeyVersions, eFields, iPageIndex, iPageSize);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TreeItem GetItemByPath(string sPath, System.Nullable<int> iVersion) {
            return base.Channel.GetItemByPath(sPath, iVersion);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<TreeItem> GetItemByPathAsync(string sPath, System.Nullable<int> iVersion) {
            return base.Channel.GetItemByPathAsync(sPath, iVersion);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TreeItem GetItemByRelativePath(int iDataroomID, string sPath, System.Nullable<int> iVersion) {
            return base.Channel.GetItemByRelativePath(iDataroomID, sPath, iVersion);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<TreeItem> GetItemByRelativePathAsync(int iDataroomID, string sPath, System.Nullable<int> iVersion) {
            return base.Channel.GetItemByRelativePathAsync(iDataroomID, sPath, iVersion);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BLItemCollection GetWatchlistItems(int iDataroomID, ItemFields eFields, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetWatchlistItems(iDataroomID, eFields, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BLItemCollection> GetWatchlistItemsAsync(int iDataroomID, ItemFields eFields, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetWatchlistItemsAsync(iDataroomID, eFields, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BLItemCollection GetDeletedItems(int iDataroomID, int iDepth, System.DateTime dtStartDate, System.DateTime dtEndDate, ItemType[] aItemType, ItemFields eDetails, int iStartRowIndex, int iMaxRowCount) {
            return base.Channel.GetDeletedItems(iDataroomID, iDepth, dtStartDate, dtEndDate, aItemType, eDetails, iStartRowIndex, iMaxRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BLItemCollection> GetDeletedItemsAsync(int iDataroomID, int iDepth, System.DateTime dtStartDate, System.DateTime dtEndDate, ItemType[] aItemType, ItemFields eDetails, int iStartRowIndex, int iMaxRowCount) {
            return base.Channel.GetDeletedItemsAsync(iDataroomID, iDepth, dtStartDate, dtEndDate, aItemType, eDetails, iStartRowIndex, iMaxRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void DeleteItem(int iItemID, System.Nullable<System.DateTime> dtTimestamp) {
            base.Channel.DeleteItem(iItemID, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteItemAsync(int iItemID, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.DeleteItemAsync(iItemID, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void DestroyItem(int iItemID) {
            base.Channel.DestroyItem(iItemID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DestroyItemAsync(int iItemID) {
            return base.Channel.DestroyItemAsync(iItemID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BLItem RestoreDeletedItem(int iItemID, System.Nullable<int> iTargetFolderID, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.RestoreDeletedItem(iItemID, iTargetFolderID, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BLItem> RestoreDeletedItemAsync(int iItemID, System.Nullable<int> iTargetFolderID, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.RestoreDeletedItemAsync(iItemID, iTargetFolderID, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void MoveItem(int iItemID, int iFolderID, System.Nullable<System.DateTime> dtTimestamp) {
            base.Channel.MoveItem(iItemID, iFolderID, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task MoveItemAsync(int iItemID, int iFolderID, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.MoveItemAsync(iItemID, iFolderID, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public PublishRuleCollection GetPublishRules(int iDocumentID) {
            return base.Channel.GetPublishRules(iDocumentID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<PublishRuleCollection> GetPublishRulesAsync(int iDocumentID) {
            return base.Channel.GetPublishRulesAsync(iDocumentID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void PublishDocument(int iDocumentID, int iTargetFolderID, int iPublishRuleID, string sFreezeDescription) {
            base.Channel.PublishDocument(iDocumentID, iTargetFolderID, iPublishRuleID, sFreezeDescription);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task PublishDocumentAsync(int iDocumentID, int iTargetFolderID, int iPublishRuleID, string sFreezeDescription) {
            return base.Channel.PublishDocumentAsync(iDocumentID, iTargetFolderID, iPublishRuleID, sFreezeDescription);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void CopyItem(int iItemID, int iFolderID) {
            base.Channel.CopyItem(iItemID, iFolderID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task CopyItemAsync(int iItemID, int iFolderID) {
            return base.Channel.CopyItemAsync(iItemID, iFolderID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void RenameItem(int iItemID, string sNewName) {
            base.Channel.RenameItem(iItemID, sNewName);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task RenameItemAsync(int iItemID, string sNewName) {
            return base.Channel.RenameItemAsync(iItemID, sNewName);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void AddToWatchlist(int iItemID) {
            base.Channel.AddToWatchlist(iItemID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task AddToWatchlistAsync(int iItemID) {
            return base.Channel.AddToWatchlistAsync(iItemID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void RemoveFormWatchlist(int iItemID) {
            base.Channel.RemoveFormWatchlist(iItemID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task RemoveFormWatchlistAsync(int iItemID) {
            return base.Channel.RemoveFormWatchlistAsync(iItemID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BLItem SetOwner(int iItemID, int iUserID) {
            return base.Channel.SetOwner(iItemID, iUserID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BLItem> SetOwnerAsync(int iItemID, int iUserID) {
            return base.Channel.SetOwnerAsync(iItemID, iUserID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void SetSecurityCategory(int iItemID, int iSecurityCategoryID) {
            base.Channel.SetSecurityCategory(iItemID, iSecurityCategoryID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetSecurityCategoryAsync(int iItemID, int iSecurityCategoryID) {
            return base.Channel.SetSecurityCategoryAsync(iItemID, iSecurityCategoryID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BLItemCollection GetSecurityCategories(int iDataroomID) {
            return base.Channel.GetSecurityCategories(iDataroomID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BLItemCollection> GetSecurityCategoriesAsync(int iDataroomID) {
            return base.Channel.GetSecurityCategoriesAsync(iDataroomID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void SetPermissionsForUser(int iItemID, System.Nullable<int> iUserID, PermissionBits ePermissionBits, bool bRecursive) {
            base.Channel.SetPermissionsForUser(iItemID, iUserID, ePermissionBits, bRecursive);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetPermissionsForUserAsync(int iItemID, System.Nullable<int> iUserID, PermissionBits ePermissionBits, bool bRecursive) {
            return base.Channel.SetPermissionsForUserAsync(iItemID, iUserID, ePermissionBits, bRecursive);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void SetPermissionsForGroup(int iItemID, int iGroupID, PermissionBits ePermissions, bool bRecursive) {
            base.Channel.SetPermissionsForGroup(iItemID, iGroupID, ePermissions, bRecursive);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetPermissionsForGroupAsync(int iItemID, int iGroupID, PermissionBits ePermissions, bool bRecursive) {
            return base.Channel.SetPermissionsForGroupAsync(iItemID, iGroupID, ePermissions, bRecursive);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BLItem CreateNewItemVersion(int iItemID, string sDescription, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.CreateNewItemVersion(iItemID, sDescription, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BLItem> CreateNewItemVersionAsync(int iItemID, string sDescription, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.CreateNewItemVersionAsync(iItemID, sDescription, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BLItem FreezeItem(int iItemID, VersionStatus oDocumentStatus, string sDescription, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.FreezeItem(iItemID, oDocumentStatus, sDescription, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BLItem> FreezeItemAsync(int iItemID, VersionStatus oDocumentStatus, string sDescription, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.FreezeItemAsync(iItemID, oDocumentStatus, sDescription, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public UserCollection GetUsers(int iDataroomID, UserFields eDetails, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetUsers(iDataroomID, eDetails, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<UserCollection> GetUsersAsync(int iDataroomID, UserFields eDetails, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetUsersAsync(iDataroomID, eDetails, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public User GetUser(int iUserID, int iDataroomID) {
            return base.Channel.GetUser(iUserID, iDataroomID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<User> GetUserAsync(int iUserID, int iDataroomID) {
            return base.Channel.GetUserAsync(iUserID, iDataroomID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public User GetUserByEmail(string sEmailAddress, int iDataroomID) {
            return base.Channel.GetUserByEmail(sEmailAddress, iDataroomID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<User> GetUserByEmailAsync(string sEmailAddress, int iDataroomID) {
            return base.Channel.GetUserByEmailAsync(sEmailAddress, iDataroomID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Valueboolean CheckFileNameExists(int iFolderID, string sFileName) {
            return base.Channel.CheckFileNameExists(iFolderID, sFileName);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Valueboolean> CheckFileNameExistsAsync(int iFolderID, string sFileName) {
            return base.Channel.CheckFileNameExistsAsync(iFolderID, sFileName);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Folder CreateFolder(int iParentFolderID, string sName, string sDescription) {
            return base.Channel.CreateFolder(iParentFolderID, sName, sDescription);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Folder> CreateFolderAsync(int iParentFolderID, string sName, string sDescription) {
            return base.Channel.CreateFolderAsync(iParentFolderID, sName, sDescription);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BLItemCollection GetItemVersions(int iItemID, ItemFields eFields) {
            return base.Channel.GetItemVersions(iItemID, eFields);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BLItemCollection> GetItemVersionsAsync(int iItemID, ItemFields eFields) {
            return base.Channel.GetItemVersionsAsync(iItemID, eFields);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Document CheckOutDocument(int iDocumentID, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.CheckOutDocument(iDocumentID, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Document> CheckOutDocumentAsync(int iDocumentID, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.CheckOutDocumentAsync(iDocumentID, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Document CheckInDocument(int iItemID, string sDescription, bool oBCreateNewVersion, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.CheckInDocument(iItemID, sDescription, oBCreateNewVersion, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Document> CheckInDocumentAsync(int iItemID, string sDescription, bool oBCreateNewVersion, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.CheckInDocumentAsync(iItemID, sDescription, oBCreateNewVersion, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Document CancelDocumentCheckOut(int iDocumentID, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.CancelDocumentCheckOut(iDocumentID, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Document> CancelDocumentCheckOutAsync(int iDocumentID, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.CancelDocumentCheckOutAsync(iDocumentID, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public DocCollection CreateDocumentCollection(int iParentFolderID, string sName, ItemIDAndChapter[] aItemChapters) {
            return base.Channel.CreateDocumentCollection(iParentFolderID, sName, aItemChapters);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DocCollection> CreateDocumentCollectionAsync(int iParentFolderID, string sName, ItemIDAndChapter[] aItemChapters) {
            return base.Channel.CreateDocumentCollectionAsync(iParentFolderID, sName, aItemChapters);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Link CreateLinkToItem(int iParentFolderID, string oName, int iItemID, int iVersion) {
            return base.Channel.CreateLinkToItem(iParentFolderID, oName, iItemID, iVersion);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Link> CreateLinkToItemAsync(int iParentFolderID, string oName, int iItemID, int iVersion) {
            return base.Channel.CreateLinkToItemAsync(iParentFolderID, oName, iItemID, iVersion);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Link CreateLinkToExternalURL(int iParentFolderID, string sName, string sURL) {
            return base.Channel.CreateLinkToExternalURL(iParentFolderID, sName, sURL);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Link> CreateLinkToExternalURLAsync(int iParentFolderID, string sName, string sURL) {
            return base.Channel.CreateLinkToExternalURLAsync(iParentFolderID, sName, sURL);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public PermissionBits GetPermissionsForUser(int iItemID, System.Nullable<int> iUserID) {
            return base.Channel.GetPermissionsForUser(iItemID, iUserID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<PermissionBits> GetPermissionsForUserAsync(int iItemID, System.Nullable<int> iUserID) {
            return base.Channel.GetPermissionsForUserAsync(iItemID, iUserID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Valueboolean HasPermissionsForUser(int iItemID, PermissionBits ePermissionBits, bool bAny, System.Nullable<int> iUserID) {
            return base.Channel.HasPermissionsForUser(iItemID, ePermissionBits, bAny, iUserID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Valueboolean> HasPermissionsForUserAsync(int iItemID, PermissionBits ePermissionBits, bool bAny, System.Nullable<int> iUserID) {
            return base.Channel.HasPermissionsForUserAsync(iItemID, ePermissionBits, bAny, iUserID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Valueboolean HasPermissionsForGroup(int iItemID, PermissionBits ePermissionBits, bool bAny, int iGroupID) {
            return base.Channel.HasPermissionsForGroup(iItemID, ePermissionBits, bAny, iGroupID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Valueboolean> HasPermissionsForGroupAsync(int iItemID, PermissionBits ePermissionBits, bool bAny, int iGroupID) {
            return base.Channel.HasPermissionsForGroupAsync(iItemID, ePermissionBits, bAny, iGroupID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public BLItem SetItemProperties(int iItemID, PropertyAndValue[] aProperties, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.SetItemProperties(iItemID, aProperties, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BLItem> SetItemPropertiesAsync(int iItemID, PropertyAndValue[] aProperties, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.SetItemPropertiesAsync(iItemID, aProperties, dtTimestamp);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public EmailAndSendStatus[] CanSendItem(int iItemID, SendParameters oSendParams) {
            return base.Channel.CanSendItem(iItemID, oSendParams);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<EmailAndSendStatus[]> CanSendItemAsync(int iItemID, SendParameters oSendParams) {
            return base.Channel.CanSendItemAsync(iItemID, oSendParams);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public SendOptions GetSendOptionsMultipleFiles(int[] aItemIDs) {
            return base.Channel.GetSendOptionsMultipleFiles(aItemIDs);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SendOptions> GetSendOptionsMultipleFilesAsync(int[] aItemIDs) {
            return base.Channel.GetSendOptionsMultipleFilesAsync(aItemIDs);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public SendOptions GetSendOptions(int iItemID, int iVersion) {
            return base.Channel.GetSendOptions(iItemID, iVersion);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SendOptions> GetSendOptionsAsync(int iItemID, int iVersion) {
            return base.Channel.GetSendOptionsAsync(iItemID, iVersion);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public ServicePropertyCollection GetDataroomProperties(int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetDataroomProperties(iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<ServicePropertyCollection> GetDataroomPropertiesAsync(int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetDataroomPropertiesAsync(iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public ServicePropertyCollection GetItemProperties(int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetItemProperties(iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<ServicePropertyCollection> GetItemPropertiesAsync(int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetItemPropertiesAsync(iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TermsAndConditions GetTermsAndConditions(int iDataroomID, bool bHtmlContent) {
            return base.Channel.GetTermsAndConditions(iDataroomID, bHtmlContent);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<TermsAndConditions> GetTermsAndConditionsAsync(int iDataroomID, bool bHtmlContent) {
            return base.Channel.GetTermsAndConditionsAsync(iDataroomID, bHtmlContent);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void AcceptTermsAndConditions(int iDataroomID, string sToken) {
            base.Channel.AcceptTermsAndConditions(iDataroomID, sToken);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task AcceptTermsAndConditionsAsync(int iDataroomID, string sToken) {
            return base.Channel.AcceptTermsAndConditionsAsync(iDataroomID, sToken);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public UserCollection GetSendRecipients(int iItemID, SendOptions oSendOptions, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetSendRecipients(iItemID, oSendOptions, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<UserCollection> GetSendRecipientsAsync(int iItemID, SendOptions oSendOptions, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetSendRecipientsAsync(iItemID, oSendOptions, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void SetDRAttribute(int iItemID, string sAttributeName, string sAttributeValue) {
            base.Channel.SetDRAttribute(iItemID, sAttributeName, sAttributeValue);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetDRAttributeAsync(int iItemID, string sAttributeName, string sAttributeValue) {
            return base.Channel.SetDRAttributeAsync(iItemID, sAttributeName, sAttributeValue);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void UnsetDRAttribute(int iItemID, string sAttributeName, string sAttributeValue) {
            base.Channel.UnsetDRAttribute(iItemID, sAttributeName, sAttributeValue);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task UnsetDRAttributeAsync(int iItemID, string sAttributeName, string sAttributeValue) {
            return base.Channel.UnsetDRAttributeAsync(iItemID, sAttributeName, sAttributeValue);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public KeyValuePairOfstringstringCollection GetAttributes(int iItemID) {
            return base.Channel.GetAttributes(iItemID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<KeyValuePairOfstringstringCollection> GetAttributesAsync(int iItemID) {
            return base.Channel.GetAttributesAsync(iItemID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TreeItemCollection GetModifiedTree(int iDataroomID, int iDepth, ItemType[] aItemType, ItemFields eDetails, System.DateTime dtStart, System.DateTime dtEnd, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetModifiedTree(iDataroomID, iDepth, aItemType, eDetails, dtStart, dtEnd, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<TreeItemCollection> GetModifiedTreeAsync(int iDataroomID, int iDepth, ItemType[] aItemType, ItemFields eDetails, System.DateTime dtStart, System.DateTime dtEnd, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetModifiedTreeAsync(iDataroomID, iDepth, aItemType, eDetails, dtStart, dtEnd, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TreeItemCollection GetModifiedSubTree(int iItemID, int iDepth, ItemType[] aItemType, ItemFields eDetails, System.DateTime dtStart, System.DateTime dtEnd, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetModifiedSubTree(iItemID, iDepth, aItemType, eDetails, dtStart, dtEnd, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<TreeItemCollection> GetModifiedSubTreeAsync(int iItemID, int iDepth, ItemType[] aItemType, ItemFields eDetails, System.DateTime dtStart, System.DateTime dtEnd, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetModifiedSubTreeAsync(iItemID, iDepth, aItemType, eDetails, dtStart, dtEnd, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TreeItemCollection GetModifiedTreeWithTrashcan(int iDataroomID, int iDepth, ItemType[] aItemType, ItemFields eDetails, System.DateTime dtStart, System.DateTime dtEnd, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetModifiedTreeWithTrashcan(iDataroomID, iDepth, aItemType, eDetails, dtStart, dtEnd, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<TreeItemCollection> GetModifiedTreeWithTrashcanAsync(int iDataroomID, int iDepth, ItemType[] aItemType, ItemFields eDetails, System.DateTime dtStart, System.DateTime dtEnd, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetModifiedTreeWithTrashcanAsync(iDataroomID, iDepth, aItemType, eDetails, dtStart, dtEnd, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TreeItemCollection GetAncestors(int iItemID, ItemFields fields, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetAncestors(iItemID, fields, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<TreeItemCollection> GetAncestorsAsync(int iItemID, ItemFields fields, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetAncestorsAsync(iItemID, fields, iStartRowIndex, iMaximumRowCount);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public int[] GetNotificationEnabledItemIds(int[] ItemIds) {
            return base.Channel.GetNotificationEnabledItemIds(ItemIds);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<int[]> GetNotificationEnabledItemIdsAsync(int[] ItemIds) {
            return base.Channel.GetNotificationEnabledItemIdsAsync(ItemIds);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public string[] GetWebDAVUrl(int iItemID, System.Nullable<int> iUserID) {
            return base.Channel.GetWebDAVUrl(iItemID, iUserID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string[]> GetWebDAVUrlAsync(int iItemID, System.Nullable<int> iUserID) {
            return base.Channel.GetWebDAVUrlAsync(iItemID, iUserID);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public string Sync(int iDataroomID, System.Nullable<System.DateTime> dtmLastSync) {
            return base.Channel.Sync(iDataroomID, dtmLastSync);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> SyncAsync(int iDataroomID, System.Nullable<System.DateTime> dtmLastSync) {
            return base.Channel.SyncAsync(iDataroomID, dtmLastSync);
        }
    }
}
