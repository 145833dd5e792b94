namespace SydaRel.EvdavexServices {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ItemDownloadType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public enum ItemDownloadType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Brainmark = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Original = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Edit = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ItemFields", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public enum ItemFields : uint {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Description = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Path = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutoVersioning = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityCategory = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Depth = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentSize = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentCRC = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentDetails = 224,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FolderRetentionDays = 256,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FolderDetails = 384,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StartDate = 512,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EndDate = 1024,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Participants = 2048,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Status = 4096,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CollaborationDetails = 5632,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserCreator = 8192,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Connections = 16384,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TaskResultObject = 32768,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EventLocation = 65536,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EventDetails = 71168,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HasChildren = 131072,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LinkDetails = 262144,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Owner = 524288,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IsPublic = 1048576,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reviews = 2097152,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recipients = 4194304,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modifier = 8388608,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CheckOutUserId = 16777216,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CheckOutDate = 33554432,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LinkedObject = 67108864,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MessageHtml = 134217728,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MessageTokens = 268435456,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MessageSender = 536870912,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExpireDate = 1073741824,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        intVotingOptionYesNo = 2147483648,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 4294967295,

        // Names the client code uses for the members above (same values).
        ItemId = None,
        ItemName = None,
        IsContainer = None,
        HasChildContainers = HasChildren,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ItemOrder", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public enum ItemOrder : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Name = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreateDate = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ModifyDate = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FolderListing = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Path = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ItemSendStatus", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public enum ItemSendStatus : uint {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_InvalidEmail = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_UserNotVisible = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_UserNotInDataroom = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error_ItemAccessDenied = 6,
    }
}
