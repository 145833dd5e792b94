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
            return ((Dataroom)(DRCAdminServiceClientCreateTemplate(base.Channel, iDRCID, sName, sDescription)));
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
            return ((DataroomCollection)(DRCAdminServiceClientGetAvailableTemplates(base.Channel, drcId, eDetails, aProperties, iStartRowIndex, iMaximumRowCount)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DataroomCollection> GetAvailableTemplatesAsync(int drcId, DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetAvailableTemplatesAsync(drcId, eDetails, aProperties, iStartRowIndex, iMaximumRowCount);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SecurityGroupCollection GetDrcSecurityGroups(int iDRCID, ServiceGroupFields eFields) {
            return ((SecurityGroupCollection)(DRCAdminServiceClientGetDrcSecurityGroups(base.Channel, iDRCID, eFields)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SecurityGroupCollection> GetDrcSecurityGroupsAsync(int iDRCID, ServiceGroupFields eFields) {
            return base.Channel.GetDrcSecurityGroupsAsync(iDRCID, eFields);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddUsersToDrcSecurityGroup(int iSecurityGroupID, int[] aUserIDs) {
            DRCAdminServiceClientAddUsersToDrcSecurityGroup(base.Channel, iSecurityGroupID, aUserIDs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task AddUsersToDrcSecurityGroupAsync(int iSecurityGroupID, int[] aUserIDs) {
            return base.Channel.AddUsersToDrcSecurityGroupAsync(iSecurityGroupID, aUserIDs);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public User[] InviteUsersWithEmailToDrc(int drcId, string[] aUsers, int iGroupID, int iLanguageID, string sComment, bool sendEmail) {
            return ((User[])(DRCAdminServiceClientInviteUsersWithEmailToDrc(base.Channel, drcId, aUsers, iGroupID, iLanguageID, sComment, sendEmail)));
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
            DRCAdminServiceClientDeleteUserFromDRC(base.Channel, iDrcId, iUserId, iReplacementUserId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteUserFromDRCAsync(int iDrcId, int iUserId, int iReplacementUserId) {
            return base.Channel.DeleteUserFromDRCAsync(iDrcId, iUserId, iReplacementUserId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ChangeUserStatusInDRC(int iDrcId, int iUserId, UserStatus eUserStatus) {
            DRCAdminServiceClientChangeUserStatusInDRC(base.Channel, iDrcId, iUserId, eUserStatus);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task ChangeUserStatusInDRCAsync(int iDrcId, int iUserId, UserStatus eUserStatus) {
            return ((System.Threading.Tasks.Task)(DRCAdminServiceClientChangeUserStatusInDRCAsync(base.Channel, iDrcId, iUserId, eUserStatus)));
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
            DRCAdminServiceClientCloseDrcDataroom(base.Channel, dataroomId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task CloseDrcDataroomAsync(int dataroomId) {
            return ((System.Threading.Tasks.Task)(DRCAdminServiceClientCloseDrcDataroomAsync(base.Channel, dataroomId)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteDrcDataroom(int dataroomId) {
            DRCAdminServiceClientDeleteDrcDataroom(base.Channel, dataroomId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteDrcDataroomAsync(int dataroomId) {
            return ((System.Threading.Tasks.Task)(DRCAdminServiceClientDeleteDrcDataroomAsync(base.Channel, dataroomId)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RevokeAllTokensForUserInDrc(int drcId, int userId) {
            DRCAdminServiceClientRevokeAllTokensForUserInDrc(base.Channel, drcId, userId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task RevokeAllTokensForUserInDrcAsync(int drcId, int userId) {
            return ((System.Threading.Tasks.Task)(DRCAdminServiceClientRevokeAllTokensForUserInDrcAsync(base.Channel, drcId, userId)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ServiceDataroomUserCollection GetDrcUser(int iDRCID, int iUserID, int iStartRowIndex, int iMaximumRowCount) {
            return ((ServiceDataroomUserCollection)(DRCAdminServiceClientGetDrcUser(base.Channel, iDRCID, iUserID, iStartRowIndex, iMaximumRowCount)));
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
            return ((DRC)(DRCAdminServiceClientGetDRC(base.Channel, drcId, DRCFields, properties)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<DRC> GetDRCAsync(int drcId, DRCFields DRCFields, string[] properties) {
            return base.Channel.GetDRCAsync(drcId, DRCFields, properties);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OngoingAudit[] GetOngoingAudits(int drcId) {
            return ((OngoingAudit[])(DRCAdminServiceClientGetOngoingAudits(base.Channel, drcId)));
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
        internal static object DRCAdminServiceClientCreateTemplate(object c, int iDRCID, System.Object r, System.Object s) => ((IDRCAdminService)(c)).CreateTemplate(iDRCID, ((string)(r)), ((string)(s)));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DRCAdminServiceClientGetAvailableTemplates(object c, int drcId, DataroomFields eDetails, System.Object r, int iStartRowIndex, int iMaximumRowCount) => ((IDRCAdminService)(c)).GetAvailableTemplates(drcId, eDetails, ((string[])(r)), iStartRowIndex, iMaximumRowCount);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DRCAdminServiceClientGetDrcSecurityGroups(object c, int iDRCID, ServiceGroupFields eFields) => ((IDRCAdminService)(c)).GetDrcSecurityGroups(iDRCID, eFields);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DRCAdminServiceClientAddUsersToDrcSecurityGroup(object c, int iSecurityGroupID, System.Object r) => ((IDRCAdminService)(c)).AddUsersToDrcSecurityGroup(iSecurityGroupID, ((int[])(r)));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DRCAdminServiceClientInviteUsersWithEmailToDrc(object c, int drcId, System.Object r, int iGroupID, int iLanguageID, System.Object s, bool sendEmail) => ((IDRCAdminService)(c)).InviteUsersWithEmailToDrc(drcId, ((string[])(r)), iGroupID, iLanguageID, ((string)(s)), sendEmail);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DRCAdminServiceClientDeleteUserFromDRC(object c, int iDrcId, int iUserId, int iReplacementUserId) => ((IDRCAdminService)(c)).DeleteUserFromDRC(iDrcId, iUserId, iReplacementUserId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DRCAdminServiceClientChangeUserStatusInDRC(object c, int iDrcId, int iUserId, UserStatus eUserStatus) => ((IDRCAdminService)(c)).ChangeUserStatusInDRC(iDrcId, iUserId, eUserStatus);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DRCAdminServiceClientChangeUserStatusInDRCAsync(object c, int iDrcId, int iUserId, UserStatus eUserStatus) => ((IDRCAdminService)(c)).ChangeUserStatusInDRCAsync(iDrcId, iUserId, eUserStatus);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DRCAdminServiceClientCloseDrcDataroom(object c, int dataroomId) => ((IDRCAdminService)(c)).CloseDrcDataroom(dataroomId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DRCAdminServiceClientCloseDrcDataroomAsync(object c, int dataroomId) => ((IDRCAdminService)(c)).CloseDrcDataroomAsync(dataroomId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DRCAdminServiceClientDeleteDrcDataroom(object c, int dataroomId) => ((IDRCAdminService)(c)).DeleteDrcDataroom(dataroomId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DRCAdminServiceClientDeleteDrcDataroomAsync(object c, int dataroomId) => ((IDRCAdminService)(c)).DeleteDrcDataroomAsync(dataroomId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DRCAdminServiceClientRevokeAllTokensForUserInDrc(object c, int drcId, int userId) => ((IDRCAdminService)(c)).RevokeAllTokensForUserInDrc(drcId, userId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DRCAdminServiceClientRevokeAllTokensForUserInDrcAsync(object c, int drcId, int userId) => ((IDRCAdminService)(c)).RevokeAllTokensForUserInDrcAsync(drcId, userId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DRCAdminServiceClientGetDrcUser(object c, int iDRCID, int iUserID, int iStartRowIndex, int iMaximumRowCount) => ((IDRCAdminService)(c)).GetDrcUser(iDRCID, iUserID, iStartRowIndex, iMaximumRowCount);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DRCAdminServiceClientGetDRC(object c, int drcId, DRCFields DRCFields, System.Object r) => ((IDRCAdminService)(c)).GetDRC(drcId, DRCFields, ((string[])(r)));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DRCAdminServiceClientGetOngoingAudits(object c, int drcId) => ((IDRCAdminService)(c)).GetOngoingAudits(drcId);
    }
}
