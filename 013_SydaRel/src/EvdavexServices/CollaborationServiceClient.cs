namespace SydaRel.EvdavexServices {
    
    
    /// <summary>
    /// Evdavex Collaboration Service is used for the distribution of emails and web notifications.
    /// <para>To reduce the risk of mail server blacklisting caused by bulk messaging please consider:
    /// Any email and notification messages distributed in context of observing options should be delivered using BL:NotifyObservers.
    /// Any email messages that need to be distributed to many recipients with an own email token in context of observing options could be delivered using SendMessage.
    /// All email generated from user interaction with Evdavex interfaces will be queued and rate limitated by design.
    /// Collaboration Service must be used for any other case not covered by these specification. Current excluded operations are:
    /// e.g. Immediately sent Participant Observer in the Meeting Folder; will NOT be queued.
    /// </para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class CollaborationServiceClient : System.ServiceModel.ClientBase<ICollaborationService>, ICollaborationService {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CollaborationServiceClient() : base() {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CollaborationServiceClient(string endpointConfigurationName) : base(endpointConfigurationName) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CollaborationServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CollaborationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CollaborationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public User[] AddCollaborators(int iCollaborationItemID, string[] aContributorEmails) {
            return base.Channel.AddCollaborators(iCollaborationItemID, aContributorEmails);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<User[]> AddCollaboratorsAsync(int iCollaborationItemID, string[] aContributorEmails) {
            return base.Channel.AddCollaboratorsAsync(iCollaborationItemID, aContributorEmails);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveCollaborator(int iItemID, int iUserID) {
            base.Channel.RemoveCollaborator(iItemID, iUserID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task RemoveCollaboratorAsync(int iItemID, int iUserID) {
            return base.Channel.RemoveCollaboratorAsync(iItemID, iUserID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Task CreateTask(int iParentItemID, string sName, System.Nullable<System.DateTime> dtEndDate, string sDescription, string[] aContributorEmails, System.Nullable<int> intResultsObjectID) {
            return base.Channel.CreateTask(iParentItemID, sName, dtEndDate, sDescription, aContributorEmails, intResultsObjectID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Task> CreateTaskAsync(int iParentItemID, string sName, System.Nullable<System.DateTime> dtEndDate, string sDescription, string[] aContributorEmails, System.Nullable<int> intResultsObjectID) {
            return base.Channel.CreateTaskAsync(iParentItemID, sName, dtEndDate, sDescription, aContributorEmails, intResultsObjectID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetContributorStatus(int iTaskID, ContributorStatus eContributorStatus, string sComment) {
            base.Channel.SetContributorStatus(iTaskID, eContributorStatus, sComment);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetContributorStatusAsync(int iTaskID, ContributorStatus eContributorStatus, string sComment) {
            return base.Channel.SetContributorStatusAsync(iTaskID, eContributorStatus, sComment);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vote CreateVote(int iParentItemID, string sName, string sDescription, string[] aContributorEmails, System.Nullable<System.DateTime> oEndDate, bool bIndividualVotingVisibleToAll, PollResultType ePollResultType, int iPercentNeeded, int iPositiveVotesNeeded, System.Nullable<int> iLinkedObjectID) {
            return base.Channel.CreateVote(iParentItemID, sName, sDescription, aContributorEmails, oEndDate, bIndividualVotingVisibleToAll, ePollResultType, iPercentNeeded, iPositiveVotesNeeded, iLinkedObjectID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Vote> CreateVoteAsync(int iParentItemID, string sName, string sDescription, string[] aContributorEmails, System.Nullable<System.DateTime> oEndDate, bool bIndividualVotingVisibleToAll, PollResultType ePollResultType, int iPercentNeeded, int iPositiveVotesNeeded, System.Nullable<int> iLinkedObjectID) {
            return base.Channel.CreateVoteAsync(iParentItemID, sName, sDescription, aContributorEmails, oEndDate, bIndividualVotingVisibleToAll, ePollResultType, iPercentNeeded, iPositiveVotesNeeded, iLinkedObjectID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vote CreateVoteWithVotingOption(int iParentItemID, string sName, string sDescription, string[] aContributorEmails, System.Nullable<System.DateTime> oEndDate, bool bIndividualVotingVisibleToAll, PollResultType ePollResultType, int iPercentNeeded, int iPositiveVotesNeeded, System.Nullable<int> iLinkedObjectID, bool bVotingOptionYesNo) {
            return base.Channel.CreateVoteWithVotingOption(iParentItemID, sName, sDescription, aContributorEmails, oEndDate, bIndividualVotingVisibleToAll, ePollResultType, iPercentNeeded, iPositiveVotesNeeded, iLinkedObjectID, bVotingOptionYesNo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Vote> CreateVoteWithVotingOptionAsync(int iParentItemID, string sName, string sDescription, string[] aContributorEmails, System.Nullable<System.DateTime> oEndDate, bool bIndividualVotingVisibleToAll, PollResultType ePollResultType, int iPercentNeeded, int iPositiveVotesNeeded, System.Nullable<int> iLinkedObjectID, bool bVotingOptionYesNo) {
            return base.Channel.CreateVoteWithVotingOptionAsync(iParentItemID, sName, sDescription, aContributorEmails, oEndDate, bIndividualVotingVisibleToAll, ePollResultType, iPercentNeeded, iPositiveVotesNeeded, iLinkedObjectID, bVotingOptionYesNo);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetVoterStatus(int iVoteID, VoterStatus eVoteStatus, string sComment) {
            base.Channel.SetVoterStatus(iVoteID, eVoteStatus, sComment);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetVoterStatusAsync(int iVoteID, VoterStatus eVoteStatus, string sComment) {
            return base.Channel.SetVoterStatusAsync(iVoteID, eVoteStatus, sComment);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Milestone CreateMilestone(int iFolderID, string sName, int[] aItemIDs) {
            return base.Channel.CreateMilestone(iFolderID, sName, aItemIDs);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Milestone> CreateMilestoneAsync(int iFolderID, string sName, int[] aItemIDs) {
            return base.Channel.CreateMilestoneAsync(iFolderID, sName, aItemIDs);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public QandA CreateQuestion(int iLinkedItemID, bool bIsPublic, string sQuestion) {
            return base.Channel.CreateQuestion(iLinkedItemID, bIsPublic, sQuestion);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<QandA> CreateQuestionAsync(int iLinkedItemID, bool bIsPublic, string sQuestion) {
            return base.Channel.CreateQuestionAsync(iLinkedItemID, bIsPublic, sQuestion);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CreateAnswer(int iQuestionID, int iGroupFrom, System.Nullable<int> iGroupTo, string sAnswer, string sComment, System.Nullable<int> iAnswerReferenceObjectID, bool bMakePublic) {
            base.Channel.CreateAnswer(iQuestionID, iGroupFrom, iGroupTo, sAnswer, sComment, iAnswerReferenceObjectID, bMakePublic);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task CreateAnswerAsync(int iQuestionID, int iGroupFrom, System.Nullable<int> iGroupTo, string sAnswer, string sComment, System.Nullable<int> iAnswerReferenceObjectID, bool bMakePublic) {
            return base.Channel.CreateAnswerAsync(iQuestionID, iGroupFrom, iGroupTo, sAnswer, sComment, iAnswerReferenceObjectID, bMakePublic);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public QandA ReleaseQuestion(int iQuestionID, int iGroupFrom) {
            return base.Channel.ReleaseQuestion(iQuestionID, iGroupFrom);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<QandA> ReleaseQuestionAsync(int iQuestionID, int iGroupFrom) {
            return base.Channel.ReleaseQuestionAsync(iQuestionID, iGroupFrom);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ForwardQuestion(int iQuestionID, int iGroupFrom, System.Nullable<int> iGroupTo, string sComment) {
            base.Channel.ForwardQuestion(iQuestionID, iGroupFrom, iGroupTo, sComment);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task ForwardQuestionAsync(int iQuestionID, int iGroupFrom, System.Nullable<int> iGroupTo, string sComment) {
            return base.Channel.ForwardQuestionAsync(iQuestionID, iGroupFrom, iGroupTo, sComment);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReverseQuestion(int iQuestionID, int iGroupFrom, string sComment) {
            base.Channel.ReverseQuestion(iQuestionID, iGroupFrom, sComment);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task ReverseQuestionAsync(int iQuestionID, int iGroupFrom, string sComment) {
            return base.Channel.ReverseQuestionAsync(iQuestionID, iGroupFrom, sComment);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReassignQuestion(int iQuestionID, int[] aGroupID, string sComment, System.Nullable<int> iAssignToUserID) {
            base.Channel.ReassignQuestion(iQuestionID, aGroupID, sComment, iAssignToUserID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task ReassignQuestionAsync(int iQuestionID, int[] aGroupID, string sComment, System.Nullable<int> iAssignToUserID) {
            return base.Channel.ReassignQuestionAsync(iQuestionID, aGroupID, sComment, iAssignToUserID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public QandA_ReplyCollection GetReplies(int iQuestionID) {
            return base.Channel.GetReplies(iQuestionID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<QandA_ReplyCollection> GetRepliesAsync(int iQuestionID) {
            return base.Channel.GetRepliesAsync(iQuestionID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int[] GetNextStageGroups(int iQuestionID, int iGroupFrom) {
            return base.Channel.GetNextStageGroups(iQuestionID, iGroupFrom);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<int[]> GetNextStageGroupsAsync(int iQuestionID, int iGroupFrom) {
            return base.Channel.GetNextStageGroupsAsync(iQuestionID, iGroupFrom);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int[] GetStageGroups(int iQuestionID) {
            return base.Channel.GetStageGroups(iQuestionID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<int[]> GetStageGroupsAsync(int iQuestionID) {
            return base.Channel.GetStageGroupsAsync(iQuestionID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalendarEventTemplateCollection GetEventTypeTemplates(int iDataroomID) {
            return base.Channel.GetEventTypeTemplates(iDataroomID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<CalendarEventTemplateCollection> GetEventTypeTemplatesAsync(int iDataroomID) {
            return base.Channel.GetEventTypeTemplatesAsync(iDataroomID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EventTypeAttachmentCollection GetEventTypeAttachmentTemplates(int iDataroomID, int iTemplateID) {
            return base.Channel.GetEventTypeAttachmentTemplates(iDataroomID, iTemplateID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<EventTypeAttachmentCollection> GetEventTypeAttachmentTemplatesAsync(int iDataroomID, int iTemplateID) {
            return base.Channel.GetEventTypeAttachmentTemplatesAsync(iDataroomID, iTemplateID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BLItemCollection GetCalendarItems(
                    int iDataroomID, 
                    System.DateTime dtStart, 
                    System.DateTime dtEnd, 
                    ItemType[] oItemTypes, 
                    ItemFields eFields, 
                    int iStartRowIndex, 
                    int iMaximumRowCount) {
            return base.Channel.GetCalendarItems(iDataroomID, dtStart, dtEnd, oItemTypes, eFields, iStartRowIndex, iMaximumRowCount);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BLItemCollection> GetCalendarItemsAsync(
                    int iDataroomID, 
                    System.DateTime dtStart, 
                    System.DateTime dtEnd, 
                    ItemType[] oItemTypes, 
                    ItemFields eFields, 
                    int iStartRowIndex, 
                    int iMaximumRowCount) {
            return base.Channel.GetCalendarItemsAsync(iDataroomID, dtStart, dtEnd, oItemTypes, eFields, iStartRowIndex, iMaximumRowCount);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CalendarEvent CreateCalendarEvent(int iDataroomID, CreateEventParameters oServiceCreateParams) {
            return base.Channel.CreateCalendarEvent(iDataroomID, oServiceCreateParams);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<CalendarEvent> CreateCalendarEventAsync(int iDataroomID, CreateEventParameters oServiceCreateParams) {
            return base.Channel.CreateCalendarEventAsync(iDataroomID, oServiceCreateParams);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateMailItemResponse ICollaborationService.CreateMailItem(CreateMailItemRequest request) {
            return base.Channel.CreateMailItem(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CreateMailItemResult CreateMailItem(CreateMailParameters CreateParameters, System.IO.Stream HtmlStream) {
            CreateMailItemRequest inValue = new CreateMailItemRequest();
            inValue.CreateParameters = CreateParameters;
            inValue.HtmlStream = HtmlStream;
            CreateMailItemResponse retVal = ((ICollaborationService)(this)).CreateMailItem(inValue);
            return retVal.Result;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreateMailItemResponse> ICollaborationService.CreateMailItemAsync(CreateMailItemRequest request) {
            return base.Channel.CreateMailItemAsync(request);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<CreateMailItemResponse> CreateMailItemAsync(CreateMailParameters CreateParameters, System.IO.Stream HtmlStream) {
            CreateMailItemRequest inValue = new CreateMailItemRequest();
            inValue.CreateParameters = CreateParameters;
            inValue.HtmlStream = HtmlStream;
            return ((ICollaborationService)(this)).CreateMailItemAsync(inValue);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetParticipantStatus(int iEventID, ParticipantStatus eParticipantStatus, string sComment) {
            base.Channel.SetParticipantStatus(iEventID, eParticipantStatus, sComment);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SetParticipantStatusAsync(int iEventID, ParticipantStatus eParticipantStatus, string sComment) {
            return base.Channel.SetParticipantStatusAsync(iEventID, eParticipantStatus, sComment);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UserCollection GetCollaborators(int iCollaborationItemID, UserFields eUserFields, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetCollaborators(iCollaborationItemID, eUserFields, iStartRowIndex, iMaximumRowCount);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<UserCollection> GetCollaboratorsAsync(int iCollaborationItemID, UserFields eUserFields, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetCollaboratorsAsync(iCollaborationItemID, eUserFields, iStartRowIndex, iMaximumRowCount);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BLItemCollection GetAttachments(int iEventID, ItemFields eItemFields, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetAttachments(iEventID, eItemFields, iStartRowIndex, iMaximumRowCount);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BLItemCollection> GetAttachmentsAsync(int iEventID, ItemFields eItemFields, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetAttachmentsAsync(iEventID, eItemFields, iStartRowIndex, iMaximumRowCount);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Review GetReview(int iReviewID, ReviewFields eFields) {
            return base.Channel.GetReview(iReviewID, eFields);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Review> GetReviewAsync(int iReviewID, ReviewFields eFields) {
            return base.Channel.GetReviewAsync(iReviewID, eFields);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Review CreateReview(int iItemID, int iItemVersion, string sTitle, ReviewStatus eReviewStatus) {
            return base.Channel.CreateReview(iItemID, iItemVersion, sTitle, eReviewStatus);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<Review> CreateReviewAsync(int iItemID, int iItemVersion, string sTitle, ReviewStatus eReviewStatus) {
            return base.Channel.CreateReviewAsync(iItemID, iItemVersion, sTitle, eReviewStatus);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ShareReview(int iReviewID, string sMessageSubject, string sMessageBody, System.DateTime dtMailItemDue, System.DateTime dtReviewDeadline, int[] aToUserIDs, int[] aToGroupIDs, int[] aCCUserIDs, int[] aCCGroupIDs) {
            base.Channel.ShareReview(iReviewID, sMessageSubject, sMessageBody, dtMailItemDue, dtReviewDeadline, aToUserIDs, aToGroupIDs, aCCUserIDs, aCCGroupIDs);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task ShareReviewAsync(int iReviewID, string sMessageSubject, string sMessageBody, System.DateTime dtMailItemDue, System.DateTime dtReviewDeadline, int[] aToUserIDs, int[] aToGroupIDs, int[] aCCUserIDs, int[] aCCGroupIDs) {
            return base.Channel.ShareReviewAsync(iReviewID, sMessageSubject, sMessageBody, dtMailItemDue, dtReviewDeadline, aToUserIDs, aToGroupIDs, aCCUserIDs, aCCGroupIDs);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReviewCollection GetReviews(int iDocumentID, int iDocumentVersion, ReviewFields eFields, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetReviews(iDocumentID, iDocumentVersion, eFields, iStartRowIndex, iMaximumRowCount);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<ReviewCollection> GetReviewsAsync(int iDocumentID, int iDocumentVersion, ReviewFields eFields, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetReviewsAsync(iDocumentID, iDocumentVersion, eFields, iStartRowIndex, iMaximumRowCount);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReviewCollection GetReviewsByUserParticipation(int iDataroomID, bool bIncludeOrganizerReviews, bool bIncludeParticipantReviews, bool bIncludeEndedReviews, ReviewFields eFields, System.Nullable<System.DateTime> dtStart, System.Nullable<System.DateTime> dtEnd, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetReviewsByUserParticipation(iDataroomID, bIncludeOrganizerReviews, bIncludeParticipantReviews, bIncludeEndedReviews, eFields, dtStart, dtEnd, iStartRowIndex, iMaximumRowCount);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<ReviewCollection> GetReviewsByUserParticipationAsync(int iDataroomID, bool bIncludeOrganizerReviews, bool bIncludeParticipantReviews, bool bIncludeEndedReviews, ReviewFields eFields, System.Nullable<System.DateTime> dtStart, System.Nullable<System.DateTime> dtEnd, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetReviewsByUserParticipationAsync(iDataroomID, bIncludeOrganizerReviews, bIncludeParticipantReviews, bIncludeEndedReviews, eFields, dtStart, dtEnd, iStartRowIndex, iMaximumRowCount);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnnotationBase GetAnnotation(int iAnnotationID) {
            return base.Channel.GetAnnotation(iAnnotationID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<AnnotationBase> GetAnnotationAsync(int iAnnotationID) {
            return base.Channel.GetAnnotationAsync(iAnnotationID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnnotationBaseCollection GetAnnotations(int iReviewID, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetAnnotations(iReviewID, iStartRowIndex, iMaximumRowCount);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<AnnotationBaseCollection> GetAnnotationsAsync(int iReviewID, int iStartRowIndex, int iMaximumRowCount) {
            return base.Channel.GetAnnotationsAsync(iReviewID, iStartRowIndex, iMaximumRowCount);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TextAnnotation CreateTextAnnotation(int iReviewID, int iPage, AnnotationPoint oLocation, string sText) {
            return base.Channel.CreateTextAnnotation(iReviewID, iPage, oLocation, sText);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<TextAnnotation> CreateTextAnnotationAsync(int iReviewID, int iPage, AnnotationPoint oLocation, string sText) {
            return base.Channel.CreateTextAnnotationAsync(iReviewID, iPage, oLocation, sText);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FreeTextAnnotation CreateFreeTextAnnotation(int iReviewID, int iPage, AnnotationRegion oLocation, string sText) {
            return base.Channel.CreateFreeTextAnnotation(iReviewID, iPage, oLocation, sText);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<FreeTextAnnotation> CreateFreeTextAnnotationAsync(int iReviewID, int iPage, AnnotationRegion oLocation, string sText) {
            return base.Channel.CreateFreeTextAnnotationAsync(iReviewID, iPage, oLocation, sText);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HighlightAnnotation CreateHighlightAnnotation(int iReviewID, int iPage, AnnotationColor oColor, AnnotationRegion[] aRects, string sText) {
            return base.Channel.CreateHighlightAnnotation(iReviewID, iPage, oColor, aRects, sText);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<HighlightAnnotation> CreateHighlightAnnotationAsync(int iReviewID, int iPage, AnnotationColor oColor, AnnotationRegion[] aRects, string sText) {
            return base.Channel.CreateHighlightAnnotationAsync(iReviewID, iPage, oColor, aRects, sText);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StrikeoutAnnotation CreateStrikeoutAnnotation(int iReviewID, int iPage, AnnotationColor oColor, AnnotationRegion[] aRects, string sText) {
            return base.Channel.CreateStrikeoutAnnotation(iReviewID, iPage, oColor, aRects, sText);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<StrikeoutAnnotation> CreateStrikeoutAnnotationAsync(int iReviewID, int iPage, AnnotationColor oColor, AnnotationRegion[] aRects, string sText) {
            return base.Channel.CreateStrikeoutAnnotationAsync(iReviewID, iPage, oColor, aRects, sText);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UnderlineAnnotation CreateUnderlineAnnotation(int iReviewID, int iPage, AnnotationColor oColor, AnnotationRegion[] aRects, string sText) {
            return base.Channel.CreateUnderlineAnnotation(iReviewID, iPage, oColor, aRects, sText);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<UnderlineAnnotation> CreateUnderlineAnnotationAsync(int iReviewID, int iPage, AnnotationColor oColor, AnnotationRegion[] aRects, string sText) {
            return base.Channel.CreateUnderlineAnnotationAsync(iReviewID, iPage, oColor, aRects, sText);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InkAnnotation CreateInkAnnotation(int iReviewID, int iPage, AnnotationColor oColor, AnnotationPoint[][] aGesturesLocationPath) {
            return base.Channel.CreateInkAnnotation(iReviewID, iPage, oColor, aGesturesLocationPath);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<InkAnnotation> CreateInkAnnotationAsync(int iReviewID, int iPage, AnnotationColor oColor, AnnotationPoint[][] aGesturesLocationPath) {
            return base.Channel.CreateInkAnnotationAsync(iReviewID, iPage, oColor, aGesturesLocationPath);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateAnnotation(int iAnnotationID, AnnotationFields oFields) {
            base.Channel.UpdateAnnotation(iAnnotationID, oFields);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task UpdateAnnotationAsync(int iAnnotationID, AnnotationFields oFields) {
            return base.Channel.UpdateAnnotationAsync(iAnnotationID, oFields);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteAnnotation(int iAnnotationID) {
            base.Channel.DeleteAnnotation(iAnnotationID);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task DeleteAnnotationAsync(int iAnnotationID) {
            return base.Channel.DeleteAnnotationAsync(iAnnotationID);
        }
        
        /// <summary>
        /// Retrieves MailItems from a list of tokens.
        /// </summary>
        /// <param name="mailItemFilter">The tokens informations.</param>
        /// <returns>A MailItem with observer Contributors informations.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MailItemCollection GetMailItemsFromTokens(MailItemParameters mailItemFilter) {
            return base.Channel.GetMailItemsFromTokens(mailItemFilter);
        }
        
        /// <summary>
        /// Retrieves MailItems from a list of tokens.
        /// </summary>
        /// <param name="mailItemFilter">The tokens informations.</param>
        /// <returns>A MailItem with observer Contributors informations.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<MailItemCollection> GetMailItemsFromTokensAsync(MailItemParameters mailItemFilter) {
            return base.Channel.GetMailItemsFromTokensAsync(mailItemFilter);
        }
        
        /// <summary>
        /// Removes a recipient from a mail item distribution.
        /// </summary>
        /// <param name="iMailItemID">The mail item id</param>
        /// <param name="sEmailAddress">The recipient email address.</param>
        /// <returns>The mail item without recipient in observer list.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MailItem RemoveRecipient(int iMailItemID, string sEmailAddress) {
            return base.Channel.RemoveRecipient(iMailItemID, sEmailAddress);
        }
        
        /// <summary>
        /// Removes a recipient from a mail item distribution.
        /// </summary>
        /// <param name="iMailItemID">The mail item id</param>
        /// <param name="sEmailAddress">The recipient email address.</param>
        /// <returns>The mail item without recipient in observer list.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<MailItem> RemoveRecipientAsync(int iMailItemID, string sEmailAddress) {
            return base.Channel.RemoveRecipientAsync(iMailItemID, sEmailAddress);
        }
        
        /// <summary>
        /// Sends a single message to multiple recipients. 
        /// Please note: In case there are several recipients recieving localized mails with localization type none, those have to be separated by differnt languages. Example: If one recipient has 'en' interface language and another recipient has 'de' there would be two different mails. only one mail will be sent to people reciving English even if they have different dataroom culture setting
        /// </summary>
        /// <param name="drcid">The object id of the dataroom that will be the context of the mail.</param>
        /// <param name="sSubject">Subject of the mail.</param>
        /// <param name="sBody">Body of the mail</param>
        /// <param name="aRecipients">Strings array with the email addresses of the recipients.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendMessage(int drcid, string sSubject, string sBody, string[] aRecipients) {
            base.Channel.SendMessage(drcid, sSubject, sBody, aRecipients);
        }
        
        /// <summary>
        /// Sends a single message to multiple recipients. 
        /// Please note: In case there are several recipients recieving localized mails with localization type none, those have to be separated by differnt languages. Example: If one recipient has 'en' interface language and another recipient has 'de' there would be two different mails. only one mail will be sent to people reciving English even if they have different dataroom culture setting
        /// </summary>
        /// <param name="drcid">The object id of the dataroom that will be the context of the mail.</param>
        /// <param name="sSubject">Subject of the mail.</param>
        /// <param name="sBody">Body of the mail</param>
        /// <param name="aRecipients">Strings array with the email addresses of the recipients.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task SendMessageAsync(int drcid, string sSubject, string sBody, string[] aRecipients) {
            return base.Channel.SendMessageAsync(drcid, sSubject, sBody, aRecipients);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NotificationGroup[] SetItemNotification(int iItemID, NotificationGroup[] notificationgroups, NotificationDeliveryType notificationType) {
            return base.Channel.SetItemNotification(iItemID, notificationgroups, notificationType);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<NotificationGroup[]> SetItemNotificationAsync(int iItemID, NotificationGroup[] notificationgroups, NotificationDeliveryType notificationType) {
            return base.Channel.SetItemNotificationAsync(iItemID, notificationgroups, notificationType);
        }
    }
}
