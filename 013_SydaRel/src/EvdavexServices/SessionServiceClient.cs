namespace SydaRel.EvdavexServices
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
    public class SessionServiceClient : ClientBase<ISessionService>, ISessionService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionServiceClient()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionServiceClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionServiceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionInfo StartSession()
        {
            return this.Channel.StartSession();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<SessionInfo> StartSessionAsync()
        {
            return this.Channel.StartSessionAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionInfo StartUserNameSession(string sUserName, string sPassword)
        {
            return this.Channel.StartUserNameSession(sUserName, sPassword);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<SessionInfo> StartUserNameSessionAsync(string sUserName, string sPassword)
        {
            return this.Channel.StartUserNameSessionAsync(sUserName, sPassword);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionInfo ForgotPassword(ForgotPasswordParameters parameters)
        {
            return this.Channel.ForgotPassword(parameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<SessionInfo> ForgotPasswordAsync(ForgotPasswordParameters parameters)
        {
            return this.Channel.ForgotPasswordAsync(parameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionTokenRequest RequestIdentityPINForUser(string login)
        {
            return this.Channel.RequestIdentityPINForUser(login);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<SessionTokenRequest> RequestIdentityPINForUserAsync(string login)
        {
            return this.Channel.RequestIdentityPINForUserAsync(login);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndSession(string sSessionID)
        {
            this.Channel.EndSession(sSessionID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task EndSessionAsync(string sSessionID)
        {
            return this.Channel.EndSessionAsync(sSessionID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string QRRequest(string sSessionKey, int iDataroomID)
        {
            return this.Channel.QRRequest(sSessionKey, iDataroomID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> QRRequestAsync(string sSessionKey, int iDataroomID)
        {
            return this.Channel.QRRequestAsync(sSessionKey, iDataroomID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string QRHasClientChallenged(string sSessionKey, int iDataroomID, bool deleteToken)
        {
            return this.Channel.QRHasClientChallenged(sSessionKey, iDataroomID, deleteToken);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> QRHasClientChallengedAsync(string sSessionKey, int iDataroomID, bool deleteToken)
        {
            return this.Channel.QRHasClientChallengedAsync(sSessionKey, iDataroomID, deleteToken);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionTokenRequest SMSRequest(string sSessionID, int iDataroomID)
        {
            return this.Channel.SMSRequest(sSessionID, iDataroomID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<SessionTokenRequest> SMSRequestAsync(string sSessionID, int iDataroomID)
        {
            return this.Channel.SMSRequestAsync(sSessionID, iDataroomID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionToken[] SMSValidate(string sSessionID, string sPIN)
        {
            return this.Channel.SMSValidate(sSessionID, sPIN);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<SessionToken[]> SMSValidateAsync(string sSessionID, string sPIN)
        {
            return this.Channel.SMSValidateAsync(sSessionID, sPIN);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Valueboolean ValidateToken(string sSessionKey, Guid guidToken, int iDataroomID)
        {
            return this.Channel.ValidateToken(sSessionKey, guidToken, iDataroomID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<Valueboolean> ValidateTokenAsync(string sSessionKey, Guid guidToken, int iDataroomID)
        {
            return this.Channel.ValidateTokenAsync(sSessionKey, guidToken, iDataroomID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Identify(string sSessionKey, string sClient, string sVersion, string sClientKey, string sOS, long lTimestamp, string sHash)
        {
            this.Channel.Identify(sSessionKey, sClient, sVersion, sClientKey, sOS, lTimestamp, sHash);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task IdentifyAsync(string sSessionKey, string sClient, string sVersion, string sClientKey, string sOS, long lTimestamp, string sHash)
        {
            return this.Channel.IdentifyAsync(sSessionKey, sClient, sVersion, sClientKey, sOS, lTimestamp, sHash);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Authenticate(string sSessionKey, int iDataroomID)
        {
            this.Channel.Authenticate(sSessionKey, iDataroomID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task AuthenticateAsync(string sSessionKey, int iDataroomID)
        {
            return this.Channel.AuthenticateAsync(sSessionKey, iDataroomID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string RequestToken(string sUsername)
        {
            return this.Channel.RequestToken(sUsername);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<string> RequestTokenAsync(string sUsername)
        {
            return this.Channel.RequestTokenAsync(sUsername);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionInfo StartTokenSession(string sUsername, string sUsernameToken, string sPasswordToken)
        {
            return this.Channel.StartTokenSession(sUsername, sUsernameToken, sPasswordToken);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<SessionInfo> StartTokenSessionAsync(string sUsername, string sUsernameToken, string sPasswordToken)
        {
            return this.Channel.StartTokenSessionAsync(sUsername, sUsernameToken, sPasswordToken);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionInfo StartUrlTokenSession(int iTokenID, string sTokenHash)
        {
            return this.Channel.StartUrlTokenSession(iTokenID, sTokenHash);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<SessionInfo> StartUrlTokenSessionAsync(int iTokenID, string sTokenHash)
        {
            return this.Channel.StartUrlTokenSessionAsync(iTokenID, sTokenHash);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoginTokenRespone RequestLoginToken(string sSessionKey, LoginTokenRequest oLoginTokenRequest)
        {
            return this.Channel.RequestLoginToken(sSessionKey, oLoginTokenRequest);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<LoginTokenRespone> RequestLoginTokenAsync(string sSessionKey, LoginTokenRequest oLoginTokenRequest)
        {
            return this.Channel.RequestLoginTokenAsync(sSessionKey, oLoginTokenRequest);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionInfo StartLoginTokenSession(int intTokenID, string sTokenHash)
        {
            return this.Channel.StartLoginTokenSession(intTokenID, sTokenHash);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<SessionInfo> StartLoginTokenSessionAsync(int intTokenID, string sTokenHash)
        {
            return this.Channel.StartLoginTokenSessionAsync(intTokenID, sTokenHash);
        }
    }
}
