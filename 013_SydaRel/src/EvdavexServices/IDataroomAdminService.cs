namespace SydaRel.EvdavexServices {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SydaRel.EvdavexServices.IDataroomAdminService")]
    public interface IDataroomAdminService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/InviteUsersWithEmail", ReplyAction="http://tempuri.org/IDataroomAdminService/InviteUsersWithEmailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/InviteUsersWithEmailEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        User[] InviteUsersWithEmail(int iDataroomID, string[] aUsers, int iGroupID, int iLanguageID, string sComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/InviteUsersWithEmail", ReplyAction="http://tempuri.org/IDataroomAdminService/InviteUsersWithEmailResponse")]
        System.Threading.Tasks.Task<User[]> InviteUsersWithEmailAsync(int iDataroomID, string[] aUsers, int iGroupID, int iLanguageID, string sComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/InviteUsers", ReplyAction="http://tempuri.org/IDataroomAdminService/InviteUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/InviteUsersEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        User[] InviteUsers(int iDataroomID, string[] aUsers, int iGroupID, int iLanguageID, string sComment, bool bSendMail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/InviteUsers", ReplyAction="http://tempuri.org/IDataroomAdminService/InviteUsersResponse")]
        System.Threading.Tasks.Task<User[]> InviteUsersAsync(int iDataroomID, string[] aUsers, int iGroupID, int iLanguageID, string sComment, bool bSendMail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/CreateSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/CreateSecurityGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/CreateSecurityGroupEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SecurityGroup CreateSecurityGroup(int iDataroomID, string sName, string sDescription, int[] aUserIDArray, bool bVisibleToAll);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/CreateSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/CreateSecurityGroupResponse")]
        System.Threading.Tasks.Task<SecurityGroup> CreateSecurityGroupAsync(int iDataroomID, string sName, string sDescription, int[] aUserIDArray, bool bVisibleToAll);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/SetDataroomStatus", ReplyAction="http://tempuri.org/IDataroomAdminService/SetDataroomStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/SetDataroomStatusEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        Dataroom SetDataroomStatus(int iDataroomID, DataroomStatus dataroomStatus);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/SetDataroomStatus", ReplyAction="http://tempuri.org/IDataroomAdminService/SetDataroomStatusResponse")]
        System.Threading.Tasks.Task<Dataroom> SetDataroomStatusAsync(int iDataroomID, DataroomStatus dataroomStatus);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetCustomerFilenames", ReplyAction="http://tempuri.org/IDataroomAdminService/GetCustomerFilenamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/GetCustomerFilenamesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        string[] GetCustomerFilenames(System.Nullable<int> iDRCID, System.Nullable<int> iDataroomID, CustomerFileTypes eType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetCustomerFilenames", ReplyAction="http://tempuri.org/IDataroomAdminService/GetCustomerFilenamesResponse")]
        System.Threading.Tasks.Task<string[]> GetCustomerFilenamesAsync(System.Nullable<int> iDRCID, System.Nullable<int> iDataroomID, CustomerFileTypes eType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetSecurityGroups", ReplyAction="http://tempuri.org/IDataroomAdminService/GetSecurityGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/GetSecurityGroupsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SecurityGroupCollection GetSecurityGroups(int iDataroomID, ServiceGroupFields eFields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetSecurityGroups", ReplyAction="http://tempuri.org/IDataroomAdminService/GetSecurityGroupsResponse")]
        System.Threading.Tasks.Task<SecurityGroupCollection> GetSecurityGroupsAsync(int iDataroomID, ServiceGroupFields eFields);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/GetSecurityGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/GetSecurityGroupEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SecurityGroup GetSecurityGroup(int iDataroomID, int iSecurityGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/GetSecurityGroupResponse")]
        System.Threading.Tasks.Task<SecurityGroup> GetSecurityGroupAsync(int iDataroomID, int iSecurityGroupID);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/ChangePassword", ReplyAction="http://tempuri.org/IDataroomAdminService/ChangePasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/ChangePasswordEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void ChangePassword(string sOldPassword, string sNewPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/ChangePassword", ReplyAction="http://tempuri.org/IDataroomAdminService/ChangePasswordResponse")]
        System.Threading.Tasks.Task ChangePasswordAsync(string sOldPassword, string sNewPassword);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetRequiredPasswordStrength", ReplyAction="http://tempuri.org/IDataroomAdminService/GetRequiredPasswordStrengthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/GetRequiredPasswordStrengthEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        int GetRequiredPasswordStrength();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetRequiredPasswordStrength", ReplyAction="http://tempuri.org/IDataroomAdminService/GetRequiredPasswordStrengthResponse")]
        System.Threading.Tasks.Task<int> GetRequiredPasswordStrengthAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetMinPasswordLength", ReplyAction="http://tempuri.org/IDataroomAdminService/GetMinPasswordLengthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/GetMinPasswordLengthEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        int GetMinPasswordLength();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetMinPasswordLength", ReplyAction="http://tempuri.org/IDataroomAdminService/GetMinPasswordLengthResponse")]
        System.Threading.Tasks.Task<int> GetMinPasswordLengthAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/CreateDataroom", ReplyAction="http://tempuri.org/IDataroomAdminService/CreateDataroomResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/CreateDataroomEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        Dataroom CreateDataroom(int iTemplateID, string sName, int iDRCID, LoginMethods eSecurityMode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/CreateDataroom", ReplyAction="http://tempuri.org/IDataroomAdminService/CreateDataroomResponse")]
        System.Threading.Tasks.Task<Dataroom> CreateDataroomAsync(int iTemplateID, string sName, int iDRCID, LoginMethods eSecurityMode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/CreateDataroomWithParameters", ReplyAction="http://tempuri.org/IDataroomAdminService/CreateDataroomWithParametersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/CreateDataroomWithParametersEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        Dataroom CreateDataroomWithParameters(CreateDataroomParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/CreateDataroomWithParameters", ReplyAction="http://tempuri.org/IDataroomAdminService/CreateDataroomWithParametersResponse")]
        System.Threading.Tasks.Task<Dataroom> CreateDataroomWithParametersAsync(CreateDataroomParameters parameters);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/SetDataroomProperties", ReplyAction="http://tempuri.org/IDataroomAdminService/SetDataroomPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/SetDataroomPropertiesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void SetDataroomProperties(int iDataroomID, PropertyAndValue[] aProperties, System.Nullable<System.DateTime> dtTimestamp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/SetDataroomProperties", ReplyAction="http://tempuri.org/IDataroomAdminService/SetDataroomPropertiesResponse")]
        System.Threading.Tasks.Task SetDataroomPropertiesAsync(int iDataroomID, PropertyAndValue[] aProperties, System.Nullable<System.DateTime> dtTimestamp);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/AddUsersToSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/AddUsersToSecurityGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/AddUsersToSecurityGroupEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void AddUsersToSecurityGroup(int iSecurityGroupID, int[] aUserIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/AddUsersToSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/AddUsersToSecurityGroupResponse")]
        System.Threading.Tasks.Task AddUsersToSecurityGroupAsync(int iSecurityGroupID, int[] aUserIDs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/RemoveUsersFromSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/RemoveUsersFromSecurityGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/RemoveUsersFromSecurityGroupEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void RemoveUsersFromSecurityGroup(int iSecurityGroupID, int[] aUserIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/RemoveUsersFromSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/RemoveUsersFromSecurityGroupResponse")]
        System.Threading.Tasks.Task RemoveUsersFromSecurityGroupAsync(int iSecurityGroupID, int[] aUserIDs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/DeleteSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/DeleteSecurityGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/DeleteSecurityGroupEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void DeleteSecurityGroup(int iGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/DeleteSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/DeleteSecurityGroupResponse")]
        System.Threading.Tasks.Task DeleteSecurityGroupAsync(int iGroupID);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/AddDRCGroupsToSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/AddDRCGroupsToSecurityGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/AddDRCGroupsToSecurityGroupEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void AddDRCGroupsToSecurityGroup(int iSecurityGroupID, int[] aDRCGroupIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/AddDRCGroupsToSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/AddDRCGroupsToSecurityGroupResponse")]
        System.Threading.Tasks.Task AddDRCGroupsToSecurityGroupAsync(int iSecurityGroupID, int[] aDRCGroupIDs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/RemoveDRCGroupsFromSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/RemoveDRCGroupsFromSecurityGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/RemoveDRCGroupsFromSecurityGroupEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void RemoveDRCGroupsFromSecurityGroup(int iSecurityGroupID, int[] aDRCGroupIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/RemoveDRCGroupsFromSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/RemoveDRCGroupsFromSecurityGroupResponse")]
        System.Threading.Tasks.Task RemoveDRCGroupsFromSecurityGroupAsync(int iSecurityGroupID, int[] aDRCGroupIDs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/RemoveUserFromDataroom", ReplyAction="http://tempuri.org/IDataroomAdminService/RemoveUserFromDataroomResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/RemoveUserFromDataroomEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void RemoveUserFromDataroom(int iDataroomID, int iUserID, System.Nullable<int> iReplacementUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/RemoveUserFromDataroom", ReplyAction="http://tempuri.org/IDataroomAdminService/RemoveUserFromDataroomResponse")]
        System.Threading.Tasks.Task RemoveUserFromDataroomAsync(int iDataroomID, int iUserID, System.Nullable<int> iReplacementUserID);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/RemoveUserFromDataroomAsDRCAdmin", ReplyAction="http://tempuri.org/IDataroomAdminService/RemoveUserFromDataroomAsDRCAdminResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/RemoveUserFromDataroomAsDRCAdminEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void RemoveUserFromDataroomAsDRCAdmin(int iDataroomID, int iUserID, System.Nullable<int> iReplacementUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/RemoveUserFromDataroomAsDRCAdmin", ReplyAction="http://tempuri.org/IDataroomAdminService/RemoveUserFromDataroomAsDRCAdminResponse")]
        System.Threading.Tasks.Task RemoveUserFromDataroomAsDRCAdminAsync(int iDataroomID, int iUserID, System.Nullable<int> iReplacementUserID);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/RemoveUserFromDRC", ReplyAction="http://tempuri.org/IDataroomAdminService/RemoveUserFromDRCResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/RemoveUserFromDRCEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void RemoveUserFromDRC(int iDRCID, int iUserID, int iReplacementUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/RemoveUserFromDRC", ReplyAction="http://tempuri.org/IDataroomAdminService/RemoveUserFromDRCResponse")]
        System.Threading.Tasks.Task RemoveUserFromDRCAsync(int iDRCID, int iUserID, int iReplacementUserID);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/SetDRPermissionsForSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/SetDRPermissionsForSecurityGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/SetDRPermissionsForSecurityGroupEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void SetDRPermissionsForSecurityGroup(int iDataroomID, int iSecurityGroupID, PermissionBits ePermissionBits);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/SetDRPermissionsForSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/SetDRPermissionsForSecurityGroupResponse")]
        System.Threading.Tasks.Task SetDRPermissionsForSecurityGroupAsync(int iDataroomID, int iSecurityGroupID, PermissionBits ePermissionBits);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/SetDRCPermissionsForSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/SetDRCPermissionsForSecurityGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/SetDRCPermissionsForSecurityGroupEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void SetDRCPermissionsForSecurityGroup(int iDRCID, int iSecurityGroupID, PermissionBits ePermissionBits);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/SetDRCPermissionsForSecurityGroup", ReplyAction="http://tempuri.org/IDataroomAdminService/SetDRCPermissionsForSecurityGroupResponse")]
        System.Threading.Tasks.Task SetDRCPermissionsForSecurityGroupAsync(int iDRCID, int iSecurityGroupID, PermissionBits ePermissionBits);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetDRCs", ReplyAction="http://tempuri.org/IDataroomAdminService/GetDRCsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/GetDRCsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        DRCCollection GetDRCs(bool bAdminAccess, DRCFields eDRCFields, int iStartRowIndex, int iMaxRowCount, string[] aProperties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetDRCs", ReplyAction="http://tempuri.org/IDataroomAdminService/GetDRCsResponse")]
        System.Threading.Tasks.Task<DRCCollection> GetDRCsAsync(bool bAdminAccess, DRCFields eDRCFields, int iStartRowIndex, int iMaxRowCount, string[] aProperties);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetDRPermissionsForUser", ReplyAction="http://tempuri.org/IDataroomAdminService/GetDRPermissionsForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/GetDRPermissionsForUserEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        PermissionBits GetDRPermissionsForUser(int iDataroomID, System.Nullable<int> iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetDRPermissionsForUser", ReplyAction="http://tempuri.org/IDataroomAdminService/GetDRPermissionsForUserResponse")]
        System.Threading.Tasks.Task<PermissionBits> GetDRPermissionsForUserAsync(int iDataroomID, System.Nullable<int> iUserID);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/HasDRPermissionsForUser", ReplyAction="http://tempuri.org/IDataroomAdminService/HasDRPermissionsForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/HasDRPermissionsForUserEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        Valueboolean HasDRPermissionsForUser(int iDataroomID, PermissionBits ePermissionBits, bool bAny, System.Nullable<int> iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/HasDRPermissionsForUser", ReplyAction="http://tempuri.org/IDataroomAdminService/HasDRPermissionsForUserResponse")]
        System.Threading.Tasks.Task<Valueboolean> HasDRPermissionsForUserAsync(int iDataroomID, PermissionBits ePermissionBits, bool bAny, System.Nullable<int> iUserID);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/SetTimeBasedAccess", ReplyAction="http://tempuri.org/IDataroomAdminService/SetTimeBasedAccessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/SetTimeBasedAccessEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        User SetTimeBasedAccess(int iDataroomID, int iUserID, System.Nullable<System.DateTime> dtStart, System.Nullable<System.DateTime> dtEnd);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/SetTimeBasedAccess", ReplyAction="http://tempuri.org/IDataroomAdminService/SetTimeBasedAccessResponse")]
        System.Threading.Tasks.Task<User> SetTimeBasedAccessAsync(int iDataroomID, int iUserID, System.Nullable<System.DateTime> dtStart, System.Nullable<System.DateTime> dtEnd);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/DeleteDataroom", ReplyAction="http://tempuri.org/IDataroomAdminService/DeleteDataroomResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/DeleteDataroomEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void DeleteDataroom(int iDataroomID, bool bDestroy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/DeleteDataroom", ReplyAction="http://tempuri.org/IDataroomAdminService/DeleteDataroomResponse")]
        System.Threading.Tasks.Task DeleteDataroomAsync(int iDataroomID, bool bDestroy);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/AuditCompleted", ReplyAction="http://tempuri.org/IDataroomAdminService/AuditCompletedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/AuditCompletedEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void AuditCompleted(int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/AuditCompleted", ReplyAction="http://tempuri.org/IDataroomAdminService/AuditCompletedResponse")]
        System.Threading.Tasks.Task AuditCompletedAsync(int iDataroomID);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/AuditAddComment", ReplyAction="http://tempuri.org/IDataroomAdminService/AuditAddCommentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/AuditAddCommentEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void AuditAddComment(int iDataroomID, int iAuditorID, string strComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/AuditAddComment", ReplyAction="http://tempuri.org/IDataroomAdminService/AuditAddCommentResponse")]
        System.Threading.Tasks.Task AuditAddCommentAsync(int iDataroomID, int iAuditorID, string strComment);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetDRCsByPermissions", ReplyAction="http://tempuri.org/IDataroomAdminService/GetDRCsByPermissionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDataroomAdminService/GetDRCsByPermissionsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        DRCCollection GetDRCsByPermissions(PermissionBits filterPermissions, DRCFields eDRCFields, int iStartRowIndex, int iMaxRowCount, string[] aProperties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataroomAdminService/GetDRCsByPermissions", ReplyAction="http://tempuri.org/IDataroomAdminService/GetDRCsByPermissionsResponse")]
        System.Threading.Tasks.Task<DRCCollection> GetDRCsByPermissionsAsync(PermissionBits filterPermissions, DRCFields eDRCFields, int iStartRowIndex, int iMaxRowCount, string[] aProperties);
    }
}
