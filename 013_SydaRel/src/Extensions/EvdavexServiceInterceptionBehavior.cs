using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Reflection;
using System.Runtime.CompilerServices;
using SydaRel.EvdavexServices;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace SydaRel.Extensions
{
    /// <summary>
    /// Provides an unity interception extension for intercepting service calls.
    /// </summary>
    public class EvdavexServiceInterceptionBehavior : IInterceptionBehavior
    {
        public ClientCredentials ClientCredentials { get; private set; }
        public ServiceConnection Connection { get; private set; }
        public ErrorHandler ErrorHandler { get; private set; }
        public ISessionService SessionService { get; private set; }
        public bool WillExecute => true;

        protected ISessionRepository SessionRepository { get; set; }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public EvdavexServiceInterceptionBehavior(ServiceConnection connection, ISessionService sessionService, ClientCredentials clientCredentials,
            ErrorHandler errorHandler, Func<ISessionRepository> sessionRepositoryFactory)
        {
            SessionService = sessionService;
            Connection = connection;
            ClientCredentials = clientCredentials;
            ErrorHandler = errorHandler;
            // The factory may be null, in which case no session is loaded, saved or invalidated.
            SessionRepository = sessionRepositoryFactory?.Invoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<Type> GetRequiredInterfaces()
        {
            return Type.EmptyTypes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IMethodReturn Invoke(IMethodInvocation input, GetNextInterceptionBehaviorDelegate getNext)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            if (getNext == null)
            {
                throw new ArgumentNullException("getNext");
            }

            /// Check if session info could be loaded properly.
            /// If not, try to load it using the session repository.
            if (Connection.SessionInfo == null && SessionRepository != null)
            {
                // A null repository factory or a null result from Load leaves the session empty,
                // and the connect step below then opens one.
                Connection.SessionInfo = SessionRepository.Load(Connection.Url);
            }

            IMethodReturn result = null;
            UploadItemRequest uploadRequest = null;

            /// Connect if no session is available
            if (Connection.SessionInfo == null)
            {
                Connection.Connect(SessionService, ClientCredentials);
            }

            // Counts failed calls the error handler accepted; after the third one the last failed
            // result is returned without another retry.
            int attempt = 0;

            // Each pass sends the call once; the loop ends only on success, on an error other than
            // a EvdavexFault, when the handler declines, or after three handled faults.
            while (true)
            {
                /// An upload request carries a stream that must be rewound before the command is sent.
                if (input.MethodBase.Name.Contains("UploadItem"))
                {
                    uploadRequest = input.Inputs[0] as UploadItemRequest;
                }

                // A retry after a failed upload would otherwise send the stream from where the
                // last attempt stopped, so it is rewound on every pass.
                if (uploadRequest != null && uploadRequest.ContentStream.Position != 0)
                {
                    uploadRequest.ContentStream.Position = 0;
                }

                /// Send this command: Note that this means, the incoming stream pointer must be be set to 0!
                result = getNext().Invoke(input, getNext) as IMethodReturn;

                /// The send command attempt was successful => save session info
                if (SessionRepository != null && result.Exception == null)
                {
                    // Saving only after a success keeps a session that just failed out of the
                    // repository.
                    SessionRepository.Save(Connection.Url, Connection.SessionInfo);
                }

                if (result.Exception == null)
                {
                    return result;
                }

                var faultEx = result.Exception as FaultException<EvdavexFault>;

                // Only EvdavexFault faults can be retried; any other exception goes straight back
                // to the caller.
                if (faultEx == null)
                {
                    return result;
                }

                /// If the session has been invalidated, remove it from the session repository
                if (SessionRepository != null && faultEx.Detail.SubCode == EvdavexFaultCode.AccessDenied_InvalidSession)
                {
                    // Dropped before the handler runs, so a stale session is not loaded again on
                    // the next call.
                    SessionRepository.Invalidate(Connection.Url);
                }

                // The handler decides whether the call is worth repeating; false ends the loop
                // with the fault as the result.
                if (!ErrorHandler.HandleError(faultEx))
                {
                    return result;
                }

                attempt++;

                if (attempt >= 3)
                {
                    return result;
                }
            }
        }
    }
}
