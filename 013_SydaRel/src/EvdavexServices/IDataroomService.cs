namespace SydaRel.EvdavexServices {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SydaRel.EvdavexServices.IDataroomService")]
    public interface IDataroomService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItem", ReplyAction="http://tempuri.org/IDataroomService/GetItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.BLItem GetItem(int iItemID, System.Nullable<int> iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItem", ReplyAction="http://tempuri.org/IDataroomService/GetItemResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.BLItem> GetItemAsync(int iItemID, System.Nullable<int> iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetDatarooms", ReplyAction="http://tempuri.org/IDataroomService/GetDataroomsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetDataroomsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.DataroomCollection GetDatarooms(SydaRel.EvdavexServices.DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetDatarooms", ReplyAction="http://tempuri.org/IDataroomService/GetDataroomsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.DataroomCollection> GetDataroomsAsync(SydaRel.EvdavexServices.DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetDataroomsByDRC", ReplyAction="http://tempuri.org/IDataroomService/GetDataroomsByDRCResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetDataroomsByDRCEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.DataroomCollection GetDataroomsByDRC(int iDRCID, SydaRel.EvdavexServices.DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetDataroomsByDRC", ReplyAction="http://tempuri.org/IDataroomService/GetDataroomsByDRCResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.DataroomCollection> GetDataroomsByDRCAsync(int iDRCID, SydaRel.EvdavexServices.DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetTree", ReplyAction="http://tempuri.org/IDataroomService/GetTreeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetTreeEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.TreeItemCollection GetTree(int iDataroomID, int iDepth, SydaRel.EvdavexServices.ItemType[] aObjectType, SydaRel.EvdavexServices.ItemFields eDetails, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetTree", ReplyAction="http://tempuri.org/IDataroomService/GetTreeResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.TreeItemCollection> GetTreeAsync(int iDataroomID, int iDepth, SydaRel.EvdavexServices.ItemType[] aObjectType, SydaRel.EvdavexServices.ItemFields eDetails, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetSubtree", ReplyAction="http://tempuri.org/IDataroomService/GetSubtreeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetSubtreeEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.TreeItemCollection GetSubtree(int iItemID, int iDepth, SydaRel.EvdavexServices.ItemType[] aItemType, SydaRel.EvdavexServices.ItemFields eDetails, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetSubtree", ReplyAction="http://tempuri.org/IDataroomService/GetSubtreeResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.TreeItemCollection> GetSubtreeAsync(int iItemID, int iDepth, SydaRel.EvdavexServices.ItemType[] aItemType, SydaRel.EvdavexServices.ItemFields eDetails, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetURLForSentItem", ReplyAction="http://tempuri.org/IDataroomService/GetURLForSentItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetURLForSentItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        string GetURLForSentItem(int iItemID, SydaRel.EvdavexServices.SendParameters oParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetURLForSentItem", ReplyAction="http://tempuri.org/IDataroomService/GetURLForSentItemResponse")]
        System.Threading.Tasks.Task<string> GetURLForSentItemAsync(int iItemID, SydaRel.EvdavexServices.SendParameters oParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetMultipleBrainmarkStyles", ReplyAction="http://tempuri.org/IDataroomService/GetMultipleBrainmarkStylesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetMultipleBrainmarkStylesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ItemIDAndBrainmarkStyle[] GetMultipleBrainmarkStyles(int[] aItemIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetMultipleBrainmarkStyles", ReplyAction="http://tempuri.org/IDataroomService/GetMultipleBrainmarkStylesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ItemIDAndBrainmarkStyle[]> GetMultipleBrainmarkStylesAsync(int[] aItemIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SendItems", ReplyAction="http://tempuri.org/IDataroomService/SendItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/SendItemsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.EmailAndSendStatus[] SendItems(int[] aItemIDs, SydaRel.EvdavexServices.SendParameters oSendParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SendItems", ReplyAction="http://tempuri.org/IDataroomService/SendItemsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.EmailAndSendStatus[]> SendItemsAsync(int[] aItemIDs, SydaRel.EvdavexServices.SendParameters oSendParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SendItem", ReplyAction="http://tempuri.org/IDataroomService/SendItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/SendItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.EmailAndSendStatus[] SendItem(int iItemID, SydaRel.EvdavexServices.SendParameters oSendParams, System.Nullable<int> iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SendItem", ReplyAction="http://tempuri.org/IDataroomService/SendItemResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.EmailAndSendStatus[]> SendItemAsync(int iItemID, SydaRel.EvdavexServices.SendParameters oSendParams, System.Nullable<int> iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItems", ReplyAction="http://tempuri.org/IDataroomService/GetItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetItemsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.TreeItemCollection GetItems(int iParentItemID, SydaRel.EvdavexServices.ItemType[] aItemTypeArray, SydaRel.EvdavexServices.ItemFields eFields, int iStartRowIndex, int iMaxRowCount, SydaRel.EvdavexServices.ItemOrder eSortExpression, SydaRel.EvdavexServices.SortDirection eSortDirection);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItems", ReplyAction="http://tempuri.org/IDataroomService/GetItemsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.TreeItemCollection> GetItemsAsync(int iParentItemID, SydaRel.EvdavexServices.ItemType[] aItemTypeArray, SydaRel.EvdavexServices.ItemFields eFields, int iStartRowIndex, int iMaxRowCount, SydaRel.EvdavexServices.ItemOrder eSortExpression, SydaRel.EvdavexServices.SortDirection eSortDirection);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItemByName", ReplyAction="http://tempuri.org/IDataroomService/GetItemByNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetItemByNameEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.TreeItem GetItemByName(int iFolderID, string sFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItemByName", ReplyAction="http://tempuri.org/IDataroomService/GetItemByNameResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.TreeItem> GetItemByNameAsync(int iFolderID, string sFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetRootItems", ReplyAction="http://tempuri.org/IDataroomService/GetRootItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetRootItemsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.TreeItemCollection GetRootItems(int iDataroomID, SydaRel.EvdavexServices.ItemFields eFields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetRootItems", ReplyAction="http://tempuri.org/IDataroomService/GetRootItemsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.TreeItemCollection> GetRootItemsAsync(int iDataroomID, SydaRel.EvdavexServices.ItemFields eFields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetDataroomByName", ReplyAction="http://tempuri.org/IDataroomService/GetDataroomByNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetDataroomByNameEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Dataroom GetDataroomByName(string sName, int iDRCID, SydaRel.EvdavexServices.DataroomFields eFields, string[] aProperties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetDataroomByName", ReplyAction="http://tempuri.org/IDataroomService/GetDataroomByNameResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Dataroom> GetDataroomByNameAsync(string sName, int iDRCID, SydaRel.EvdavexServices.DataroomFields eFields, string[] aProperties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetDataroom", ReplyAction="http://tempuri.org/IDataroomService/GetDataroomResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetDataroomEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Dataroom GetDataroom(int ID, SydaRel.EvdavexServices.DataroomFields eFields, string[] aProperties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetDataroom", ReplyAction="http://tempuri.org/IDataroomService/GetDataroomResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Dataroom> GetDataroomAsync(int ID, SydaRel.EvdavexServices.DataroomFields eFields, string[] aProperties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItemsByID", ReplyAction="http://tempuri.org/IDataroomService/GetItemsByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetItemsByIDEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ItemIDAndItemCollection GetItemsByID(SydaRel.EvdavexServices.ItemIDAndVersion[] aServiceItemKeyVersions, SydaRel.EvdavexServices.ItemFields eFields, int iPageIndex, int iPageSize);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItemsByID", ReplyAction="http://tempuri.org/IDataroomService/GetItemsByIDResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ItemIDAndItemCollection> GetItemsByIDAsync(SydaRel.EvdavexServices.ItemIDAndVersion[] aServiceItemKeyVersions, SydaRel.EvdavexServices.ItemFields eFields, int iPageIndex, int iPageSize);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItemByPath", ReplyAction="http://tempuri.org/IDataroomService/GetItemByPathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetItemByPathEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.TreeItem GetItemByPath(string sPath, System.Nullable<int> iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItemByPath", ReplyAction="http://tempuri.org/IDataroomService/GetItemByPathResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.TreeItem> GetItemByPathAsync(string sPath, System.Nullable<int> iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItemByRelativePath", ReplyAction="http://tempuri.org/IDataroomService/GetItemByRelativePathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetItemByRelativePathEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.TreeItem GetItemByRelativePath(int iDataroomID, string sPath, System.Nullable<int> iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItemByRelativePath", ReplyAction="http://tempuri.org/IDataroomService/GetItemByRelativePathResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.TreeItem> GetItemByRelativePathAsync(int iDataroomID, string sPath, System.Nullable<int> iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetWatchlistItems", ReplyAction="http://tempuri.org/IDataroomService/GetWatchlistItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetWatchlistItemsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.BLItemCollection GetWatchlistItems(int iDataroomID, SydaRel.EvdavexServices.ItemFields eFields, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetWatchlistItems", ReplyAction="http://tempuri.org/IDataroomService/GetWatchlistItemsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.BLItemCollection> GetWatchlistItemsAsync(int iDataroomID, SydaRel.EvdavexServices.ItemFields eFields, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetDeletedItems", ReplyAction="http://tempuri.org/IDataroomService/GetDeletedItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetDeletedItemsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.BLItemCollection GetDeletedItems(int iDataroomID, int iDepth, System.DateTime dtStartDate, System.DateTime dtEndDate, SydaRel.EvdavexServices.ItemType[] aItemType, SydaRel.EvdavexServices.ItemFields eDetails, int iStartRowIndex, int iMaxRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetDeletedItems", ReplyAction="http://tempuri.org/IDataroomService/GetDeletedItemsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.BLItemCollection> GetDeletedItemsAsync(int iDataroomID, int iDepth, System.DateTime dtStartDate, System.DateTime dtEndDate, SydaRel.EvdavexServices.ItemType[] aItemType, SydaRel.EvdavexServices.ItemFields eDetails, int iStartRowIndex, int iMaxRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/DeleteItem", ReplyAction="http://tempuri.org/IDataroomService/DeleteItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/DeleteItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void DeleteItem(int iItemID, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/DeleteItem", ReplyAction="http://tempuri.org/IDataroomService/DeleteItemResponse")]
        System.Threading.Tasks.Task DeleteItemAsync(int iItemID, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/DestroyItem", ReplyAction="http://tempuri.org/IDataroomService/DestroyItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/DestroyItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void DestroyItem(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/DestroyItem", ReplyAction="http://tempuri.org/IDataroomService/DestroyItemResponse")]
        System.Threading.Tasks.Task DestroyItemAsync(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/RestoreDeletedItem", ReplyAction="http://tempuri.org/IDataroomService/RestoreDeletedItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/RestoreDeletedItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.BLItem RestoreDeletedItem(int iItemID, System.Nullable<int> iTargetFolderID, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/RestoreDeletedItem", ReplyAction="http://tempuri.org/IDataroomService/RestoreDeletedItemResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.BLItem> RestoreDeletedItemAsync(int iItemID, System.Nullable<int> iTargetFolderID, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/MoveItem", ReplyAction="http://tempuri.org/IDataroomService/MoveItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/MoveItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void MoveItem(int iItemID, int iFolderID, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/MoveItem", ReplyAction="http://tempuri.org/IDataroomService/MoveItemResponse")]
        System.Threading.Tasks.Task MoveItemAsync(int iItemID, int iFolderID, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetPublishRules", ReplyAction="http://tempuri.org/IDataroomService/GetPublishRulesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetPublishRulesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.PublishRuleCollection GetPublishRules(int iDocumentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetPublishRules", ReplyAction="http://tempuri.org/IDataroomService/GetPublishRulesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.PublishRuleCollection> GetPublishRulesAsync(int iDocumentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/PublishDocument", ReplyAction="http://tempuri.org/IDataroomService/PublishDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/PublishDocumentEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void PublishDocument(int iDocumentID, int iTargetFolderID, int iPublishRuleID, string sFreezeDescription);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/PublishDocument", ReplyAction="http://tempuri.org/IDataroomService/PublishDocumentResponse")]
        System.Threading.Tasks.Task PublishDocumentAsync(int iDocumentID, int iTargetFolderID, int iPublishRuleID, string sFreezeDescription);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CopyItem", ReplyAction="http://tempuri.org/IDataroomService/CopyItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/CopyItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void CopyItem(int iItemID, int iFolderID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CopyItem", ReplyAction="http://tempuri.org/IDataroomService/CopyItemResponse")]
        System.Threading.Tasks.Task CopyItemAsync(int iItemID, int iFolderID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/RenameItem", ReplyAction="http://tempuri.org/IDataroomService/RenameItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/RenameItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void RenameItem(int iItemID, string sNewName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/RenameItem", ReplyAction="http://tempuri.org/IDataroomService/RenameItemResponse")]
        System.Threading.Tasks.Task RenameItemAsync(int iItemID, string sNewName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/AddToWatchlist", ReplyAction="http://tempuri.org/IDataroomService/AddToWatchlistResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/AddToWatchlistEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void AddToWatchlist(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/AddToWatchlist", ReplyAction="http://tempuri.org/IDataroomService/AddToWatchlistResponse")]
        System.Threading.Tasks.Task AddToWatchlistAsync(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/RemoveFormWatchlist", ReplyAction="http://tempuri.org/IDataroomService/RemoveFormWatchlistResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/RemoveFormWatchlistEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void RemoveFormWatchlist(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/RemoveFormWatchlist", ReplyAction="http://tempuri.org/IDataroomService/RemoveFormWatchlistResponse")]
        System.Threading.Tasks.Task RemoveFormWatchlistAsync(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SetOwner", ReplyAction="http://tempuri.org/IDataroomService/SetOwnerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/SetOwnerEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.BLItem SetOwner(int iItemID, int iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SetOwner", ReplyAction="http://tempuri.org/IDataroomService/SetOwnerResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.BLItem> SetOwnerAsync(int iItemID, int iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SetSecurityCategory", ReplyAction="http://tempuri.org/IDataroomService/SetSecurityCategoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/SetSecurityCategoryEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void SetSecurityCategory(int iItemID, int iSecurityCategoryID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SetSecurityCategory", ReplyAction="http://tempuri.org/IDataroomService/SetSecurityCategoryResponse")]
        System.Threading.Tasks.Task SetSecurityCategoryAsync(int iItemID, int iSecurityCategoryID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetSecurityCategories", ReplyAction="http://tempuri.org/IDataroomService/GetSecurityCategoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetSecurityCategoriesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.BLItemCollection GetSecurityCategories(int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetSecurityCategories", ReplyAction="http://tempuri.org/IDataroomService/GetSecurityCategoriesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.BLItemCollection> GetSecurityCategoriesAsync(int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SetPermissionsForUser", ReplyAction="http://tempuri.org/IDataroomService/SetPermissionsForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/SetPermissionsForUserEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void SetPermissionsForUser(int iItemID, System.Nullable<int> iUserID, SydaRel.EvdavexServices.PermissionBits ePermissionBits, bool bRecursive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SetPermissionsForUser", ReplyAction="http://tempuri.org/IDataroomService/SetPermissionsForUserResponse")]
        System.Threading.Tasks.Task SetPermissionsForUserAsync(int iItemID, System.Nullable<int> iUserID, SydaRel.EvdavexServices.PermissionBits ePermissionBits, bool bRecursive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SetPermissionsForGroup", ReplyAction="http://tempuri.org/IDataroomService/SetPermissionsForGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/SetPermissionsForGroupEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void SetPermissionsForGroup(int iItemID, int iGroupID, SydaRel.EvdavexServices.PermissionBits ePermissions, bool bRecursive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SetPermissionsForGroup", ReplyAction="http://tempuri.org/IDataroomService/SetPermissionsForGroupResponse")]
        System.Threading.Tasks.Task SetPermissionsForGroupAsync(int iItemID, int iGroupID, SydaRel.EvdavexServices.PermissionBits ePermissions, bool bRecursive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CreateNewItemVersion", ReplyAction="http://tempuri.org/IDataroomService/CreateNewItemVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/CreateNewItemVersionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.BLItem CreateNewItemVersion(int iItemID, string sDescription, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CreateNewItemVersion", ReplyAction="http://tempuri.org/IDataroomService/CreateNewItemVersionResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.BLItem> CreateNewItemVersionAsync(int iItemID, string sDescription, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/FreezeItem", ReplyAction="http://tempuri.org/IDataroomService/FreezeItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/FreezeItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.BLItem FreezeItem(int iItemID, SydaRel.EvdavexServices.VersionStatus oDocumentStatus, string sDescription, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/FreezeItem", ReplyAction="http://tempuri.org/IDataroomService/FreezeItemResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.BLItem> FreezeItemAsync(int iItemID, SydaRel.EvdavexServices.VersionStatus oDocumentStatus, string sDescription, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetUsers", ReplyAction="http://tempuri.org/IDataroomService/GetUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetUsersEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.UserCollection GetUsers(int iDataroomID, SydaRel.EvdavexServices.UserFields eDetails, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetUsers", ReplyAction="http://tempuri.org/IDataroomService/GetUsersResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.UserCollection> GetUsersAsync(int iDataroomID, SydaRel.EvdavexServices.UserFields eDetails, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetUser", ReplyAction="http://tempuri.org/IDataroomService/GetUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetUserEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.User GetUser(int iUserID, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetUser", ReplyAction="http://tempuri.org/IDataroomService/GetUserResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.User> GetUserAsync(int iUserID, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetUserByEmail", ReplyAction="http://tempuri.org/IDataroomService/GetUserByEmailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetUserByEmailEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.User GetUserByEmail(string sEmailAddress, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetUserByEmail", ReplyAction="http://tempuri.org/IDataroomService/GetUserByEmailResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.User> GetUserByEmailAsync(string sEmailAddress, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CheckFileNameExists", ReplyAction="http://tempuri.org/IDataroomService/CheckFileNameExistsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/CheckFileNameExistsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Valueboolean CheckFileNameExists(int iFolderID, string sFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CheckFileNameExists", ReplyAction="http://tempuri.org/IDataroomService/CheckFileNameExistsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Valueboolean> CheckFileNameExistsAsync(int iFolderID, string sFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CreateFolder", ReplyAction="http://tempuri.org/IDataroomService/CreateFolderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/CreateFolderEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Folder CreateFolder(int iParentFolderID, string sName, string sDescription);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CreateFolder", ReplyAction="http://tempuri.org/IDataroomService/CreateFolderResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Folder> CreateFolderAsync(int iParentFolderID, string sName, string sDescription);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItemVersions", ReplyAction="http://tempuri.org/IDataroomService/GetItemVersionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetItemVersionsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.BLItemCollection GetItemVersions(int iItemID, SydaRel.EvdavexServices.ItemFields eFields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItemVersions", ReplyAction="http://tempuri.org/IDataroomService/GetItemVersionsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.BLItemCollection> GetItemVersionsAsync(int iItemID, SydaRel.EvdavexServices.ItemFields eFields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CheckOutDocument", ReplyAction="http://tempuri.org/IDataroomService/CheckOutDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/CheckOutDocumentEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Document CheckOutDocument(int iDocumentID, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CheckOutDocument", ReplyAction="http://tempuri.org/IDataroomService/CheckOutDocumentResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Document> CheckOutDocumentAsync(int iDocumentID, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CheckInDocument", ReplyAction="http://tempuri.org/IDataroomService/CheckInDocumentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/CheckInDocumentEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Document CheckInDocument(int iItemID, string sDescription, bool oBCreateNewVersion, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CheckInDocument", ReplyAction="http://tempuri.org/IDataroomService/CheckInDocumentResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Document> CheckInDocumentAsync(int iItemID, string sDescription, bool oBCreateNewVersion, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CancelDocumentCheckOut", ReplyAction="http://tempuri.org/IDataroomService/CancelDocumentCheckOutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/CancelDocumentCheckOutEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Document CancelDocumentCheckOut(int iDocumentID, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CancelDocumentCheckOut", ReplyAction="http://tempuri.org/IDataroomService/CancelDocumentCheckOutResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Document> CancelDocumentCheckOutAsync(int iDocumentID, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CreateDocumentCollection", ReplyAction="http://tempuri.org/IDataroomService/CreateDocumentCollectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/CreateDocumentCollectionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.DocCollection CreateDocumentCollection(int iParentFolderID, string sName, SydaRel.EvdavexServices.ItemIDAndChapter[] aItemChapters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CreateDocumentCollection", ReplyAction="http://tempuri.org/IDataroomService/CreateDocumentCollectionResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.DocCollection> CreateDocumentCollectionAsync(int iParentFolderID, string sName, SydaRel.EvdavexServices.ItemIDAndChapter[] aItemChapters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CreateLinkToItem", ReplyAction="http://tempuri.org/IDataroomService/CreateLinkToItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/CreateLinkToItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Link CreateLinkToItem(int iParentFolderID, string oName, int iItemID, int iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CreateLinkToItem", ReplyAction="http://tempuri.org/IDataroomService/CreateLinkToItemResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Link> CreateLinkToItemAsync(int iParentFolderID, string oName, int iItemID, int iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CreateLinkToExternalURL", ReplyAction="http://tempuri.org/IDataroomService/CreateLinkToExternalURLResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/CreateLinkToExternalURLEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Link CreateLinkToExternalURL(int iParentFolderID, string sName, string sURL);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CreateLinkToExternalURL", ReplyAction="http://tempuri.org/IDataroomService/CreateLinkToExternalURLResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Link> CreateLinkToExternalURLAsync(int iParentFolderID, string sName, string sURL);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetPermissionsForUser", ReplyAction="http://tempuri.org/IDataroomService/GetPermissionsForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetPermissionsForUserEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.PermissionBits GetPermissionsForUser(int iItemID, System.Nullable<int> iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetPermissionsForUser", ReplyAction="http://tempuri.org/IDataroomService/GetPermissionsForUserResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.PermissionBits> GetPermissionsForUserAsync(int iItemID, System.Nullable<int> iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/HasPermissionsForUser", ReplyAction="http://tempuri.org/IDataroomService/HasPermissionsForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/HasPermissionsForUserEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Valueboolean HasPermissionsForUser(int iItemID, SydaRel.EvdavexServices.PermissionBits ePermissionBits, bool bAny, System.Nullable<int> iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/HasPermissionsForUser", ReplyAction="http://tempuri.org/IDataroomService/HasPermissionsForUserResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Valueboolean> HasPermissionsForUserAsync(int iItemID, SydaRel.EvdavexServices.PermissionBits ePermissionBits, bool bAny, System.Nullable<int> iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/HasPermissionsForGroup", ReplyAction="http://tempuri.org/IDataroomService/HasPermissionsForGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/HasPermissionsForGroupEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Valueboolean HasPermissionsForGroup(int iItemID, SydaRel.EvdavexServices.PermissionBits ePermissionBits, bool bAny, int iGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/HasPermissionsForGroup", ReplyAction="http://tempuri.org/IDataroomService/HasPermissionsForGroupResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Valueboolean> HasPermissionsForGroupAsync(int iItemID, SydaRel.EvdavexServices.PermissionBits ePermissionBits, bool bAny, int iGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SetItemProperties", ReplyAction="http://tempuri.org/IDataroomService/SetItemPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/SetItemPropertiesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.BLItem SetItemProperties(int iItemID, SydaRel.EvdavexServices.PropertyAndValue[] aProperties, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SetItemProperties", ReplyAction="http://tempuri.org/IDataroomService/SetItemPropertiesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.BLItem> SetItemPropertiesAsync(int iItemID, SydaRel.EvdavexServices.PropertyAndValue[] aProperties, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CanSendItem", ReplyAction="http://tempuri.org/IDataroomService/CanSendItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/CanSendItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.EmailAndSendStatus[] CanSendItem(int iItemID, SydaRel.EvdavexServices.SendParameters oSendParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/CanSendItem", ReplyAction="http://tempuri.org/IDataroomService/CanSendItemResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.EmailAndSendStatus[]> CanSendItemAsync(int iItemID, SydaRel.EvdavexServices.SendParameters oSendParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetSendOptionsMultipleFiles", ReplyAction="http://tempuri.org/IDataroomService/GetSendOptionsMultipleFilesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetSendOptionsMultipleFilesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SendOptions GetSendOptionsMultipleFiles(int[] aItemIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetSendOptionsMultipleFiles", ReplyAction="http://tempuri.org/IDataroomService/GetSendOptionsMultipleFilesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SendOptions> GetSendOptionsMultipleFilesAsync(int[] aItemIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetSendOptions", ReplyAction="http://tempuri.org/IDataroomService/GetSendOptionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetSendOptionsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SendOptions GetSendOptions(int iItemID, int iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetSendOptions", ReplyAction="http://tempuri.org/IDataroomService/GetSendOptionsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SendOptions> GetSendOptionsAsync(int iItemID, int iVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetDataroomProperties", ReplyAction="http://tempuri.org/IDataroomService/GetDataroomPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetDataroomPropertiesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ServicePropertyCollection GetDataroomProperties(int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetDataroomProperties", ReplyAction="http://tempuri.org/IDataroomService/GetDataroomPropertiesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ServicePropertyCollection> GetDataroomPropertiesAsync(int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItemProperties", ReplyAction="http://tempuri.org/IDataroomService/GetItemPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetItemPropertiesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ServicePropertyCollection GetItemProperties(int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetItemProperties", ReplyAction="http://tempuri.org/IDataroomService/GetItemPropertiesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ServicePropertyCollection> GetItemPropertiesAsync(int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetTermsAndConditions", ReplyAction="http://tempuri.org/IDataroomService/GetTermsAndConditionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetTermsAndConditionsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.TermsAndConditions GetTermsAndConditions(int iDataroomID, bool bHtmlContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetTermsAndConditions", ReplyAction="http://tempuri.org/IDataroomService/GetTermsAndConditionsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.TermsAndConditions> GetTermsAndConditionsAsync(int iDataroomID, bool bHtmlContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/AcceptTermsAndConditions", ReplyAction="http://tempuri.org/IDataroomService/AcceptTermsAndConditionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/AcceptTermsAndConditionsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void AcceptTermsAndConditions(int iDataroomID, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/AcceptTermsAndConditions", ReplyAction="http://tempuri.org/IDataroomService/AcceptTermsAndConditionsResponse")]
        System.Threading.Tasks.Task AcceptTermsAndConditionsAsync(int iDataroomID, string sToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetSendRecipients", ReplyAction="http://tempuri.org/IDataroomService/GetSendRecipientsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetSendRecipientsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.UserCollection GetSendRecipients(int iItemID, SydaRel.EvdavexServices.SendOptions oSendOptions, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetSendRecipients", ReplyAction="http://tempuri.org/IDataroomService/GetSendRecipientsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.UserCollection> GetSendRecipientsAsync(int iItemID, SydaRel.EvdavexServices.SendOptions oSendOptions, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SetDRAttribute", ReplyAction="http://tempuri.org/IDataroomService/SetDRAttributeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/SetDRAttributeEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void SetDRAttribute(int iItemID, string sAttributeName, string sAttributeValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/SetDRAttribute", ReplyAction="http://tempuri.org/IDataroomService/SetDRAttributeResponse")]
        System.Threading.Tasks.Task SetDRAttributeAsync(int iItemID, string sAttributeName, string sAttributeValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/UnsetDRAttribute", ReplyAction="http://tempuri.org/IDataroomService/UnsetDRAttributeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/UnsetDRAttributeEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void UnsetDRAttribute(int iItemID, string sAttributeName, string sAttributeValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/UnsetDRAttribute", ReplyAction="http://tempuri.org/IDataroomService/UnsetDRAttributeResponse")]
        System.Threading.Tasks.Task UnsetDRAttributeAsync(int iItemID, string sAttributeName, string sAttributeValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetAttributes", ReplyAction="http://tempuri.org/IDataroomService/GetAttributesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetAttributesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.KeyValuePairOfstringstringCollection GetAttributes(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetAttributes", ReplyAction="http://tempuri.org/IDataroomService/GetAttributesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.KeyValuePairOfstringstringCollection> GetAttributesAsync(int iItemID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetModifiedTree", ReplyAction="http://tempuri.org/IDataroomService/GetModifiedTreeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetModifiedTreeEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.TreeItemCollection GetModifiedTree(int iDataroomID, int iDepth, SydaRel.EvdavexServices.ItemType[] aItemType, SydaRel.EvdavexServices.ItemFields eDetails, System.DateTime dtStart, System.DateTime dtEnd, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetModifiedTree", ReplyAction="http://tempuri.org/IDataroomService/GetModifiedTreeResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.TreeItemCollection> GetModifiedTreeAsync(int iDataroomID, int iDepth, SydaRel.EvdavexServices.ItemType[] aItemType, SydaRel.EvdavexServices.ItemFields eDetails, System.DateTime dtStart, System.DateTime dtEnd, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetModifiedSubTree", ReplyAction="http://tempuri.org/IDataroomService/GetModifiedSubTreeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetModifiedSubTreeEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.TreeItemCollection GetModifiedSubTree(int iItemID, int iDepth, SydaRel.EvdavexServices.ItemType[] aItemType, SydaRel.EvdavexServices.ItemFields eDetails, System.DateTime dtStart, System.DateTime dtEnd, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetModifiedSubTree", ReplyAction="http://tempuri.org/IDataroomService/GetModifiedSubTreeResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.TreeItemCollection> GetModifiedSubTreeAsync(int iItemID, int iDepth, SydaRel.EvdavexServices.ItemType[] aItemType, SydaRel.EvdavexServices.ItemFields eDetails, System.DateTime dtStart, System.DateTime dtEnd, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetModifiedTreeWithTrashcan", ReplyAction="http://tempuri.org/IDataroomService/GetModifiedTreeWithTrashcanResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetModifiedTreeWithTrashcanEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.TreeItemCollection GetModifiedTreeWithTrashcan(int iDataroomID, int iDepth, SydaRel.EvdavexServices.ItemType[] aItemType, SydaRel.EvdavexServices.ItemFields eDetails, System.DateTime dtStart, System.DateTime dtEnd, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetModifiedTreeWithTrashcan", ReplyAction="http://tempuri.org/IDataroomService/GetModifiedTreeWithTrashcanResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.TreeItemCollection> GetModifiedTreeWithTrashcanAsync(int iDataroomID, int iDepth, SydaRel.EvdavexServices.ItemType[] aItemType, SydaRel.EvdavexServices.ItemFields eDetails, System.DateTime dtStart, System.DateTime dtEnd, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetAncestors", ReplyAction="http://tempuri.org/IDataroomService/GetAncestorsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetAncestorsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.TreeItemCollection GetAncestors(int iItemID, SydaRel.EvdavexServices.ItemFields fields, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetAncestors", ReplyAction="http://tempuri.org/IDataroomService/GetAncestorsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.TreeItemCollection> GetAncestorsAsync(int iItemID, SydaRel.EvdavexServices.ItemFields fields, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetNotificationEnabledItemIds", ReplyAction="http://tempuri.org/IDataroomService/GetNotificationEnabledItemIdsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetNotificationEnabledItemIdsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        int[] GetNotificationEnabledItemIds(int[] ItemIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetNotificationEnabledItemIds", ReplyAction="http://tempuri.org/IDataroomService/GetNotificationEnabledItemIdsResponse")]
        System.Threading.Tasks.Task<int[]> GetNotificationEnabledItemIdsAsync(int[] ItemIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetWebDAVUrl", ReplyAction="http://tempuri.org/IDataroomService/GetWebDAVUrlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/GetWebDAVUrlEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        string[] GetWebDAVUrl(int iItemID, System.Nullable<int> iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/GetWebDAVUrl", ReplyAction="http://tempuri.org/IDataroomService/GetWebDAVUrlResponse")]
        System.Threading.Tasks.Task<string[]> GetWebDAVUrlAsync(int iItemID, System.Nullable<int> iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/Sync", ReplyAction="http://tempuri.org/IDataroomService/SyncResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomService/SyncEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        string Sync(int iDataroomID, System.Nullable<System.DateTime> dtmLastSync);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomService/Sync", ReplyAction="http://tempuri.org/IDataroomService/SyncResponse")]
        System.Threading.Tasks.Task<string> SyncAsync(int iDataroomID, System.Nullable<System.DateTime> dtmLastSync);
    }
}
