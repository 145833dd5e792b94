namespace SydaRel.EvdavexServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnotationRefType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataMo" +
        "del.Annotations")]
    public enum AnnotationRefType : uint {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        R = 1,
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnotationType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataMo" +
        "del.Annotations")]
    public enum AnnotationType : uint {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Text = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Highlight = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ink = 8192,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Freetext = 16384,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Strikeout = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Underline = 8,
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnnotationXfdfFlagType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataMo" +
        "del.Annotations")]
    public enum AnnotationXfdfFlagType : uint {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invisible = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hidden = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Print = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Nozoom = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Norotate = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Noview = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Readonly = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Locked = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Togglenoview = 9,
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EvdavexFaultCode", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
    public enum EvdavexFaultCode : int {
        
        /// <summary>
        /// 0-999 = Infrastructrue
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownError = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotImplemented = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deprecated = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemUnavailable = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActionQueued = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        APIDisabled = 6,
        
        /// <summary>
        /// 1000-1999 = Invalid arguments
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument = 1000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_Email = 1001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_Mobile = 1002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_Name = 1003,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_Time = 1004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_Path = 1005,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_NameNotUnique = 1006,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_NamingConventionFailed = 1007,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_Password = 1008,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_SortingFieldNotLoaded = 1009,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_ItemTypesNotInTree = 1010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_SendParameters = 1011,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_NoRecipients = 1012,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_Description = 1013,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_DueDays = 1014,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_ExpiryDays = 1015,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_CreateNewVersion = 1016,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_ReferenceDate = 1017,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_Required = 1018,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_ConversionSourceType = 1019,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_ConversionTargetType = 1020,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_TokenID = 1021,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_TokenHash = 1022,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_PasswordStrength = 1023,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_MobileCountryCode = 1024,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_PINRequired = 1025,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidArgument_UploadChunkParameters = 1026,
        
        /// <summary>
        /// 2000-2999 = Invalid Vault state
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState = 2000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_MaxSizeLimit = 2001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_MaxUserLimit = 2002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_MaxDataroomLimit = 2003,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_NotFrozen = 2004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_ItemDeleted = 2005,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_ParentDeleted = 2006,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_ConcurrencyConflict = 2007,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_CheckedOut = 2008,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_Locked = 2009,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_NotCheckedOut = 2010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_InProgress = 2011,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_Frozen = 2012,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_DeepFrozen = 2013,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_ContentFrozen = 2014,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_MilestoneCompleted = 2015,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_ItemNotDeleted = 2016,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidState_ItemDestroyed = 2017,
        
        /// <summary>
        /// 3000-3999 = Throttling
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Throttling = 3000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Throttling_CallPenalty = 3001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Throttling_BandwidthPenalty = 3002,
        
        /// <summary>
        /// 4000-4999 = Access denied
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied = 4000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_InvalidSession = 4001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_UnknownClient = 4002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_SMSRequired = 4003,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_CertificateRequired = 4004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_CertificateOrSMSRequired = 4005,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_BlockedClient = 4006,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_BlockedDevice = 4007,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_BlockedIP = 4008,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_TandCNotAccepted = 4009,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_UntrustedCertificate = 4010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_InvalidUserState = 4011,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_SAMLLoginRequired = 4012,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_CorrectSamlProviderRequired = 4013,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccessDenied_DataroomIsNotUserAccessible = 4014,
        
        /// <summary>
        /// 5000-5999
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotFound = 5000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ParentNotFound = 5001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ItemNotFound = 5002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomNotFound = 5003,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserNotFound = 5004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FileNotFound = 5005,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRCNotFound = 5006,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AnnotationNotFound = 5007,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AnnotatorNotFound = 5008,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AttributeNotFound = 5009,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AttributeValueNotFound = 5010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReportNotFound = 5011,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataroomTemplateNotFound = 5012,
        
        /// <summary>
        /// 6000-6999 = Login errors
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoginFailed = 6000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoginFailed_InvalidPIN = 6001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoginFailed_ClaimsIdentityRequired = 6002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoginFailed_InvalidToken = 6003,
        
        /// <summary>
        /// 7000-7999 = Feature availability
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FeatureNotSupported = 7000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FeatureNotSupported_ByDataroom = 7001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FeatureNotSupported_ByDRC = 7002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FeatureNotSupported_NonMobileSMSLogin = 7003,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FeatureNotSupported_SMSLogin = 7004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FeatureNotSupported_Versioning = 7005,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FeatureNotSuppored_TimeBasedAccess = 7006,
        
        /// <summary>
        /// 8000-8999 = Domain rule violations
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation = 8000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation_NotADocument = 8001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation_UserNotAuthorized = 8002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation_NotACalendarEvent = 8003,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation_NotADocumentFolder = 8004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation_ReviewExists = 8005,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation_NotAVote = 8006,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation_NameNotUnique = 8007,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation_NotSupported = 8008,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation_Versioning = 8009,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation_ReferenceDate = 8010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation_InvalidObjectType = 8011,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation_ConversionSourceMismatch = 8012,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidOperation_UrlTokenRequired = 8013,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BrainmarkConversionError = 8014,

        // Names the client code uses that have no member above.
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoCertificate = 4015,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ItemNotLoaded = 5013,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoginFailedWrongCredentials = 6004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoginRequired = 6005,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoginRequiredRegistrationRequired = 6006,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoginRequiredSMSRequired = 6007,
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BrainmarkStyle", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.D" +
        "ataModel")]
    public enum BrainmarkStyle : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewOnly = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewAndPrint = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NonPrintable = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unrestricted = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotSet = 4,
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CalendarEventStatus", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibr" +
        "ary.DataModel")]
    public enum CalendarEventStatus : uint {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cancelled = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Done = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PublicActive = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PublicCancelled = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PublicDone = 6,
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ContributorStatus", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLib" +
        "rary.DataModel")]
    public enum ContributorStatus : uint {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Complete = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Incomplete = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompleteNegative = 16,

        // Names the client code uses that have no member above.
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Accepted = 4,
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerFileTypes", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLi" +
        "brary.ContentModel")]
    public enum CustomerFileTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HeaderLogo = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoginImage = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TermsAndConditions = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        APISecurityPolicy = 17,
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DRCFields", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.Dat" +
        "aModel")]
    public enum DRCFields : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Description = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MinMaxDetails = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Templates = 4,
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataroomFields", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrar" +
        "y.DataModel")]
    public enum DataroomFields : uint {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRCName = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Path = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MinLinkSecurity = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MaxLinkAge = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllowSecurityCategories = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IRMOptions = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EncryptionStatus = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 4294967295,
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataroomStatus", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibr" +
        "ary.DataModel")]
    public enum DataroomStatus : uint {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dataroom = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActiveTemplate = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InactiveTemplate = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QueuedForCreation = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeingCreated = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BrokenDataroom = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeingRestored = 256,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeingBackedUp = 512,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingForKeys = 1024,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 2048,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deleted = 4096,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Destroyed = 8192,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAudit = 16384,

        // Names the client code uses that have no member above.
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Locked = 32768,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReadOnly = 65536,
    }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentStatus", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLib" +
        "rary.DataModel")]
    public enum DocumentStatus : uint {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CheckedOut = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Locked = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Published = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CheckedOutThroughWebdav = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InitialZeroByteVersion1Dav = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedThroughWebdav = 32,

        // Names the client code uses for the members above (same values).
        Unknown = None,
    }
}
