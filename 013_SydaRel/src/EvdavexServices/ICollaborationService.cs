namespace SydaRel.EvdavexServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SydaRel.EvdavexServices.ICollaborationService")]
    public interface ICollaborationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/AddCollaborators", ReplyAction="http://tempuri.org/ICollaborationService/AddCollaboratorsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/AddCollaboratorsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.User[] AddCollaborators(int iCollaborationItemID, string[] aContributorEmails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/AddCollaborators", ReplyAction="http://tempuri.org/ICollaborationService/AddCollaboratorsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.User[]> AddCollaboratorsAsync(int iCollaborationItemID, string[] aContributorEmails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/RemoveCollaborator", ReplyAction="http://tempuri.org/ICollaborationService/RemoveCollaboratorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/RemoveCollaboratorEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void RemoveCollaborator(int iItemID, int iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/RemoveCollaborator", ReplyAction="http://tempuri.org/ICollaborationService/RemoveCollaboratorResponse")]
        System.Threading.Tasks.Task RemoveCollaboratorAsync(int iItemID, int iUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateTask", ReplyAction="http://tempuri.org/ICollaborationService/CreateTaskResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateTaskEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Task CreateTask(int iParentItemID, string sName, System.Nullable<System.DateTime> dtEndDate, string sDescription, string[] aContributorEmails, System.Nullable<int> intResultsObjectID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateTask", ReplyAction="http://tempuri.org/ICollaborationService/CreateTaskResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Task> CreateTaskAsync(int iParentItemID, string sName, System.Nullable<System.DateTime> dtEndDate, string sDescription, string[] aContributorEmails, System.Nullable<int> intResultsObjectID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/SetContributorStatus", ReplyAction="http://tempuri.org/ICollaborationService/SetContributorStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/SetContributorStatusEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void SetContributorStatus(int iTaskID, SydaRel.EvdavexServices.ContributorStatus eContributorStatus, string sComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/SetContributorStatus", ReplyAction="http://tempuri.org/ICollaborationService/SetContributorStatusResponse")]
        System.Threading.Tasks.Task SetContributorStatusAsync(int iTaskID, SydaRel.EvdavexServices.ContributorStatus eContributorStatus, string sComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateVote", ReplyAction="http://tempuri.org/ICollaborationService/CreateVoteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateVoteEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Vote CreateVote(int iParentItemID, string sName, string sDescription, string[] aContributorEmails, System.Nullable<System.DateTime> oEndDate, bool bIndividualVotingVisibleToAll, SydaRel.EvdavexServices.PollResultType ePollResultType, int iPercentNeeded, int iPositiveVotesNeeded, System.Nullable<int> iLinkedObjectID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateVote", ReplyAction="http://tempuri.org/ICollaborationService/CreateVoteResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Vote> CreateVoteAsync(int iParentItemID, string sName, string sDescription, string[] aContributorEmails, System.Nullable<System.DateTime> oEndDate, bool bIndividualVotingVisibleToAll, SydaRel.EvdavexServices.PollResultType ePollResultType, int iPercentNeeded, int iPositiveVotesNeeded, System.Nullable<int> iLinkedObjectID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateVoteWithVotingOption", ReplyAction="http://tempuri.org/ICollaborationService/CreateVoteWithVotingOptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateVoteWithVotingOptionEvdavexFaultFault" +
            "", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Vote CreateVoteWithVotingOption(int iParentItemID, string sName, string sDescription, string[] aContributorEmails, System.Nullable<System.DateTime> oEndDate, bool bIndividualVotingVisibleToAll, SydaRel.EvdavexServices.PollResultType ePollResultType, int iPercentNeeded, int iPositiveVotesNeeded, System.Nullable<int> iLinkedObjectID, bool bVotingOptionYesNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateVoteWithVotingOption", ReplyAction="http://tempuri.org/ICollaborationService/CreateVoteWithVotingOptionResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Vote> CreateVoteWithVotingOptionAsync(int iParentItemID, string sName, string sDescription, string[] aContributorEmails, System.Nullable<System.DateTime> oEndDate, bool bIndividualVotingVisibleToAll, SydaRel.EvdavexServices.PollResultType ePollResultType, int iPercentNeeded, int iPositiveVotesNeeded, System.Nullable<int> iLinkedObjectID, bool bVotingOptionYesNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/SetVoterStatus", ReplyAction="http://tempuri.org/ICollaborationService/SetVoterStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/SetVoterStatusEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void SetVoterStatus(int iVoteID, SydaRel.EvdavexServices.VoterStatus eVoteStatus, string sComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/SetVoterStatus", ReplyAction="http://tempuri.org/ICollaborationService/SetVoterStatusResponse")]
        System.Threading.Tasks.Task SetVoterStatusAsync(int iVoteID, SydaRel.EvdavexServices.VoterStatus eVoteStatus, string sComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateMilestone", ReplyAction="http://tempuri.org/ICollaborationService/CreateMilestoneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateMilestoneEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Milestone CreateMilestone(int iFolderID, string sName, int[] aItemIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateMilestone", ReplyAction="http://tempuri.org/ICollaborationService/CreateMilestoneResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Milestone> CreateMilestoneAsync(int iFolderID, string sName, int[] aItemIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateQuestion", ReplyAction="http://tempuri.org/ICollaborationService/CreateQuestionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateQuestionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.QandA CreateQuestion(int iLinkedItemID, bool bIsPublic, string sQuestion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateQuestion", ReplyAction="http://tempuri.org/ICollaborationService/CreateQuestionResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.QandA> CreateQuestionAsync(int iLinkedItemID, bool bIsPublic, string sQuestion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateAnswer", ReplyAction="http://tempuri.org/ICollaborationService/CreateAnswerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateAnswerEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void CreateAnswer(int iQuestionID, int iGroupFrom, System.Nullable<int> iGroupTo, string sAnswer, string sComment, System.Nullable<int> iAnswerReferenceObjectID, bool bMakePublic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateAnswer", ReplyAction="http://tempuri.org/ICollaborationService/CreateAnswerResponse")]
        System.Threading.Tasks.Task CreateAnswerAsync(int iQuestionID, int iGroupFrom, System.Nullable<int> iGroupTo, string sAnswer, string sComment, System.Nullable<int> iAnswerReferenceObjectID, bool bMakePublic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/ReleaseQuestion", ReplyAction="http://tempuri.org/ICollaborationService/ReleaseQuestionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/ReleaseQuestionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.QandA ReleaseQuestion(int iQuestionID, int iGroupFrom);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/ReleaseQuestion", ReplyAction="http://tempuri.org/ICollaborationService/ReleaseQuestionResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.QandA> ReleaseQuestionAsync(int iQuestionID, int iGroupFrom);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/ForwardQuestion", ReplyAction="http://tempuri.org/ICollaborationService/ForwardQuestionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/ForwardQuestionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void ForwardQuestion(int iQuestionID, int iGroupFrom, System.Nullable<int> iGroupTo, string sComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/ForwardQuestion", ReplyAction="http://tempuri.org/ICollaborationService/ForwardQuestionResponse")]
        System.Threading.Tasks.Task ForwardQuestionAsync(int iQuestionID, int iGroupFrom, System.Nullable<int> iGroupTo, string sComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/ReverseQuestion", ReplyAction="http://tempuri.org/ICollaborationService/ReverseQuestionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/ReverseQuestionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void ReverseQuestion(int iQuestionID, int iGroupFrom, string sComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/ReverseQuestion", ReplyAction="http://tempuri.org/ICollaborationService/ReverseQuestionResponse")]
        System.Threading.Tasks.Task ReverseQuestionAsync(int iQuestionID, int iGroupFrom, string sComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/ReassignQuestion", ReplyAction="http://tempuri.org/ICollaborationService/ReassignQuestionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/ReassignQuestionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void ReassignQuestion(int iQuestionID, int[] aGroupID, string sComment, System.Nullable<int> iAssignToUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/ReassignQuestion", ReplyAction="http://tempuri.org/ICollaborationService/ReassignQuestionResponse")]
        System.Threading.Tasks.Task ReassignQuestionAsync(int iQuestionID, int[] aGroupID, string sComment, System.Nullable<int> iAssignToUserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetReplies", ReplyAction="http://tempuri.org/ICollaborationService/GetRepliesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetRepliesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.QandA_ReplyCollection GetReplies(int iQuestionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetReplies", ReplyAction="http://tempuri.org/ICollaborationService/GetRepliesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.QandA_ReplyCollection> GetRepliesAsync(int iQuestionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetNextStageGroups", ReplyAction="http://tempuri.org/ICollaborationService/GetNextStageGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetNextStageGroupsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        int[] GetNextStageGroups(int iQuestionID, int iGroupFrom);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetNextStageGroups", ReplyAction="http://tempuri.org/ICollaborationService/GetNextStageGroupsResponse")]
        System.Threading.Tasks.Task<int[]> GetNextStageGroupsAsync(int iQuestionID, int iGroupFrom);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetStageGroups", ReplyAction="http://tempuri.org/ICollaborationService/GetStageGroupsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetStageGroupsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        int[] GetStageGroups(int iQuestionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetStageGroups", ReplyAction="http://tempuri.org/ICollaborationService/GetStageGroupsResponse")]
        System.Threading.Tasks.Task<int[]> GetStageGroupsAsync(int iQuestionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetEventTypeTemplates", ReplyAction="http://tempuri.org/ICollaborationService/GetEventTypeTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetEventTypeTemplatesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.CalendarEventTemplateCollection GetEventTypeTemplates(int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetEventTypeTemplates", ReplyAction="http://tempuri.org/ICollaborationService/GetEventTypeTemplatesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.CalendarEventTemplateCollection> GetEventTypeTemplatesAsync(int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetEventTypeAttachmentTemplates", ReplyAction="http://tempuri.org/ICollaborationService/GetEventTypeAttachmentTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetEventTypeAttachmentTemplatesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.EventTypeAttachmentCollection GetEventTypeAttachmentTemplates(int iDataroomID, int iTemplateID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetEventTypeAttachmentTemplates", ReplyAction="http://tempuri.org/ICollaborationService/GetEventTypeAttachmentTemplatesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.EventTypeAttachmentCollection> GetEventTypeAttachmentTemplatesAsync(int iDataroomID, int iTemplateID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetCalendarItems", ReplyAction="http://tempuri.org/ICollaborationService/GetCalendarItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetCalendarItemsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.BLItemCollection GetCalendarItems(int iDataroomID, System.DateTime dtStart, System.DateTime dtEnd, SydaRel.EvdavexServices.ItemType[] oItemTypes, SydaRel.EvdavexServices.ItemFields eFields, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetCalendarItems", ReplyAction="http://tempuri.org/ICollaborationService/GetCalendarItemsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.BLItemCollection> GetCalendarItemsAsync(int iDataroomID, System.DateTime dtStart, System.DateTime dtEnd, SydaRel.EvdavexServices.ItemType[] oItemTypes, SydaRel.EvdavexServices.ItemFields eFields, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateCalendarEvent", ReplyAction="http://tempuri.org/ICollaborationService/CreateCalendarEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateCalendarEventEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.CalendarEvent CreateCalendarEvent(int iDataroomID, SydaRel.EvdavexServices.CreateEventParameters oServiceCreateParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateCalendarEvent", ReplyAction="http://tempuri.org/ICollaborationService/CreateCalendarEventResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.CalendarEvent> CreateCalendarEventAsync(int iDataroomID, SydaRel.EvdavexServices.CreateEventParameters oServiceCreateParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateMailItem", ReplyAction="http://tempuri.org/ICollaborationService/CreateMailItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateMailItemEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.CreateMailItemResponse CreateMailItem(SydaRel.EvdavexServices.CreateMailItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateMailItem", ReplyAction="http://tempuri.org/ICollaborationService/CreateMailItemResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.CreateMailItemResponse> CreateMailItemAsync(SydaRel.EvdavexServices.CreateMailItemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/SetParticipantStatus", ReplyAction="http://tempuri.org/ICollaborationService/SetParticipantStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/SetParticipantStatusEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void SetParticipantStatus(int iEventID, SydaRel.EvdavexServices.ParticipantStatus eParticipantStatus, string sComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/SetParticipantStatus", ReplyAction="http://tempuri.org/ICollaborationService/SetParticipantStatusResponse")]
        System.Threading.Tasks.Task SetParticipantStatusAsync(int iEventID, SydaRel.EvdavexServices.ParticipantStatus eParticipantStatus, string sComment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetCollaborators", ReplyAction="http://tempuri.org/ICollaborationService/GetCollaboratorsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetCollaboratorsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.UserCollection GetCollaborators(int iCollaborationItemID, SydaRel.EvdavexServices.UserFields eUserFields, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetCollaborators", ReplyAction="http://tempuri.org/ICollaborationService/GetCollaboratorsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.UserCollection> GetCollaboratorsAsync(int iCollaborationItemID, SydaRel.EvdavexServices.UserFields eUserFields, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetAttachments", ReplyAction="http://tempuri.org/ICollaborationService/GetAttachmentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetAttachmentsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.BLItemCollection GetAttachments(int iEventID, SydaRel.EvdavexServices.ItemFields eItemFields, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetAttachments", ReplyAction="http://tempuri.org/ICollaborationService/GetAttachmentsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.BLItemCollection> GetAttachmentsAsync(int iEventID, SydaRel.EvdavexServices.ItemFields eItemFields, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetReview", ReplyAction="http://tempuri.org/ICollaborationService/GetReviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetReviewEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Review GetReview(int iReviewID, SydaRel.EvdavexServices.ReviewFields eFields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetReview", ReplyAction="http://tempuri.org/ICollaborationService/GetReviewResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Review> GetReviewAsync(int iReviewID, SydaRel.EvdavexServices.ReviewFields eFields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateReview", ReplyAction="http://tempuri.org/ICollaborationService/CreateReviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateReviewEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Review CreateReview(int iItemID, int iItemVersion, string sTitle, SydaRel.EvdavexServices.ReviewStatus eReviewStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateReview", ReplyAction="http://tempuri.org/ICollaborationService/CreateReviewResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Review> CreateReviewAsync(int iItemID, int iItemVersion, string sTitle, SydaRel.EvdavexServices.ReviewStatus eReviewStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/ShareReview", ReplyAction="http://tempuri.org/ICollaborationService/ShareReviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/ShareReviewEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void ShareReview(int iReviewID, string sMessageSubject, string sMessageBody, System.DateTime dtMailItemDue, System.DateTime dtReviewDeadline, int[] aToUserIDs, int[] aToGroupIDs, int[] aCCUserIDs, int[] aCCGroupIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/ShareReview", ReplyAction="http://tempuri.org/ICollaborationService/ShareReviewResponse")]
        System.Threading.Tasks.Task ShareReviewAsync(int iReviewID, string sMessageSubject, string sMessageBody, System.DateTime dtMailItemDue, System.DateTime dtReviewDeadline, int[] aToUserIDs, int[] aToGroupIDs, int[] aCCUserIDs, int[] aCCGroupIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetReviews", ReplyAction="http://tempuri.org/ICollaborationService/GetReviewsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetReviewsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ReviewCollection GetReviews(int iDocumentID, int iDocumentVersion, SydaRel.EvdavexServices.ReviewFields eFields, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetReviews", ReplyAction="http://tempuri.org/ICollaborationService/GetReviewsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ReviewCollection> GetReviewsAsync(int iDocumentID, int iDocumentVersion, SydaRel.EvdavexServices.ReviewFields eFields, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetReviewsByUserParticipation", ReplyAction="http://tempuri.org/ICollaborationService/GetReviewsByUserParticipationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetReviewsByUserParticipationEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ReviewCollection GetReviewsByUserParticipation(int iDataroomID, bool bIncludeOrganizerReviews, bool bIncludeParticipantReviews, bool bIncludeEndedReviews, SydaRel.EvdavexServices.ReviewFields eFields, System.Nullable<System.DateTime> dtStart, System.Nullable<System.DateTime> dtEnd, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetReviewsByUserParticipation", ReplyAction="http://tempuri.org/ICollaborationService/GetReviewsByUserParticipationResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ReviewCollection> GetReviewsByUserParticipationAsync(int iDataroomID, bool bIncludeOrganizerReviews, bool bIncludeParticipantReviews, bool bIncludeEndedReviews, SydaRel.EvdavexServices.ReviewFields eFields, System.Nullable<System.DateTime> dtStart, System.Nullable<System.DateTime> dtEnd, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/GetAnnotationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetAnnotationEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.AnnotationBase GetAnnotation(int iAnnotationID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/GetAnnotationResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.AnnotationBase> GetAnnotationAsync(int iAnnotationID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetAnnotations", ReplyAction="http://tempuri.org/ICollaborationService/GetAnnotationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetAnnotationsEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.AnnotationBaseCollection GetAnnotations(int iReviewID, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetAnnotations", ReplyAction="http://tempuri.org/ICollaborationService/GetAnnotationsResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.AnnotationBaseCollection> GetAnnotationsAsync(int iReviewID, int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateTextAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/CreateTextAnnotationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateTextAnnotationEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.TextAnnotation CreateTextAnnotation(int iReviewID, int iPage, SydaRel.EvdavexServices.AnnotationPoint oLocation, string sText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateTextAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/CreateTextAnnotationResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.TextAnnotation> CreateTextAnnotationAsync(int iReviewID, int iPage, SydaRel.EvdavexServices.AnnotationPoint oLocation, string sText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateFreeTextAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/CreateFreeTextAnnotationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateFreeTextAnnotationEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.FreeTextAnnotation CreateFreeTextAnnotation(int iReviewID, int iPage, SydaRel.EvdavexServices.AnnotationRegion oLocation, string sText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateFreeTextAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/CreateFreeTextAnnotationResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.FreeTextAnnotation> CreateFreeTextAnnotationAsync(int iReviewID, int iPage, SydaRel.EvdavexServices.AnnotationRegion oLocation, string sText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateHighlightAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/CreateHighlightAnnotationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateHighlightAnnotationEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.HighlightAnnotation CreateHighlightAnnotation(int iReviewID, int iPage, SydaRel.EvdavexServices.AnnotationColor oColor, SydaRel.EvdavexServices.AnnotationRegion[] aRects, string sText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateHighlightAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/CreateHighlightAnnotationResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.HighlightAnnotation> CreateHighlightAnnotationAsync(int iReviewID, int iPage, SydaRel.EvdavexServices.AnnotationColor oColor, SydaRel.EvdavexServices.AnnotationRegion[] aRects, string sText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateStrikeoutAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/CreateStrikeoutAnnotationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateStrikeoutAnnotationEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.StrikeoutAnnotation CreateStrikeoutAnnotation(int iReviewID, int iPage, SydaRel.EvdavexServices.AnnotationColor oColor, SydaRel.EvdavexServices.AnnotationRegion[] aRects, string sText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateStrikeoutAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/CreateStrikeoutAnnotationResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.StrikeoutAnnotation> CreateStrikeoutAnnotationAsync(int iReviewID, int iPage, SydaRel.EvdavexServices.AnnotationColor oColor, SydaRel.EvdavexServices.AnnotationRegion[] aRects, string sText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateUnderlineAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/CreateUnderlineAnnotationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateUnderlineAnnotationEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.UnderlineAnnotation CreateUnderlineAnnotation(int iReviewID, int iPage, SydaRel.EvdavexServices.AnnotationColor oColor, SydaRel.EvdavexServices.AnnotationRegion[] aRects, string sText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateUnderlineAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/CreateUnderlineAnnotationResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.UnderlineAnnotation> CreateUnderlineAnnotationAsync(int iReviewID, int iPage, SydaRel.EvdavexServices.AnnotationColor oColor, SydaRel.EvdavexServices.AnnotationRegion[] aRects, string sText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateInkAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/CreateInkAnnotationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/CreateInkAnnotationEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.InkAnnotation CreateInkAnnotation(int iReviewID, int iPage, SydaRel.EvdavexServices.AnnotationColor oColor, SydaRel.EvdavexServices.AnnotationPoint[][] aGesturesLocationPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/CreateInkAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/CreateInkAnnotationResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.InkAnnotation> CreateInkAnnotationAsync(int iReviewID, int iPage, SydaRel.EvdavexServices.AnnotationColor oColor, SydaRel.EvdavexServices.AnnotationPoint[][] aGesturesLocationPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/UpdateAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/UpdateAnnotationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/UpdateAnnotationEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void UpdateAnnotation(int iAnnotationID, SydaRel.EvdavexServices.AnnotationFields oFields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/UpdateAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/UpdateAnnotationResponse")]
        System.Threading.Tasks.Task UpdateAnnotationAsync(int iAnnotationID, SydaRel.EvdavexServices.AnnotationFields oFields);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/DeleteAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/DeleteAnnotationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/DeleteAnnotationEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void DeleteAnnotation(int iAnnotationID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/DeleteAnnotation", ReplyAction="http://tempuri.org/ICollaborationService/DeleteAnnotationResponse")]
        System.Threading.Tasks.Task DeleteAnnotationAsync(int iAnnotationID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetMailItemsFromTokens", ReplyAction="http://tempuri.org/ICollaborationService/GetMailItemsFromTokensResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/GetMailItemsFromTokensEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.MailItemCollection GetMailItemsFromTokens(SydaRel.EvdavexServices.MailItemParameters mailItemFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/GetMailItemsFromTokens", ReplyAction="http://tempuri.org/ICollaborationService/GetMailItemsFromTokensResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.MailItemCollection> GetMailItemsFromTokensAsync(SydaRel.EvdavexServices.MailItemParameters mailItemFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/RemoveRecipient", ReplyAction="http://tempuri.org/ICollaborationService/RemoveRecipientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/RemoveRecipientEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.MailItem RemoveRecipient(int iMailItemID, string sEmailAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/RemoveRecipient", ReplyAction="http://tempuri.org/ICollaborationService/RemoveRecipientResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.MailItem> RemoveRecipientAsync(int iMailItemID, string sEmailAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/SendMessage", ReplyAction="http://tempuri.org/ICollaborationService/SendMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/SendMessageEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void SendMessage(int drcid, string sSubject, string sBody, string[] aRecipients);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/SendMessage", ReplyAction="http://tempuri.org/ICollaborationService/SendMessageResponse")]
        System.Threading.Tasks.Task SendMessageAsync(int drcid, string sSubject, string sBody, string[] aRecipients);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/SetItemNotification", ReplyAction="http://tempuri.org/ICollaborationService/SetItemNotificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ICollaborationService/SetItemNotificationEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.NotificationGroup[] SetItemNotification(int iItemID, SydaRel.EvdavexServices.NotificationGroup[] notificationgroups, SydaRel.EvdavexServices.NotificationDeliveryType notificationType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICollaborationService/SetItemNotification", ReplyAction="http://tempuri.org/ICollaborationService/SetItemNotificationResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.NotificationGroup[]> SetItemNotificationAsync(int iItemID, SydaRel.EvdavexServices.NotificationGroup[] notificationgroups, SydaRel.EvdavexServices.NotificationDeliveryType notificationType);
    }
}
