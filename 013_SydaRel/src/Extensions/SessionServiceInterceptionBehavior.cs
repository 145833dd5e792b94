namespace SydaRel.Extensions
{
    using SydaRel.EvdavexServices;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Security;

    /// <summary>
    /// Unity interception behavior around session service calls. It records session info from login
    /// results, saves returned tokens, and retries failed logins through the ErrorHandler.
    /// </summary>
    public class SessionServiceInterceptionBehavior : IInterceptionBehavior
    {
        /// <summary>
        /// Stores the DataroomConnection object which is managing the dataroom connection and the session
        /// </summary>
        private ServiceConnection _Connection;

        /// <summary>
        /// Store an instance of ErrorHandler which can handle service access problems
        /// </summary>
        private ErrorHandler _ErrorHandler;

        /// <summary>
        /// Stores the instance of SessionTokenRepository which is used for the session token handling
        /// </summary>
        private SessionTokenRepository _TokenRepository;

        /// <summary>
        /// The container hands in the connection, the error handler and the token repository.
        /// </summary>
        public SessionServiceInterceptionBehavior(ServiceConnection connection, ErrorHandler errorHandler, SessionTokenRepository tokenRepository)
        {
            Connection = connection;
            ErrorHandler = errorHandler;
            TokenRepository = tokenRepository;
        }

        public ServiceConnection Connection
        {
            get { return _Connection; }
            private set { _Connection = value; }
        }

        public ErrorHandler ErrorHandler
        {
            get { return _ErrorHandler; }
            private set { _ErrorHandler = value; }
        }

        public SessionTokenRepository TokenRepository
        {
            get { return _TokenRepository; }
            private set { _TokenRepository = value; }
        }

        public bool WillExecute
        {
            get
            {
                // Always true, so every intercepted call runs through this behavior.
                return true;
            }
        }

        public IEnumerable<Type> GetRequiredInterfaces()
        {
            return Type.EmptyTypes;
        }

        public IMethodReturn Invoke(IMethodInvocation input, GetNextInterceptionBehaviorDelegate getNext)
        {
            IMethodReturn result;
            SessionTokenCollection tokens;
            FaultException<EvdavexFault> exception;

            if (input == null)
            {
                throw new ArgumentNullException("input");
            }

            if (getNext == null)
            {
                throw new ArgumentNullException("getNext");
            }

            // The call proceeds first; all the handling below works on its result or its
            // exception.
            result = getNext()(input, getNext);

            if (result.Exception == null)
            {
                // Is it a login service call?
                if (result.ReturnValue is SessionInfo)
                {
                    // Any call returning SessionInfo becomes the connection's current session,
                    // which the token repository uses later.
                    Connection.SessionInfo = result.ReturnValue as SessionInfo;
                }
                // is it a token service call?
                else if (result.ReturnValue is SessionToken[])
                {
                    // Load the token repository
                    tokens = TokenRepository.Load(Connection.SessionInfo);

                    // New tokens are appended to the stored collection for the current session
                    // rather than replacing it.
                    tokens.AddRange(result.ReturnValue as SessionToken[]);

                    // Saves the current tokens to the persistant storage
                    TokenRepository.Save(tokens);
                }

                return result;
            }

            // Wrap Security exceptions to more specific FaultExceptions
            if (result.Exception is MessageSecurityException)
            {
                // A security failure carries no EvdavexFault, so one is built with LoginFailed as
                // both code and sub-code. The inner fault's reason and code are kept when present,
                // otherwise fixed login-failed values are used.
                var innerException = (result.Exception as MessageSecurityException).InnerException as FaultException;
                var faultReason = innerException != null ? innerException.Reason : new FaultReason("Login Failed");

                var faultCode = innerException != null ? innerException.Code : new FaultCode("Login_Failed");

                var detail = new EvdavexFault()
                {
                    SubCode = EvdavexFaultCode.LoginFailed,
                    Code = EvdavexFaultCode.LoginFailed
                };

                exception = new FaultException<EvdavexFault>(detail, faultReason, faultCode);
            }
            else
            {
                exception = result.Exception as FaultException<EvdavexFault>;
            }

            // Only LoginFailed faults are retried here. Other faults, including AccessDenied, pass
            // through unchanged even though ErrorHandler could handle them.
            if (exception != null && exception.Detail.Code == EvdavexFaultCode.LoginFailed && ErrorHandler.HandleError(exception))
            {
                // Clear the exception
                result.Exception = null;

                // Refresh the session info of the result message
                result.ReturnValue = Connection.SessionInfo;
            }

            // A LoginFailed fault is cleared only when HandleError reports success; the caller
            // then receives the refreshed SessionInfo in place of the original return value.
            return result;
        }
    }
}
