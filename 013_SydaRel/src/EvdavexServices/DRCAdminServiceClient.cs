namespace SydaRel.EvdavexServices {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DRCAdminServiceClient : System.ServiceModel.ClientBase<IDRCAdminService>, IDRCAdminService {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRCAdminServiceClient() : base() {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRCAdminServiceClient(string endpointConfigurationName) : base(endpointConfigurationName) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRCAdminServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRCAdminServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRCAdminServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dataroom CreateDataroomWithOwner(CreateDataroomParameters parameters) {
            return base.Channel.CreateDataroomWithOwner(parameters);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Dataroom> CreateDataroomWithOwnerAsync(CreateDataroomParameters parameters) {
            return base.Channel.CreateDataroomWithOwnerAsync(parameters);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dataroom CreateTemplate(int iDRCID, string sName, string sDescription) {
            return ((Dataroom)(CallCreateTemplate(base.Channel, iDRCID, sName, sDescription)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Dataroom> CreateTemplateAsync(int iDRCID, string sName, string sDescription) {
            return base.Channel.CreateTemplateAsync(iDRCID, sName, sDescription);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SecurityGroup CreateDrcSecurityGroup(int drcId, string sName, int[] aUserIDArray) {
            return base.Channel.CreateDrcSecurityGroup(drcId, sName, aUserIDArray);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SecurityGroup> CreateDrcSecurityGroupAsync(int drcId, string sName, int[] aUserIDArray) {
            return base.Channel.CreateDrcSecurityGroupAsync(drcId, sName, aUserIDArray);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ServiceDataroomUserCollection GetDrcUsers(int iDRCID, UserFields eDetails, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetDrcUsers(iDRCID, eDetails, iStartRowIndex, iMaximumRowCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<ServiceDataroomUserCollection> GetDrcUsersAsync(int iDRCID, UserFields eDetails, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetDrcUsersAsync(iDRCID, eDetails, iStartRowIndex, iMaximumRowCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataroomCollection GetAvailableTemplates(int drcId, DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount) {
            return ((DataroomCollection)(CallGetAvailableTemplates(base.Channel, drcId, eDetails, aProperties, iStartRowIndex, iMaximumRowCount)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DataroomCollection> GetAvailableTemplatesAsync(int drcId, DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetAvailableTemplatesAsync(drcId, eDetails, aProperties, iStartRowIndex, iMaximumRowCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SecurityGroupCollection GetDrcSecurityGroups(int iDRCID, ServiceGroupFields eFields) {
            return ((SecurityGroupCollection)(CallGetDrcSecurityGroups(base.Channel, iDRCID, eFields)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SecurityGroupCollection> GetDrcSecurityGroupsAsync(int iDRCID, ServiceGroupFields eFields) {
            return base.Channel.GetDrcSecurityGroupsAsync(iDRCID, eFields);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddUsersToDrcSecurityGroup(int iSecurityGroupID, int[] aUserIDs) {
            CallAddUsersToDrcSecurityGroup(base.Channel, iSecurityGroupID, aUserIDs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task AddUsersToDrcSecurityGroupAsync(int iSecurityGroupID, int[] aUserIDs) {
            return base.Channel.AddUsersToDrcSecurityGroupAsync(iSecurityGroupID, aUserIDs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public User[] InviteUsersWithEmailToDrc(int drcId, string[] aUsers, int iGroupID, int iLanguageID, string sComment, bool sendEmail) {
            return ((User[])(CallInviteUsersWithEmailToDrc(base.Channel, drcId, aUsers, iGroupID, iLanguageID, sComment, sendEmail)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<User[]> InviteUsersWithEmailToDrcAsync(int drcId, string[] aUsers, int iGroupID, int iLanguageID, string sComment, bool sendEmail) {
            return base.Channel.InviteUsersWithEmailToDrcAsync(drcId, aUsers, iGroupID, iLanguageID, sComment, sendEmail);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveUsersFromDrcSecurityGroup(int iSecurityGroupID, int[] aUserIDs) {
            base.Channel.RemoveUsersFromDrcSecurityGroup(iSecurityGroupID, aUserIDs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task RemoveUsersFromDrcSecurityGroupAsync(int iSecurityGroupID, int[] aUserIDs) {
            return base.Channel.RemoveUsersFromDrcSecurityGroupAsync(iSecurityGroupID, aUserIDs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteUserFromDRC(int iDrcId, int iUserId, int iReplacementUserId) {
            CallDeleteUserFromDRC(base.Channel, iDrcId, iUserId, iReplacementUserId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteUserFromDRCAsync(int iDrcId, int iUserId, int iReplacementUserId) {
            return base.Channel.DeleteUserFromDRCAsync(iDrcId, iUserId, iReplacementUserId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ChangeUserStatusInDRC(int iDrcId, int iUserId, UserStatus eUserStatus) {
            CallChangeUserStatusInDRC(base.Channel, iDrcId, iUserId, eUserStatus);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task ChangeUserStatusInDRCAsync(int iDrcId, int iUserId, UserStatus eUserStatus) {
            return ((System.Threading.Tasks.Task)(CallChangeUserStatusInDRCAsync(base.Channel, iDrcId, iUserId, eUserStatus)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OpenDrcDataroom(int dataroomId) {
            base.Channel.OpenDrcDataroom(dataroomId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task OpenDrcDataroomAsync(int dataroomId) {
            return base.Channel.OpenDrcDataroomAsync(dataroomId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CloseDrcDataroom(int dataroomId) {
            CallCloseDrcDataroom(base.Channel, dataroomId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task CloseDrcDataroomAsync(int dataroomId) {
            return ((System.Threading.Tasks.Task)(CallCloseDrcDataroomAsync(base.Channel, dataroomId)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteDrcDataroom(int dataroomId) {
            CallDeleteDrcDataroom(base.Channel, dataroomId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteDrcDataroomAsync(int dataroomId) {
            return ((System.Threading.Tasks.Task)(CallDeleteDrcDataroomAsync(base.Channel, dataroomId)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RevokeAllTokensForUserInDrc(int drcId, int userId) {
            CallRevokeAllTokensForUserInDrc(base.Channel, drcId, userId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task RevokeAllTokensForUserInDrcAsync(int drcId, int userId) {
            return ((System.Threading.Tasks.Task)(CallRevokeAllTokensForUserInDrcAsync(base.Channel, drcId, userId)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ServiceDataroomUserCollection GetDrcUser(int iDRCID, int iUserID, int iStartRowIndex, int iMaximumRowCount) {
            return ((ServiceDataroomUserCollection)(CallGetDrcUser(base.Channel, iDRCID, iUserID, iStartRowIndex, iMaximumRowCount)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<ServiceDataroomUserCollection> GetDrcUserAsync(int iDRCID, int iUserID, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetDrcUserAsync(iDRCID, iUserID, iStartRowIndex, iMaximumRowCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ServicePropertyCollection GetAvailableDRCProperties(int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetAvailableDRCProperties(iStartRowIndex, iMaximumRowCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<ServicePropertyCollection> GetAvailableDRCPropertiesAsync(int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetAvailableDRCPropertiesAsync(iStartRowIndex, iMaximumRowCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRC SetDRCProperties(int drcId, PropertyAndValue[] aProperties) {
            return base.Channel.SetDRCProperties(drcId, aProperties);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DRC> SetDRCPropertiesAsync(int drcId, PropertyAndValue[] aProperties) {
            return base.Channel.SetDRCPropertiesAsync(drcId, aProperties);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRC GetDRC(int drcId, DRCFields DRCFields, string[] properties) {
            return ((DRC)(CallGetDRC(base.Channel, drcId, DRCFields, properties)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DRC> GetDRCAsync(int drcId, DRCFields DRCFields, string[] properties) {
            return base.Channel.GetDRCAsync(drcId, DRCFields, properties);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OngoingAudit[] GetOngoingAudits(int drcId) {
            return ((OngoingAudit[])(CallGetOngoingAudits(base.Channel, drcId)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<OngoingAudit[]> GetOngoingAuditsAsync(int drcId) {
            return base.Channel.GetOngoingAuditsAsync(drcId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AuditComments[] GetAuditComments(int drcId, int dataroomId, int auditorId, System.DateTime startDate, System.Nullable<System.DateTime> endDate) {
            return base.Channel.GetAuditComments(drcId, dataroomId, auditorId, startDate, endDate);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<AuditComments[]> GetAuditCommentsAsync(int drcId, int dataroomId, int auditorId, System.DateTime startDate, System.Nullable<System.DateTime> endDate) {
            return base.Channel.GetAuditCommentsAsync(drcId, dataroomId, auditorId, startDate, endDate);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Audit[] GetCompletedAudits(int drcId, System.DateTime dtStartDate, System.Nullable<int> dataroomId, System.Nullable<System.DateTime> dtEndDate) {
            return base.Channel.GetCompletedAudits(drcId, dtStartDate, dataroomId, dtEndDate);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Audit[]> GetCompletedAuditsAsync(int drcId, System.DateTime dtStartDate, System.Nullable<int> dataroomId, System.Nullable<System.DateTime> dtEndDate) {
            return base.Channel.GetCompletedAuditsAsync(drcId, dtStartDate, dataroomId, dtEndDate);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallCreateTemplate(object channel, int iDRCID, System.Object sName, System.Object sDescription) => ((IDRCAdminService)(channel)).CreateTemplate(iDRCID, ((string)(sName)), ((string)(sDescription)));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallGetAvailableTemplates(object channel, int drcId, DataroomFields eDetails, System.Object aProperties, int iStartRowIndex, int iMaximumRowCount) => ((IDRCAdminService)(channel)).GetAvailableTemplates(drcId, eDetails, ((string[])(aProperties)), iStartRowIndex, iMaximumRowCount);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallGetDrcSecurityGroups(object channel, int iDRCID, ServiceGroupFields eFields) => ((IDRCAdminService)(channel)).GetDrcSecurityGroups(iDRCID, eFields);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallAddUsersToDrcSecurityGroup(object channel, int iSecurityGroupID, System.Object aUserIDs) => ((IDRCAdminService)(channel)).AddUsersToDrcSecurityGroup(iSecurityGroupID, ((int[])(aUserIDs)));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallInviteUsersWithEmailToDrc(object channel, int drcId, System.Object aUsers, int iGroupID, int iLanguageID, System.Object sComment, bool sendEmail) => ((IDRCAdminService)(channel)).InviteUsersWithEmailToDrc(drcId, ((string[])(aUsers)), iGroupID, iLanguageID, ((string)(sComment)), sendEmail);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallDeleteUserFromDRC(object channel, int iDrcId, int iUserId, int iReplacementUserId) => ((IDRCAdminService)(channel)).DeleteUserFromDRC(iDrcId, iUserId, iReplacementUserId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallChangeUserStatusInDRC(object channel, int iDrcId, int iUserId, UserStatus eUserStatus) => ((IDRCAdminService)(channel)).ChangeUserStatusInDRC(iDrcId, iUserId, eUserStatus);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallChangeUserStatusInDRCAsync(object channel, int iDrcId, int iUserId, UserStatus eUserStatus) => ((IDRCAdminService)(channel)).ChangeUserStatusInDRCAsync(iDrcId, iUserId, eUserStatus);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallCloseDrcDataroom(object channel, int dataroomId) => ((IDRCAdminService)(channel)).CloseDrcDataroom(dataroomId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallCloseDrcDataroomAsync(object channel, int dataroomId) => ((IDRCAdminService)(channel)).CloseDrcDataroomAsync(dataroomId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallDeleteDrcDataroom(object channel, int dataroomId) => ((IDRCAdminService)(channel)).DeleteDrcDataroom(dataroomId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallDeleteDrcDataroomAsync(object channel, int dataroomId) => ((IDRCAdminService)(channel)).DeleteDrcDataroomAsync(dataroomId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallRevokeAllTokensForUserInDrc(object channel, int drcId, int userId) => ((IDRCAdminService)(channel)).RevokeAllTokensForUserInDrc(drcId, userId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallRevokeAllTokensForUserInDrcAsync(object channel, int drcId, int userId) => ((IDRCAdminService)(channel)).RevokeAllTokensForUserInDrcAsync(drcId, userId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallGetDrcUser(object channel, int iDRCID, int iUserID, int iStartRowIndex, int iMaximumRowCount) => ((IDRCAdminService)(channel)).GetDrcUser(iDRCID, iUserID, iStartRowIndex, iMaximumRowCount);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallGetDRC(object channel, int drcId, DRCFields DRCFields, System.Object properties) => ((IDRCAdminService)(channel)).GetDRC(drcId, DRCFields, ((string[])(properties)));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CallGetOngoingAudits(object channel, int drcId) => ((IDRCAdminService)(channel)).GetOngoingAudits(drcId);
    }
}
