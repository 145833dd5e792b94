namespace SydaRel.EvdavexServices {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ItemType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public enum ItemType : uint {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0X0000u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Folder = 0X0003u,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Document = 0X0004u,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Task = 0X0005u,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Discussion = 0X000Bu,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Link = 0X000Eu,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocCollection = 0X000Fu,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Milestone = 0X0010u,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Search = 0X0017u,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DiscussionReply = 0X0018u,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Article = 0X001Cu,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MailItem = 0X001Eu,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        QandA = 0X0021u,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityCategory = 0X001Bu,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Vote = 0X0019u,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CalendarEvent = 0x0024u,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Review = 0x0026u,

        // Names the client code uses that have no member above.
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Brainmark = 0x0101u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Site = 0x0103u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferPackage = 0x0104u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        roomFolderLink = 0x0106u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        sendLink = 0x0107u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        sharedSendLink = 0x0108u,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginMethods", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    public enum LoginMethods : uint
    {    
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0X0000U,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmsEverySessionLogin = 0X0002U,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmsEveryDayLogin = 0X0004U,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmsEveryWeekLogin = 0X0008U,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CertificateLogin = 0X0010U,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmsNonMobileLogin = 0X0040U,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        UsernamePasswordLogin = 0x0001U,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TotpToken = 0X00020000U,

        // Names the client code uses for the members above (same values).
        Password = UsernamePasswordLogin,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MailItemDownloadType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.FlagsAttribute()]
    public enum MailItemDownloadType : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Brainmark = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Original = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Edit = 3,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="MailItemRecipientStatus", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum MailItemRecipientStatus : uint {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0X00000000u,
	
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActionTaken = 0X00000001u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoActionTaken = 0X00000002u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0xFFFFFFFFU,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MailItemStatus", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum MailItemStatus : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Incomplete = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Complete = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MailItemType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    public enum MailItemType : int {
       [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inbox = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Outbox = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationDeliveryType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    public enum NotificationDeliveryType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EMail = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SMS = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationGroup", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum NotificationGroup : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SECURITY_POLICY = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ACCESS = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ORGANIZE = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MODIFICATION_CONTENT_SUBITEM = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VERSIONING = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HISTORY_GROUP_COLLABORATION = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HISTORY_GROUP_DOWNLOAD_EXTERNAL = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        COMMUNICATION = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HISTORY_GROUP_STATUS_CHANGE = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HISTORY_EXCLUDE = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SYS_OPERATIONS = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERRORS = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONFIG_CHANGED = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ORDERING = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        USER_MANAGEMENT = 14,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ParticipantStatus", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ParticipantStatus : uint {        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0X00000000u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Complete = 0X00000001u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Incomplete = 0X00000002u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Declined = 0X00000004u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Tentative = 0X00000006u,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PermissionBits", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    public enum PermissionBits : ulong {        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0X0000000000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateSubObject = 0X0000000000000002UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemMKOps = 0X0000000000000004UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemManageDRCTemplates = 0X0000000000000008UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modify = 0X0000000000000020UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        View = 0X0000000000000040UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChangePermissions = 0X0000000000000080UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delete = 0X0000000000000100UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemViewDatarooms = 0X0000000000000200UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemViewUsers = 0X0000000000000400UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemViewConfig = 0X0000000000000800UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomAdministration = 0X0000000000001000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateDataroom = 0X0000000000002000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateTemplate = 0X0000000000004000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomInviteUsersInOwnGroup = 0X0000000000008000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomInviteUsersInAnyGroup = 0X0000000000010000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomViewDestroyedObjects = 0X0000000000020000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentDownloadOriginal = 0X0000000000100000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentDownloadBrainmarked = 0X0000000000200000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomSubmitQuestion = 0X0000000000400000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Versioning = 0X0000000001000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ModifyOrder = 0X0000000002000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomViewPermissions = 0X0000000400000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomViewHistory = 0X0000000800000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomViewUsersInAnyGroup = 0X0000001000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomViewUsersInOwnGroup = 0X0000002000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemViewDRC = 0X0000008000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRCAdministration = 0X0000010000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemManageGroups = 0X0000020000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemCreateUsers = 0X0000040000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemModifyUsers = 0X0000080000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemDeleteUsers = 0X0000100000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemModifyDataroom = 0X0000200000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemDeleteDataroom = 0X0000400000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemCreateDRC = 0X0000800000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemModifyDRC = 0X0001000000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemDeleteDRC = 0X0002000000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemDebug = 0X0004000000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemCustomization = 0X0008000000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemStatistics = 0X0010000000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemOperations = 0X0020000000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemModifyConfig = 0X0040000000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomQandAGatekeeper = 0X0080000000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomQandAModify = 0X0100000000000000UL,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomDeleteItemsPermanently = 0X1000000000000000UL,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reporting = 0X2000000000000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomAllowServerSideAnnotations = 0X0800000000000000UL,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemOperationsViewOnly = 0x0010,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemAppearanceViewOnly = 0x0400000000000000,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemManageBackups = 0x4000000000000000,

        // Names the client code uses that have no member above.
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Print = 0X0000000004000000UL,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Export = 0X0000000008000000UL,
    }
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PollResultType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PollResultType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Manual = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Automatic = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PublishType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PublishType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hierarchical = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportDataType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.Reporting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ReportDataType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        String = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateTime = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Integer = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Decimal = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Boolean = 5,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportDateTimeType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.Reporting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ReportDateTimeType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Local = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Server = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UTC = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ReportLanguage", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.Reporting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ReportLanguage : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        English = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        German = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        French = 3,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportSortDirection", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.Reporting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ReportSortDirection : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ascending = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Descending = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.Reporting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ReportType : uint  {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0x00000000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        System = 0x00000001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRC = 0x00000002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dataroom = 0x00000003,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BLItem = 0x0000004,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "ReviewFields", Namespace = "http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]    
    [System.FlagsAttribute()]
    public enum ReviewFields : uint
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0x00000001,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AnnotationIDs = 0x00000002,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PermissionGroupsAndUsers = 0x00000004,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0xFFFFFFFF,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="SearchLocationType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SearchLocationType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Folder = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dataroom = 2,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SendLinkType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SendLinkType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExternalsAnonymous = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Externals = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExternalsWithPIN = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OneTimeSDV = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRMembers = 10,

        // Names the client code uses for the members above (same values).
        Undefined = Unknown,
        View = ExternalsAnonymous,
        DirectLink = ExternalsAnonymous,
        ViewPasswordProtected = Externals,
        CommonLink = Externals,
        ExternalsWithPin = ExternalsWithPIN,
        PrivateLink = ExternalsWithPIN,
        Sendlink_PINisSMS = ExternalsWithPIN,
        Dataroom = DRMembers,
        
        // Names the client code uses that have no member above.
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OneClick = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ssl = 14,
    }

    
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceGroupFields", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    public enum ServiceGroupFields : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Members = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MembersRecursive = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SubGroups = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 2147483647,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserFields", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    public enum UserFields : uint {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0x00000001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IsRegistered = 0x00000002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastLogin = 0x00000004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RegionalSettings = 0x00000008,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContactDetails = 0x00000010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Preferences = 0x00000020,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Signature = 0x00000040,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Comment = 0x00000080,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AnnotationXml = 0x00000100,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimeBasedAccess = 0x00000200,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0xFFFFFFFF,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VersionStatus", Namespace = "http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public enum VersionStatus : uint
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0X00000000U,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        InProgress = 0X0000000FU,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Frozen = 0X00000010U,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeepFrozen = 0X00000011U,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContentFrozen = 0X00000012U,

        // Names the client code uses that have no member above.
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OriginalVersion = 0X00000020U,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Overwritten = 0X00000040U,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StorageReleased = 0X00000080U,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="VoteStatus", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum VoteStatus : uint {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0X00000000u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompletePositive = 0X00000001u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Incomplete = 0X00000002u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompleteNegative = 0X00000004u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 0X00000008u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AwaitingDecision = 0X00000010u,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="VoterStatus", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum VoterStatus : uint {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0X00000000u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Positive = 0X00000001u,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Negative = 0X00000002u,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Neutral = 0X00000004u,
    }
}
