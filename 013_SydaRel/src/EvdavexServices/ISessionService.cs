namespace SydaRel.EvdavexServices {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SydaRel.EvdavexServices.ISessionService")]
    public interface ISessionService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/StartSession", ReplyAction="http://tempuri.org/ISessionService/StartSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/StartSessionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SessionInfo StartSession();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/StartSession", ReplyAction="http://tempuri.org/ISessionService/StartSessionResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SessionInfo> StartSessionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/StartUserNameSession", ReplyAction="http://tempuri.org/ISessionService/StartUserNameSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/StartUserNameSessionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SessionInfo StartUserNameSession(string sUserName, string sPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/StartUserNameSession", ReplyAction="http://tempuri.org/ISessionService/StartUserNameSessionResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SessionInfo> StartUserNameSessionAsync(string sUserName, string sPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/ForgotPassword", ReplyAction="http://tempuri.org/ISessionService/ForgotPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/ForgotPasswordEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SessionInfo ForgotPassword(SydaRel.EvdavexServices.ForgotPasswordParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/ForgotPassword", ReplyAction="http://tempuri.org/ISessionService/ForgotPasswordResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SessionInfo> ForgotPasswordAsync(SydaRel.EvdavexServices.ForgotPasswordParameters parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/RequestIdentityPINForUser", ReplyAction="http://tempuri.org/ISessionService/RequestIdentityPINForUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/RequestIdentityPINForUserEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SessionTokenRequest RequestIdentityPINForUser(string login);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/RequestIdentityPINForUser", ReplyAction="http://tempuri.org/ISessionService/RequestIdentityPINForUserResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SessionTokenRequest> RequestIdentityPINForUserAsync(string login);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/EndSession", ReplyAction="http://tempuri.org/ISessionService/EndSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/EndSessionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void EndSession(string sSessionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/EndSession", ReplyAction="http://tempuri.org/ISessionService/EndSessionResponse")]
        System.Threading.Tasks.Task EndSessionAsync(string sSessionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/QRRequest", ReplyAction="http://tempuri.org/ISessionService/QRRequestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/QRRequestEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        string QRRequest(string sSessionKey, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/QRRequest", ReplyAction="http://tempuri.org/ISessionService/QRRequestResponse")]
        System.Threading.Tasks.Task<string> QRRequestAsync(string sSessionKey, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/QRHasClientChallenged", ReplyAction="http://tempuri.org/ISessionService/QRHasClientChallengedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/QRHasClientChallengedEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        string QRHasClientChallenged(string sSessionKey, int iDataroomID, bool deleteToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/QRHasClientChallenged", ReplyAction="http://tempuri.org/ISessionService/QRHasClientChallengedResponse")]
        System.Threading.Tasks.Task<string> QRHasClientChallengedAsync(string sSessionKey, int iDataroomID, bool deleteToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/SMSRequest", ReplyAction="http://tempuri.org/ISessionService/SMSRequestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/SMSRequestEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SessionTokenRequest SMSRequest(string sSessionID, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/SMSRequest", ReplyAction="http://tempuri.org/ISessionService/SMSRequestResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SessionTokenRequest> SMSRequestAsync(string sSessionID, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/SMSValidate", ReplyAction="http://tempuri.org/ISessionService/SMSValidateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/SMSValidateEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SessionToken[] SMSValidate(string sSessionID, string sPIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/SMSValidate", ReplyAction="http://tempuri.org/ISessionService/SMSValidateResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SessionToken[]> SMSValidateAsync(string sSessionID, string sPIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/ValidateToken", ReplyAction="http://tempuri.org/ISessionService/ValidateTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/ValidateTokenEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.Valueboolean ValidateToken(string sSessionKey, System.Guid guidToken, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/ValidateToken", ReplyAction="http://tempuri.org/ISessionService/ValidateTokenResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.Valueboolean> ValidateTokenAsync(string sSessionKey, System.Guid guidToken, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/Identify", ReplyAction="http://tempuri.org/ISessionService/IdentifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/IdentifyEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void Identify(string sSessionKey, string sClient, string sVersion, string sClientKey, string sOS, long lTimestamp, string sHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/Identify", ReplyAction="http://tempuri.org/ISessionService/IdentifyResponse")]
        System.Threading.Tasks.Task IdentifyAsync(string sSessionKey, string sClient, string sVersion, string sClientKey, string sOS, long lTimestamp, string sHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/Authenticate", ReplyAction="http://tempuri.org/ISessionService/AuthenticateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/AuthenticateEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        void Authenticate(string sSessionKey, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/Authenticate", ReplyAction="http://tempuri.org/ISessionService/AuthenticateResponse")]
        System.Threading.Tasks.Task AuthenticateAsync(string sSessionKey, int iDataroomID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/RequestToken", ReplyAction="http://tempuri.org/ISessionService/RequestTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/RequestTokenEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        string RequestToken(string sUsername);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/RequestToken", ReplyAction="http://tempuri.org/ISessionService/RequestTokenResponse")]
        System.Threading.Tasks.Task<string> RequestTokenAsync(string sUsername);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/StartTokenSession", ReplyAction="http://tempuri.org/ISessionService/StartTokenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/StartTokenSessionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SessionInfo StartTokenSession(string sUsername, string sUsernameToken, string sPasswordToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/StartTokenSession", ReplyAction="http://tempuri.org/ISessionService/StartTokenSessionResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SessionInfo> StartTokenSessionAsync(string sUsername, string sUsernameToken, string sPasswordToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/StartUrlTokenSession", ReplyAction="http://tempuri.org/ISessionService/StartUrlTokenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/StartUrlTokenSessionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SessionInfo StartUrlTokenSession(int iTokenID, string sTokenHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/StartUrlTokenSession", ReplyAction="http://tempuri.org/ISessionService/StartUrlTokenSessionResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SessionInfo> StartUrlTokenSessionAsync(int iTokenID, string sTokenHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/RequestLoginToken", ReplyAction="http://tempuri.org/ISessionService/RequestLoginTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/RequestLoginTokenEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.LoginTokenRespone RequestLoginToken(string sSessionKey, SydaRel.EvdavexServices.LoginTokenRequest oLoginTokenRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/RequestLoginToken", ReplyAction="http://tempuri.org/ISessionService/RequestLoginTokenResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.LoginTokenRespone> RequestLoginTokenAsync(string sSessionKey, SydaRel.EvdavexServices.LoginTokenRequest oLoginTokenRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/StartLoginTokenSession", ReplyAction="http://tempuri.org/ISessionService/StartLoginTokenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SydaRel.EvdavexServices.EvdavexFault), Action="http://tempuri.org/ISessionService/StartLoginTokenSessionEvdavexFaultFault", Name="EvdavexFault", Namespace="http://schemas.datacontract.org/2004/07/Evdavex.ServiceLibrary")]
        SydaRel.EvdavexServices.SessionInfo StartLoginTokenSession(int intTokenID, string sTokenHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionService/StartLoginTokenSession", ReplyAction="http://tempuri.org/ISessionService/StartLoginTokenSessionResponse")]
        System.Threading.Tasks.Task<SydaRel.EvdavexServices.SessionInfo> StartLoginTokenSessionAsync(int intTokenID, string sTokenHash);
    }
}
