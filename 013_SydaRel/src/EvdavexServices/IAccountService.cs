namespace SydaRel.EvdavexServices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExcelConversionType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.ConversionM" +
        "odel")]
    public enum ExcelConversionType : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Excel2007 = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Excel = 2,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EncryptionStatus", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.DataModel")]
    public enum EncryptionStatus : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = -1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ForcedOff = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Selective = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ForcedOn = 2,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DownloadType", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary.ContentModel" +
        "")]
    public enum DownloadType : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Original = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OriginalRMS = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BrainmarkImage = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BrainmarkPDF = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BrainmarkPDFRMS = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Thumbnail = 5,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThumbnailDefaultSize = 6,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomerFile = 7,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OriginalZipIfMalicious = 8,

        // Names the client code uses for the members above (same values).
        File = Original,
        PdfDocument = BrainmarkPDF,
        Brainmark = BrainmarkPDF,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SydaRel.EvdavexServices.IAccountService")]
    public interface IAccountService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/RegisterUser", ReplyAction="http://tempuri.org/IAccountService/RegisterUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IAccountService/RegisterUserEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.User RegisterUser(SydaRel.EvdavexServices.UserRegistrationParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/RegisterUser", ReplyAction="http://tempuri.org/IAccountService/RegisterUserResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.User> RegisterUserAsync(SydaRel.EvdavexServices.UserRegistrationParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/RequestIdentityPIN", ReplyAction="http://tempuri.org/IAccountService/RequestIdentityPINResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IAccountService/RequestIdentityPINEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SessionTokenRequest RequestIdentityPIN();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/RequestIdentityPIN", ReplyAction="http://tempuri.org/IAccountService/RequestIdentityPINResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SessionTokenRequest> RequestIdentityPINAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/GetUserProperties", ReplyAction="http://tempuri.org/IAccountService/GetUserPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IAccountService/GetUserPropertiesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.ServicePropertyCollection GetUserProperties(int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/GetUserProperties", ReplyAction="http://tempuri.org/IAccountService/GetUserPropertiesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.ServicePropertyCollection> GetUserPropertiesAsync(int iStartRowIndex, int iMaximumRowCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/SetUserProperties", ReplyAction="http://tempuri.org/IAccountService/SetUserPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IAccountService/SetUserPropertiesEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.User SetUserProperties(SydaRel.EvdavexServices.PropertyAndValue[] aProperties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/SetUserProperties", ReplyAction="http://tempuri.org/IAccountService/SetUserPropertiesResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.User> SetUserPropertiesAsync(SydaRel.EvdavexServices.PropertyAndValue[] aProperties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/RequestMobileChange", ReplyAction="http://tempuri.org/IAccountService/RequestMobileChangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IAccountService/RequestMobileChangeEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SessionTokenRequest RequestMobileChange(SydaRel.EvdavexServices.MobileChangeParameters mobileChangeParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/RequestMobileChange", ReplyAction="http://tempuri.org/IAccountService/RequestMobileChangeResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SessionTokenRequest> RequestMobileChangeAsync(SydaRel.EvdavexServices.MobileChangeParameters mobileChangeParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/ConfirmMobileChange", ReplyAction="http://tempuri.org/IAccountService/ConfirmMobileChangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IAccountService/ConfirmMobileChangeEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.User ConfirmMobileChange(string sPIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/ConfirmMobileChange", ReplyAction="http://tempuri.org/IAccountService/ConfirmMobileChangeResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.User> ConfirmMobileChangeAsync(string sPIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/GetProfile", ReplyAction="http://tempuri.org/IAccountService/GetProfileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IAccountService/GetProfileEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.User GetProfile();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/GetProfile", ReplyAction="http://tempuri.org/IAccountService/GetProfileResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.User> GetProfileAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/GetPasswordExpirationDate", ReplyAction="http://tempuri.org/IAccountService/GetPasswordExpirationDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IAccountService/GetPasswordExpirationDateEvdavexFaultFault" +
            "", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        System.DateTime GetPasswordExpirationDate();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/GetPasswordExpirationDate", ReplyAction="http://tempuri.org/IAccountService/GetPasswordExpirationDateResponse")]
        System.Threading.Tasks.Task<System.DateTime> GetPasswordExpirationDateAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/ConfirmMobileDeletion", ReplyAction="http://tempuri.org/IAccountService/ConfirmMobileDeletionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/IAccountService/ConfirmMobileDeletionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.User ConfirmMobileDeletion(string sPIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAccountService/ConfirmMobileDeletion", ReplyAction="http://tempuri.org/IAccountService/ConfirmMobileDeletionResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.User> ConfirmMobileDeletionAsync(string sPIN);
    }
}
