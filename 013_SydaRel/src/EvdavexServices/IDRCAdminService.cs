namespace SydaRel.EvdavexServices {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SydaRel.EvdavexServices.IDRCAdminService")]
    public interface IDRCAdminService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/CreateDataroomWithOwner", ReplyAction="http://tempuri.org/IDRCAdminService/CreateDataroomWithOwnerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/CreateDataroomWithOwnerEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Dataroom CreateDataroomWithOwner(SydaRel.EvdavexServices.CreateDataroomParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/CreateDataroomWithOwner", ReplyAction="http://tempuri.org/IDRCAdminService/CreateDataroomWithOwnerResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Dataroom> CreateDataroomWithOwnerAsync(SydaRel.EvdavexServices.CreateDataroomParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/CreateTemplate", ReplyAction="http://tempuri.org/IDRCAdminService/CreateTemplateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/CreateTemplateEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Dataroom CreateTemplate(int iDRCID, string sName, string sDescription);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/CreateTemplate", ReplyAction="http://tempuri.org/IDRCAdminService/CreateTemplateResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Dataroom> CreateTemplateAsync(int iDRCID, string sName, string sDescription);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/CreateDrcSecurityGroup", ReplyAction="http://tempuri.org/IDRCAdminService/CreateDrcSecurityGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/CreateDrcSecurityGroupEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SecurityGroup CreateDrcSecurityGroup(int drcId, string sName, int[] aUserIDArray);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/CreateDrcSecurityGroup", ReplyAction="http://tempuri.org/IDRCAdminService/CreateDrcSecurityGroupResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SecurityGroup> CreateDrcSecurityGroupAsync(int drcId, string sName, int[] aUserIDArray);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetDrcUsers", ReplyAction="http://tempuri.org/IDRCAdminService/GetDrcUsersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/GetDrcUsersEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ServiceDataroomUserCollection GetDrcUsers(int iDRCID, SydaRel.EvdavexServices.UserFields eDetails, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetDrcUsers", ReplyAction="http://tempuri.org/IDRCAdminService/GetDrcUsersResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ServiceDataroomUserCollection> GetDrcUsersAsync(int iDRCID, SydaRel.EvdavexServices.UserFields eDetails, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetAvailableTemplates", ReplyAction="http://tempuri.org/IDRCAdminService/GetAvailableTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/GetAvailableTemplatesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.DataroomCollection GetAvailableTemplates(int drcId, SydaRel.EvdavexServices.DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetAvailableTemplates", ReplyAction="http://tempuri.org/IDRCAdminService/GetAvailableTemplatesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.DataroomCollection> GetAvailableTemplatesAsync(int drcId, SydaRel.EvdavexServices.DataroomFields eDetails, string[] aProperties, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetDrcSecurityGroups", ReplyAction="http://tempuri.org/IDRCAdminService/GetDrcSecurityGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/GetDrcSecurityGroupsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SecurityGroupCollection GetDrcSecurityGroups(int iDRCID, SydaRel.EvdavexServices.ServiceGroupFields eFields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetDrcSecurityGroups", ReplyAction="http://tempuri.org/IDRCAdminService/GetDrcSecurityGroupsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SecurityGroupCollection> GetDrcSecurityGroupsAsync(int iDRCID, SydaRel.EvdavexServices.ServiceGroupFields eFields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/AddUsersToDrcSecurityGroup", ReplyAction="http://tempuri.org/IDRCAdminService/AddUsersToDrcSecurityGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/AddUsersToDrcSecurityGroupEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void AddUsersToDrcSecurityGroup(int iSecurityGroupID, int[] aUserIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/AddUsersToDrcSecurityGroup", ReplyAction="http://tempuri.org/IDRCAdminService/AddUsersToDrcSecurityGroupResponse")]
        System.Threading.Tasks.Task AddUsersToDrcSecurityGroupAsync(int iSecurityGroupID, int[] aUserIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/InviteUsersWithEmailToDrc", ReplyAction="http://tempuri.org/IDRCAdminService/InviteUsersWithEmailToDrcResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/InviteUsersWithEmailToDrcEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.User[] InviteUsersWithEmailToDrc(int drcId, string[] aUsers, int iGroupID, int iLanguageID, string sComment, bool sendEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/InviteUsersWithEmailToDrc", ReplyAction="http://tempuri.org/IDRCAdminService/InviteUsersWithEmailToDrcResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.User[]> InviteUsersWithEmailToDrcAsync(int drcId, string[] aUsers, int iGroupID, int iLanguageID, string sComment, bool sendEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/RemoveUsersFromDrcSecurityGroup", ReplyAction="http://tempuri.org/IDRCAdminService/RemoveUsersFromDrcSecurityGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/RemoveUsersFromDrcSecurityGroupEvdavexFaultFau" +
            "lt", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void RemoveUsersFromDrcSecurityGroup(int iSecurityGroupID, int[] aUserIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/RemoveUsersFromDrcSecurityGroup", ReplyAction="http://tempuri.org/IDRCAdminService/RemoveUsersFromDrcSecurityGroupResponse")]
        System.Threading.Tasks.Task RemoveUsersFromDrcSecurityGroupAsync(int iSecurityGroupID, int[] aUserIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/DeleteUserFromDRC", ReplyAction="http://tempuri.org/IDRCAdminService/DeleteUserFromDRCResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/DeleteUserFromDRCEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void DeleteUserFromDRC(int iDrcId, int iUserId, int iReplacementUserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/DeleteUserFromDRC", ReplyAction="http://tempuri.org/IDRCAdminService/DeleteUserFromDRCResponse")]
        System.Threading.Tasks.Task DeleteUserFromDRCAsync(int iDrcId, int iUserId, int iReplacementUserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/ChangeUserStatusInDRC", ReplyAction="http://tempuri.org/IDRCAdminService/ChangeUserStatusInDRCResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/ChangeUserStatusInDRCEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void ChangeUserStatusInDRC(int iDrcId, int iUserId, SydaRel.EvdavexServices.UserStatus eUserStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/ChangeUserStatusInDRC", ReplyAction="http://tempuri.org/IDRCAdminService/ChangeUserStatusInDRCResponse")]
        System.Threading.Tasks.Task ChangeUserStatusInDRCAsync(int iDrcId, int iUserId, SydaRel.EvdavexServices.UserStatus eUserStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/OpenDrcDataroom", ReplyAction="http://tempuri.org/IDRCAdminService/OpenDrcDataroomResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/OpenDrcDataroomEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void OpenDrcDataroom(int dataroomId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/OpenDrcDataroom", ReplyAction="http://tempuri.org/IDRCAdminService/OpenDrcDataroomResponse")]
        System.Threading.Tasks.Task OpenDrcDataroomAsync(int dataroomId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/CloseDrcDataroom", ReplyAction="http://tempuri.org/IDRCAdminService/CloseDrcDataroomResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/CloseDrcDataroomEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void CloseDrcDataroom(int dataroomId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/CloseDrcDataroom", ReplyAction="http://tempuri.org/IDRCAdminService/CloseDrcDataroomResponse")]
        System.Threading.Tasks.Task CloseDrcDataroomAsync(int dataroomId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/DeleteDrcDataroom", ReplyAction="http://tempuri.org/IDRCAdminService/DeleteDrcDataroomResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/DeleteDrcDataroomEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void DeleteDrcDataroom(int dataroomId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/DeleteDrcDataroom", ReplyAction="http://tempuri.org/IDRCAdminService/DeleteDrcDataroomResponse")]
        System.Threading.Tasks.Task DeleteDrcDataroomAsync(int dataroomId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/RevokeAllTokensForUserInDrc", ReplyAction="http://tempuri.org/IDRCAdminService/RevokeAllTokensForUserInDrcResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/RevokeAllTokensForUserInDrcEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void RevokeAllTokensForUserInDrc(int drcId, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/RevokeAllTokensForUserInDrc", ReplyAction="http://tempuri.org/IDRCAdminService/RevokeAllTokensForUserInDrcResponse")]
        System.Threading.Tasks.Task RevokeAllTokensForUserInDrcAsync(int drcId, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetDrcUser", ReplyAction="http://tempuri.org/IDRCAdminService/GetDrcUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/GetDrcUserEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ServiceDataroomUserCollection GetDrcUser(int iDRCID, int iUserID, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetDrcUser", ReplyAction="http://tempuri.org/IDRCAdminService/GetDrcUserResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ServiceDataroomUserCollection> GetDrcUserAsync(int iDRCID, int iUserID, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetAvailableDRCProperties", ReplyAction="http://tempuri.org/IDRCAdminService/GetAvailableDRCPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/GetAvailableDRCPropertiesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ServicePropertyCollection GetAvailableDRCProperties(int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetAvailableDRCProperties", ReplyAction="http://tempuri.org/IDRCAdminService/GetAvailableDRCPropertiesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ServicePropertyCollection> GetAvailableDRCPropertiesAsync(int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/SetDRCProperties", ReplyAction="http://tempuri.org/IDRCAdminService/SetDRCPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/SetDRCPropertiesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.DRC SetDRCProperties(int drcId, SydaRel.EvdavexServices.PropertyAndValue[] aProperties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/SetDRCProperties", ReplyAction="http://tempuri.org/IDRCAdminService/SetDRCPropertiesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.DRC> SetDRCPropertiesAsync(int drcId, SydaRel.EvdavexServices.PropertyAndValue[] aProperties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetDRC", ReplyAction="http://tempuri.org/IDRCAdminService/GetDRCResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/GetDRCEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.DRC GetDRC(int drcId, SydaRel.EvdavexServices.DRCFields DRCFields, string[] properties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetDRC", ReplyAction="http://tempuri.org/IDRCAdminService/GetDRCResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.DRC> GetDRCAsync(int drcId, SydaRel.EvdavexServices.DRCFields DRCFields, string[] properties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetOngoingAudits", ReplyAction="http://tempuri.org/IDRCAdminService/GetOngoingAuditsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/GetOngoingAuditsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.OngoingAudit[] GetOngoingAudits(int drcId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetOngoingAudits", ReplyAction="http://tempuri.org/IDRCAdminService/GetOngoingAuditsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.OngoingAudit[]> GetOngoingAuditsAsync(int drcId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetAuditComments", ReplyAction="http://tempuri.org/IDRCAdminService/GetAuditCommentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/GetAuditCommentsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.AuditComments[] GetAuditComments(int drcId, int dataroomId, int auditorId, System.DateTime startDate, System.Nullable<System.DateTime> endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetAuditComments", ReplyAction="http://tempuri.org/IDRCAdminService/GetAuditCommentsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.AuditComments[]> GetAuditCommentsAsync(int drcId, int dataroomId, int auditorId, System.DateTime startDate, System.Nullable<System.DateTime> endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetCompletedAudits", ReplyAction="http://tempuri.org/IDRCAdminService/GetCompletedAuditsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IDRCAdminService/GetCompletedAuditsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Audit[] GetCompletedAudits(int drcId, System.DateTime dtStartDate, System.Nullable<int> dataroomId, System.Nullable<System.DateTime> dtEndDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDRCAdminService/GetCompletedAudits", ReplyAction="http://tempuri.org/IDRCAdminService/GetCompletedAuditsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Audit[]> GetCompletedAuditsAsync(int drcId, System.DateTime dtStartDate, System.Nullable<int> dataroomId, System.Nullable<System.DateTime> dtEndDate);
    }
}
