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
        private static object CallInviteUsers(object channel, int iDataroomID, object aUsers, int iGroupID, int iLanguageID, object sComment, bool bSendMail) {
            return ((IDataroomAdminService)(channel)).InviteUsers(iDataroomID, ((string[])(aUsers)), iGroupID, iLanguageID, ((string)(sComment)), bSendMail);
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
        private static object CallCreateSecurityGroup(object channel, int iDataroomID, object sName, object sDescription, object aUserIDArray, bool bVisibleToAll) {
            return ((IDataroomAdminService)(channel)).CreateSecurityGroup(iDataroomID, ((string)(sName)), ((string)(sDescription)), ((int[])(aUserIDArray)), bVisibleToAll);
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
        private static object CallSetDataroomStatus(object channel, int iDataroomID, DataroomStatus dataroomStatus) {
            return ((IDataroomAdminService)(channel)).SetDataroomStatus(iDataroomID, dataroomStatus);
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
        private static object CallGetSecurityGroups(object channel, int iDataroomID, ServiceGroupFields eFields) {
            return ((IDataroomAdminService)(channel)).GetSecurityGroups(iDataroomID, eFields);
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
        private static object CallGetSecurityGroup(object channel, int iDataroomID, int iSecurityGroupID) {
            return ((IDataroomAdminService)(channel)).GetSecurityGroup(iDataroomID, iSecurityGroupID);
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
        private static void CallChangePassword(object channel, object sOldPassword, object sNewPassword) {
            ((IDataroomAdminService)(channel)).ChangePassword(((string)(sOldPassword)), ((string)(sNewPassword)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ChangePassword(string sOldPassword, string sNewPassword) {
            CallChangePassword(base.Channel, sOldPassword, sNewPassword);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallChangePasswordAsync(object channel, object sOldPassword, object sNewPassword) {
            return ((IDataroomAdminService)(channel)).ChangePasswordAsync(((string)(sOldPassword)), ((string)(sNewPassword)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task ChangePasswordAsync(string sOldPassword, string sNewPassword) {
            return ((System.Threading.Tasks.Task)(CallChangePasswordAsync(base.Channel, sOldPassword, sNewPassword)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int CallGetRequiredPasswordStrength(object channel) {
            return ((IDataroomAdminService)(channel)).GetRequiredPasswordStrength();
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
        private static int CallGetMinPasswordLength(object channel) {
            return ((IDataroomAdminService)(channel)).GetMinPasswordLength();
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
        private static object CallCreateDataroom(object channel, int iTemplateID, object sName, int iDRCID, LoginMethods eSecurityMode) {
            return ((IDataroomAdminService)(channel)).CreateDataroom(iTemplateID, ((string)(sName)), iDRCID, eSecurityMode);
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
        private static object CallCreateDataroomWithParameters(object channel, object parameters) {
            return ((IDataroomAdminService)(channel)).CreateDataroomWithParameters(((CreateDataroomParameters)(parameters)));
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
        private static void CallAddUsersToSecurityGroup(object channel, int iSecurityGroupID, object aUserIDs) {
            ((IDataroomAdminService)(channel)).AddUsersToSecurityGroup(iSecurityGroupID, ((int[])(aUserIDs)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddUsersToSecurityGroup(int iSecurityGroupID, int[] aUserIDs) {
            CallAddUsersToSecurityGroup(base.Channel, iSecurityGroupID, aUserIDs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallAddUsersToSecurityGroupAsync(object channel, int iSecurityGroupID, object aUserIDs) {
            return ((IDataroomAdminService)(channel)).AddUsersToSecurityGroupAsync(iSecurityGroupID, ((int[])(aUserIDs)));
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
        private static object CallRemoveUsersFromSecurityGroupAsync(object channel, int iSecurityGroupID, object aUserIDs) {
            return ((IDataroomAdminService)(channel)).RemoveUsersFromSecurityGroupAsync(iSecurityGroupID, ((int[])(aUserIDs)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task RemoveUsersFromSecurityGroupAsync(int iSecurityGroupID, int[] aUserIDs) {
            return ((System.Threading.Tasks.Task)(CallRemoveUsersFromSecurityGroupAsync(base.Channel, iSecurityGroupID, aUserIDs)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CallDeleteSecurityGroup(object channel, int iGroupID) {
            ((IDataroomAdminService)(channel)).DeleteSecurityGroup(iGroupID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteSecurityGroup(int iGroupID) {
            CallDeleteSecurityGroup(base.Channel, iGroupID);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallDeleteSecurityGroupAsync(object channel, int iGroupID) {
            return ((IDataroomAdminService)(channel)).DeleteSecurityGroupAsync(iGroupID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteSecurityGroupAsync(int iGroupID) {
            return ((System.Threading.Tasks.Task)(CallDeleteSecurityGroupAsync(base.Channel, iGroupID)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CallAddDRCGroupsToSecurityGroup(object channel, int iSecurityGroupID, object aDRCGroupIDs) {
            ((IDataroomAdminService)(channel)).AddDRCGroupsToSecurityGroup(iSecurityGroupID, ((int[])(aDRCGroupIDs)));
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
        private static void CallRemoveUserFromDRC(object channel, int iDRCID, int iUserID, int iReplacementUserID) {
            ((IDataroomAdminService)(channel)).RemoveUserFromDRC(iDRCID, iUserID, iReplacementUserID);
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
        private static object CallSetDRCPermissionsForSecurityGroupAsync(object channel, int iDRCID, int iSecurityGroupID, PermissionBits ePermissionBits) {
            return ((IDataroomAdminService)(channel)).SetDRCPermissionsForSecurityGroupAsync(iDRCID, iSecurityGroupID, ePermissionBits);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetDRCPermissionsForSecurityGroupAsync(int iDRCID, int iSecurityGroupID, PermissionBits ePermissionBits) {
            return ((System.Threading.Tasks.Task)(CallSetDRCPermissionsForSecurityGroupAsync(base.Channel, iDRCID, iSecurityGroupID, ePermissionBits)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallGetDRCs(object channel, bool bAdminAccess, DRCFields eDRCFields, int iStartRowIndex, int iMaxRowCount, object aProperties) {
            return ((IDataroomAdminService)(channel)).GetDRCs(bAdminAccess, eDRCFields, iStartRowIndex, iMaxRowCount, ((string[])(aProperties)));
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
        private static void CallDeleteDataroom(object channel, int iDataroomID, bool bDestroy) {
            ((IDataroomAdminService)(channel)).DeleteDataroom(iDataroomID, bDestroy);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteDataroom(int iDataroomID, bool bDestroy) {
            CallDeleteDataroom(base.Channel, iDataroomID, bDestroy);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallDeleteDataroomAsync(object channel, int iDataroomID, bool bDestroy) {
            return ((IDataroomAdminService)(channel)).DeleteDataroomAsync(iDataroomID, bDestroy);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteDataroomAsync(int iDataroomID, bool bDestroy) {
            return ((System.Threading.Tasks.Task)(CallDeleteDataroomAsync(base.Channel, iDataroomID, bDestroy)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CallAuditCompleted(object channel, int iDataroomID) {
            ((IDataroomAdminService)(channel)).AuditCompleted(iDataroomID);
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
        private static void CallAuditAddComment(object channel, int iDataroomID, int iAuditorID, object strComment) {
            ((IDataroomAdminService)(channel)).AuditAddComment(iDataroomID, iAuditorID, ((string)(strComment)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AuditAddComment(int iDataroomID, int iAuditorID, string strComment) {
            CallAuditAddComment(base.Channel, iDataroomID, iAuditorID, strComment);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallAuditAddCommentAsync(object channel, int iDataroomID, int iAuditorID, object strComment) {
            return ((IDataroomAdminService)(channel)).AuditAddCommentAsync(iDataroomID, iAuditorID, ((string)(strComment)));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task AuditAddCommentAsync(int iDataroomID, int iAuditorID, string strComment) {
            return ((System.Threading.Tasks.Task)(CallAuditAddCommentAsync(base.Channel, iDataroomID, iAuditorID, strComment)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static object CallGetDRCsByPermissions(object channel, PermissionBits filterPermissions, DRCFields eDRCFields, int iStartRowIndex, int iMaxRowCount, object aProperties) {
            return ((IDataroomAdminService)(channel)).GetDRCsByPermissions(filterPermissions, eDRCFields, iStartRowIndex, iMaxRowCount, ((string[])(aProperties)));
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
