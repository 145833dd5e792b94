namespace SydaRel.EvdavexServices {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataroomAdminServiceClient : System.ServiceModel.ClientBase<IDataroomAdminService>, IDataroomAdminService {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataroomAdminServiceClient() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataroomAdminServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataroomAdminServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataroomAdminServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataroomAdminServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallInviteUsers(object c, int iDataroomID, object r, int iGroupID, int iLanguageID, object s, bool bSendMail) {
            return ((IDataroomAdminService)(c)).InviteUsers(iDataroomID, ((string[])(r)), iGroupID, iLanguageID, ((string)(s)), bSendMail);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public User[] InviteUsersWithEmail(int iDataroomID, string[] aUsers, int iGroupID, int iLanguageID, string sComment) {
            return base.Channel.InviteUsersWithEmail(iDataroomID, aUsers, iGroupID, iLanguageID, sComment);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<User[]> InviteUsersWithEmailAsync(int iDataroomID, string[] aUsers, int iGroupID, int iLanguageID, string sComment) {
            return base.Channel.InviteUsersWithEmailAsync(iDataroomID, aUsers, iGroupID, iLanguageID, sComment);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public User[] InviteUsers(int iDataroomID, string[] aUsers, int iGroupID, int iLanguageID, string sComment, bool bSendMail) {
            return ((User[])(CallInviteUsers(base.Channel, iDataroomID, aUsers, iGroupID, iLanguageID, sComment, bSendMail)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<User[]> InviteUsersAsync(int iDataroomID, string[] aUsers, int iGroupID, int iLanguageID, string sComment, bool bSendMail) {
            return base.Channel.InviteUsersAsync(iDataroomID, aUsers, iGroupID, iLanguageID, sComment, bSendMail);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallCreateSecurityGroup(object c, int iDataroomID, object r, object s, object t, bool bVisibleToAll) {
            return ((IDataroomAdminService)(c)).CreateSecurityGroup(iDataroomID, ((string)(r)), ((string)(s)), ((int[])(t)), bVisibleToAll);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SecurityGroup CreateSecurityGroup(int iDataroomID, string sName, string sDescription, int[] aUserIDArray, bool bVisibleToAll) {
            return ((SecurityGroup)(CallCreateSecurityGroup(base.Channel, iDataroomID, sName, sDescription, aUserIDArray, bVisibleToAll)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SecurityGroup> CreateSecurityGroupAsync(int iDataroomID, string sName, string sDescription, int[] aUserIDArray, bool bVisibleToAll) {
            return base.Channel.CreateSecurityGroupAsync(iDataroomID, sName, sDescription, aUserIDArray, bVisibleToAll);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallSetDataroomStatus(object c, int iDataroomID, DataroomStatus dataroomStatus) {
            return ((IDataroomAdminService)(c)).SetDataroomStatus(iDataroomID, dataroomStatus);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dataroom SetDataroomStatus(int iDataroomID, DataroomStatus dataroomStatus) {
            return ((Dataroom)(CallSetDataroomStatus(base.Channel, iDataroomID, dataroomStatus)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Dataroom> SetDataroomStatusAsync(int iDataroomID, DataroomStatus dataroomStatus) {
            return base.Channel.SetDataroomStatusAsync(iDataroomID, dataroomStatus);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string[] GetCustomerFilenames(System.Nullable<int> iDRCID, System.Nullable<int> iDataroomID, CustomerFileTypes eType) {
            return base.Channel.GetCustomerFilenames(iDRCID, iDataroomID, eType);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string[]> GetCustomerFilenamesAsync(System.Nullable<int> iDRCID, System.Nullable<int> iDataroomID, CustomerFileTypes eType) {
            return base.Channel.GetCustomerFilenamesAsync(iDRCID, iDataroomID, eType);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallGetSecurityGroups(object c, int iDataroomID, ServiceGroupFields eFields) {
            return ((IDataroomAdminService)(c)).GetSecurityGroups(iDataroomID, eFields);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SecurityGroupCollection GetSecurityGroups(int iDataroomID, ServiceGroupFields eFields) {
            return ((SecurityGroupCollection)(CallGetSecurityGroups(base.Channel, iDataroomID, eFields)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SecurityGroupCollection> GetSecurityGroupsAsync(int iDataroomID, ServiceGroupFields eFields) {
            return base.Channel.GetSecurityGroupsAsync(iDataroomID, eFields);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallGetSecurityGroup(object c, int iDataroomID, int iSecurityGroupID) {
            return ((IDataroomAdminService)(c)).GetSecurityGroup(iDataroomID, iSecurityGroupID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SecurityGroup GetSecurityGroup(int iDataroomID, int iSecurityGroupID) {
            return ((SecurityGroup)(CallGetSecurityGroup(base.Channel, iDataroomID, iSecurityGroupID)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SecurityGroup> GetSecurityGroupAsync(int iDataroomID, int iSecurityGroupID) {
            return base.Channel.GetSecurityGroupAsync(iDataroomID, iSecurityGroupID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CallChangePassword(object c, object r, object s) {
            ((IDataroomAdminService)(c)).ChangePassword(((string)(r)), ((string)(s)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ChangePassword(string sOldPassword, string sNewPassword) {
            CallChangePassword(base.Channel, sOldPassword, sNewPassword);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallChangePasswordAsync(object c, object r, object s) {
            return ((IDataroomAdminService)(c)).ChangePasswordAsync(((string)(r)), ((string)(s)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task ChangePasswordAsync(string sOldPassword, string sNewPassword) {
            return ((System.Threading.Tasks.Task)(CallChangePasswordAsync(base.Channel, sOldPassword, sNewPassword)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int CallGetRequiredPasswordStrength(object c) {
            return ((IDataroomAdminService)(c)).GetRequiredPasswordStrength();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetRequiredPasswordStrength() {
            return CallGetRequiredPasswordStrength(base.Channel);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<int> GetRequiredPasswordStrengthAsync() {
            return base.Channel.GetRequiredPasswordStrengthAsync();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int CallGetMinPasswordLength(object c) {
            return ((IDataroomAdminService)(c)).GetMinPasswordLength();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetMinPasswordLength() {
            return CallGetMinPasswordLength(base.Channel);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<int> GetMinPasswordLengthAsync() {
            return base.Channel.GetMinPasswordLengthAsync();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallCreateDataroom(object c, int iTemplateID, object r, int iDRCID, LoginMethods eSecurityMode) {
            return ((IDataroomAdminService)(c)).CreateDataroom(iTemplateID, ((string)(r)), iDRCID, eSecurityMode);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dataroom CreateDataroom(int iTemplateID, string sName, int iDRCID, LoginMethods eSecurityMode) {
            return ((Dataroom)(CallCreateDataroom(base.Channel, iTemplateID, sName, iDRCID, eSecurityMode)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Dataroom> CreateDataroomAsync(int iTemplateID, string sName, int iDRCID, LoginMethods eSecurityMode) {
            return base.Channel.CreateDataroomAsync(iTemplateID, sName, iDRCID, eSecurityMode);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallCreateDataroomWithParameters(object c, object r) {
            return ((IDataroomAdminService)(c)).CreateDataroomWithParameters(((CreateDataroomParameters)(r)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dataroom CreateDataroomWithParameters(CreateDataroomParameters parameters) {
            return ((Dataroom)(CallCreateDataroomWithParameters(base.Channel, parameters)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Dataroom> CreateDataroomWithParametersAsync(CreateDataroomParameters parameters) {
            return base.Channel.CreateDataroomWithParametersAsync(parameters);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDataroomProperties(int iDataroomID, PropertyAndValue[] aProperties, System.Nullable<System.DateTime> dtTimestamp) {
            base.Channel.SetDataroomProperties(iDataroomID, aProperties, dtTimestamp);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetDataroomPropertiesAsync(int iDataroomID, PropertyAndValue[] aProperties, System.Nullable<System.DateTime> dtTimestamp) {
            return base.Channel.SetDataroomPropertiesAsync(iDataroomID, aProperties, dtTimestamp);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CallAddUsersToSecurityGroup(object c, int iSecurityGroupID, object r) {
            ((IDataroomAdminService)(c)).AddUsersToSecurityGroup(iSecurityGroupID, ((int[])(r)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddUsersToSecurityGroup(int iSecurityGroupID, int[] aUserIDs) {
            CallAddUsersToSecurityGroup(base.Channel, iSecurityGroupID, aUserIDs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallAddUsersToSecurityGroupAsync(object c, int iSecurityGroupID, object r) {
            return ((IDataroomAdminService)(c)).AddUsersToSecurityGroupAsync(iSecurityGroupID, ((int[])(r)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task AddUsersToSecurityGroupAsync(int iSecurityGroupID, int[] aUserIDs) {
            return ((System.Threading.Tasks.Task)(CallAddUsersToSecurityGroupAsync(base.Channel, iSecurityGroupID, aUserIDs)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveUsersFromSecurityGroup(int iSecurityGroupID, int[] aUserIDs) {
            base.Channel.RemoveUsersFromSecurityGroup(iSecurityGroupID, aUserIDs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallRemoveUsersFromSecurityGroupAsync(object c, int iSecurityGroupID, object r) {
            return ((IDataroomAdminService)(c)).RemoveUsersFromSecurityGroupAsync(iSecurityGroupID, ((int[])(r)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task RemoveUsersFromSecurityGroupAsync(int iSecurityGroupID, int[] aUserIDs) {
            return ((System.Threading.Tasks.Task)(CallRemoveUsersFromSecurityGroupAsync(base.Channel, iSecurityGroupID, aUserIDs)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CallDeleteSecurityGroup(object c, int iGroupID) {
            ((IDataroomAdminService)(c)).DeleteSecurityGroup(iGroupID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteSecurityGroup(int iGroupID) {
            CallDeleteSecurityGroup(base.Channel, iGroupID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallDeleteSecurityGroupAsync(object c, int iGroupID) {
            return ((IDataroomAdminService)(c)).DeleteSecurityGroupAsync(iGroupID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteSecurityGroupAsync(int iGroupID) {
            return ((System.Threading.Tasks.Task)(CallDeleteSecurityGroupAsync(base.Channel, iGroupID)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CallAddDRCGroupsToSecurityGroup(object c, int iSecurityGroupID, object r) {
            ((IDataroomAdminService)(c)).AddDRCGroupsToSecurityGroup(iSecurityGroupID, ((int[])(r)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddDRCGroupsToSecurityGroup(int iSecurityGroupID, int[] aDRCGroupIDs) {
            CallAddDRCGroupsToSecurityGroup(base.Channel, iSecurityGroupID, aDRCGroupIDs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task AddDRCGroupsToSecurityGroupAsync(int iSecurityGroupID, int[] aDRCGroupIDs) {
            return base.Channel.AddDRCGroupsToSecurityGroupAsync(iSecurityGroupID, aDRCGroupIDs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveDRCGroupsFromSecurityGroup(int iSecurityGroupID, int[] aDRCGroupIDs) {
            base.Channel.RemoveDRCGroupsFromSecurityGroup(iSecurityGroupID, aDRCGroupIDs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task RemoveDRCGroupsFromSecurityGroupAsync(int iSecurityGroupID, int[] aDRCGroupIDs) {
            return base.Channel.RemoveDRCGroupsFromSecurityGroupAsync(iSecurityGroupID, aDRCGroupIDs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveUserFromDataroom(int iDataroomID, int iUserID, System.Nullable<int> iReplacementUserID) {
            base.Channel.RemoveUserFromDataroom(iDataroomID, iUserID, iReplacementUserID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task RemoveUserFromDataroomAsync(int iDataroomID, int iUserID, System.Nullable<int> iReplacementUserID) {
            return base.Channel.RemoveUserFromDataroomAsync(iDataroomID, iUserID, iReplacementUserID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveUserFromDataroomAsDRCAdmin(int iDataroomID, int iUserID, System.Nullable<int> iReplacementUserID) {
            base.Channel.RemoveUserFromDataroomAsDRCAdmin(iDataroomID, iUserID, iReplacementUserID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task RemoveUserFromDataroomAsDRCAdminAsync(int iDataroomID, int iUserID, System.Nullable<int> iReplacementUserID) {
            return base.Channel.RemoveUserFromDataroomAsDRCAdminAsync(iDataroomID, iUserID, iReplacementUserID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CallRemoveUserFromDRC(object c, int iDRCID, int iUserID, int iReplacementUserID) {
            ((IDataroomAdminService)(c)).RemoveUserFromDRC(iDRCID, iUserID, iReplacementUserID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveUserFromDRC(int iDRCID, int iUserID, int iReplacementUserID) {
            CallRemoveUserFromDRC(base.Channel, iDRCID, iUserID, iReplacementUserID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task RemoveUserFromDRCAsync(int iDRCID, int iUserID, int iReplacementUserID) {
            return base.Channel.RemoveUserFromDRCAsync(iDRCID, iUserID, iReplacementUserID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDRPermissionsForSecurityGroup(int iDataroomID, int iSecurityGroupID, PermissionBits ePermissionBits) {
            base.Channel.SetDRPermissionsForSecurityGroup(iDataroomID, iSecurityGroupID, ePermissionBits);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetDRPermissionsForSecurityGroupAsync(int iDataroomID, int iSecurityGroupID, PermissionBits ePermissionBits) {
            return base.Channel.SetDRPermissionsForSecurityGroupAsync(iDataroomID, iSecurityGroupID, ePermissionBits);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDRCPermissionsForSecurityGroup(int iDRCID, int iSecurityGroupID, PermissionBits ePermissionBits) {
            base.Channel.SetDRCPermissionsForSecurityGroup(iDRCID, iSecurityGroupID, ePermissionBits);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallSetDRCPermissionsForSecurityGroupAsync(object c, int iDRCID, int iSecurityGroupID, PermissionBits ePermissionBits) {
            return ((IDataroomAdminService)(c)).SetDRCPermissionsForSecurityGroupAsync(iDRCID, iSecurityGroupID, ePermissionBits);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetDRCPermissionsForSecurityGroupAsync(int iDRCID, int iSecurityGroupID, PermissionBits ePermissionBits) {
            return ((System.Threading.Tasks.Task)(CallSetDRCPermissionsForSecurityGroupAsync(base.Channel, iDRCID, iSecurityGroupID, ePermissionBits)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallGetDRCs(object c, bool bAdminAccess, DRCFields eDRCFields, int iStartRowIndex, int iMaxRowCount, object r) {
            return ((IDataroomAdminService)(c)).GetDRCs(bAdminAccess, eDRCFields, iStartRowIndex, iMaxRowCount, ((string[])(r)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRCCollection GetDRCs(bool bAdminAccess, DRCFields eDRCFields, int iStartRowIndex, int iMaxRowCount, string[] aProperties) {
            return ((DRCCollection)(CallGetDRCs(base.Channel, bAdminAccess, eDRCFields, iStartRowIndex, iMaxRowCount, aProperties)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DRCCollection> GetDRCsAsync(bool bAdminAccess, DRCFields eDRCFields, int iStartRowIndex, int iMaxRowCount, string[] aProperties) {
            return base.Channel.GetDRCsAsync(bAdminAccess, eDRCFields, iStartRowIndex, iMaxRowCount, aProperties);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PermissionBits GetDRPermissionsForUser(int iDataroomID, System.Nullable<int> iUserID) {
            return base.Channel.GetDRPermissionsForUser(iDataroomID, iUserID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<PermissionBits> GetDRPermissionsForUserAsync(int iDataroomID, System.Nullable<int> iUserID) {
            return base.Channel.GetDRPermissionsForUserAsync(iDataroomID, iUserID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Valueboolean HasDRPermissionsForUser(int iDataroomID, PermissionBits ePermissionBits, bool bAny, System.Nullable<int> iUserID) {
            return base.Channel.HasDRPermissionsForUser(iDataroomID, ePermissionBits, bAny, iUserID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Valueboolean> HasDRPermissionsForUserAsync(int iDataroomID, PermissionBits ePermissionBits, bool bAny, System.Nullable<int> iUserID) {
            return base.Channel.HasDRPermissionsForUserAsync(iDataroomID, ePermissionBits, bAny, iUserID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public User SetTimeBasedAccess(int iDataroomID, int iUserID, System.Nullable<System.DateTime> dtStart, System.Nullable<System.DateTime> dtEnd) {
            return base.Channel.SetTimeBasedAccess(iDataroomID, iUserID, dtStart, dtEnd);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<User> SetTimeBasedAccessAsync(int iDataroomID, int iUserID, System.Nullable<System.DateTime> dtStart, System.Nullable<System.DateTime> dtEnd) {
            return base.Channel.SetTimeBasedAccessAsync(iDataroomID, iUserID, dtStart, dtEnd);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CallDeleteDataroom(object c, int iDataroomID, bool bDestroy) {
            ((IDataroomAdminService)(c)).DeleteDataroom(iDataroomID, bDestroy);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteDataroom(int iDataroomID, bool bDestroy) {
            CallDeleteDataroom(base.Channel, iDataroomID, bDestroy);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallDeleteDataroomAsync(object c, int iDataroomID, bool bDestroy) {
            return ((IDataroomAdminService)(c)).DeleteDataroomAsync(iDataroomID, bDestroy);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteDataroomAsync(int iDataroomID, bool bDestroy) {
            return ((System.Threading.Tasks.Task)(CallDeleteDataroomAsync(base.Channel, iDataroomID, bDestroy)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CallAuditCompleted(object c, int iDataroomID) {
            ((IDataroomAdminService)(c)).AuditCompleted(iDataroomID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AuditCompleted(int iDataroomID) {
            CallAuditCompleted(base.Channel, iDataroomID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task AuditCompletedAsync(int iDataroomID) {
            return base.Channel.AuditCompletedAsync(iDataroomID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CallAuditAddComment(object c, int iDataroomID, int iAuditorID, object r) {
            ((IDataroomAdminService)(c)).AuditAddComment(iDataroomID, iAuditorID, ((string)(r)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AuditAddComment(int iDataroomID, int iAuditorID, string strComment) {
            CallAuditAddComment(base.Channel, iDataroomID, iAuditorID, strComment);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallAuditAddCommentAsync(object c, int iDataroomID, int iAuditorID, object r) {
            return ((IDataroomAdminService)(c)).AuditAddCommentAsync(iDataroomID, iAuditorID, ((string)(r)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task AuditAddCommentAsync(int iDataroomID, int iAuditorID, string strComment) {
            return ((System.Threading.Tasks.Task)(CallAuditAddCommentAsync(base.Channel, iDataroomID, iAuditorID, strComment)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallGetDRCsByPermissions(object c, PermissionBits filterPermissions, DRCFields eDRCFields, int iStartRowIndex, int iMaxRowCount, object r) {
            return ((IDataroomAdminService)(c)).GetDRCsByPermissions(filterPermissions, eDRCFields, iStartRowIndex, iMaxRowCount, ((string[])(r)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRCCollection GetDRCsByPermissions(PermissionBits filterPermissions, DRCFields eDRCFields, int iStartRowIndex, int iMaxRowCount, string[] aProperties) {
            return ((DRCCollection)(CallGetDRCsByPermissions(base.Channel, filterPermissions, eDRCFields, iStartRowIndex, iMaxRowCount, aProperties)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DRCCollection> GetDRCsByPermissionsAsync(PermissionBits filterPermissions, DRCFields eDRCFields, int iStartRowIndex, int iMaxRowCount, string[] aProperties) {
            return base.Channel.GetDRCsByPermissionsAsync(filterPermissions, eDRCFields, iStartRowIndex, iMaxRowCount, aProperties);
        }
    }
}
