namespace SydaRel
{
    using SydaRel.EvdavexServices;
    using SydaRel.Extensions;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using Unity;
    using Unity.Resolution;

    /// <summary>
    /// Resolves a dataroom fault by reconnecting, accepting terms and conditions or authenticating
    /// to a dataroom, using delegates the hosting application may set. Each handled fault is stored
    /// as OriginalException, so the handler is stateful and meant for one connection at a time.
    /// </summary>
    public class ErrorHandler
    {
        /// <summary>The client credentials used to logon at the dataroom server.</summary>
        private ClientCredentials _ClientCredentials;

        /// <summary>The dataroom connection which is used for establishing connections.</summary>
        private ServiceConnection _Connection;

        /// <summary>The original service exception which was raised at the first time.</summary>
        private FaultException<EvdavexFault> _OriginalException;

        /// <summary>The dependency injection container which is used for the automatic resolving of service dependencies.</summary>
        private IUnityContainer _Container;

        /// <summary>The service used for Evdavex session handling.</summary>
        private ISessionService _SessionService;

        /// <summary>Delegates the resolving of dataroom authentication objects which are provided by the owning application.</summary>
        private Func<EvdavexFaultCode, DataroomAuthentication> _ResolveDataroomAuthentication;

        /// <summary>Delegates the resolving of server connection objects which are provided by the owning application.</summary>
        private Func<EvdavexFaultCode, ServiceConnection> _ResolveConnection;

        /// <summary>Delegates the resolving of the terms and conditions which are required by the owning application.</summary>
        private Func<int, bool> _ResolveTermsAndConditions;

        /// <summary>Gets or sets the security token loader object.</summary>
        private ITokenManager _TokenLoader;

        /// <summary>
        ///   <para>Initializes a new instance of the ErrorHandler class.</para>
        /// </summary>
        /// <param name="connection">
        ///   <para>The dataroom connection which is used for establishing connections.</para>
        /// </param>
        /// <param name="clientCredentials">
        ///   <para>The client credentials used to logon at the dataroom server.</para>
        /// </param>
        /// <param name="tokenLoader">
        ///   <para>The security token loader.</para>
        /// </param>
        /// <param name="container">
        ///   <para>The dependency injection container which is used for the automatic resolving of service dependencies.</para>
        /// </param>
        public ErrorHandler(ServiceConnection connection, ClientCredentials clientCredentials, ITokenManager tokenLoader, IUnityContainer container)
        {
            // All four dependencies are required; HandleError uses the connection, credentials and
            // container without further null checks.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (clientCredentials == null)
            {
                throw new ArgumentNullException("clientCredentials");
            }

            if (tokenLoader == null)
            {
                throw new ArgumentNullException("tokenLoader");
            }

            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            Connection = connection;
            ClientCredentials = clientCredentials;
            TokenLoader = tokenLoader;
            Container = container;
        }

        /// <summary>
        ///   <para>Stores the original exception in case of exception replacements.</para>
        /// </summary>
        /// <value>
        ///   <para>The exception.</para>
        /// </value>
        public FaultException<EvdavexFault> OriginalException
        {
            get { return _OriginalException; }
            private set { _OriginalException = value; }
        }

        /// <summary>
        ///   <para>The dependency injection container which is used for the automatic resolving of service dependencies.</para>
        /// </summary>
        public IUnityContainer Container
        {
            get { return _Container; }
            private set { _Container = value; }
        }

        /// <summary>
        /// Gets or sets the session service which is used for service communication.
        /// </summary>
        public ISessionService SessionService
        {
            get { return _SessionService; }
            private set { _SessionService = value; }
        }

        /// <summary>Gets or sets the client credentials used for the session requests of the proxy wrapper.</summary>
        /// <value>The client credentials.</value>
        public System.ServiceModel.Description.ClientCredentials ClientCredentials
        {
            get { return _ClientCredentials; }
            private set { _ClientCredentials = value; }
        }

        /// <summary>
        ///   <para>The dataroom connection which is used for establishing connections.</para>
        /// </summary>
        /// <value>
        ///   <para>The dataroom connection which is used for establishing connections.</para>
        /// </value>
        public ServiceConnection Connection
        {
            get
            {
                return _Connection;
            }

            private set
            {
                _Connection = value;
            }
        }

        /// <summary>
        ///   Delegates the resolving of dataroom authentication objects which are provided by the owning application.
        /// </summary>
        /// <value>
        ///   <para>A delegate which provides the dataroom authentication.</para>
        /// </value>
        public Func<EvdavexFaultCode, DataroomAuthentication> ResolveDataroomAuthentication
        {
            get { return _ResolveDataroomAuthentication; }
            set { _ResolveDataroomAuthentication = value; }
        }

        /// <summary>
        ///   Delegates the resolving of server connection objects which are provided by the owning application.
        /// </summary>
        /// <value>
        ///   <para>A delegate which provides the server connection.</para>
        /// </value>
        public Func<EvdavexFaultCode, ServiceConnection> ResolveConnection
        {
            get { return _ResolveConnection; }
            set { _ResolveConnection = value; }
        }

        /// <summary>
        ///   Delegates the resolving of the terms and conditions which are required by the owning application.
        /// </summary>
        /// <value>
        ///   <para>A delegate which resolves the terms and conditions.</para>
        /// </value>
        public Func<int, bool> ResolveTermsAndConditions
        {
            get { return _ResolveTermsAndConditions; }
            set { _ResolveTermsAndConditions = value; }
        }

        /// <summary>Gets or sets the security token loader object.</summary>
        public ITokenManager TokenLoader
        {
            get
            {
                return _TokenLoader;
            }

            private set
            {
                _TokenLoader = value;
            }
        }

        /// <summary>
        ///   <para>Performs the dataroom specific exception handling.</para>
        /// </summary>
        /// <returns>
        ///   <para><see langword="true" /> in case of a resolved exception; otherwise <see langword="false" />.</para>
        /// </returns>
        /// <param name="exception">The thrown exception of the dataroom service.</param>
        public virtual bool HandleError(FaultException<EvdavexFault> exception)
        {
            DataroomAuthentication da;
            ServiceConnection serviceConnection;

            // A null exception is rejected before the session service is resolved, so an invalid
            // call leaves no state behind.
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }

            // The session service is resolved lazily on the first handled fault and then reused
            // for every later call.
            if (SessionService == null)
            {
                SessionService = Container.Resolve<ISessionService>(new ResolverOverride[0]);
            }

            // Stored before the switch, so it holds the latest fault even when that fault cannot
            // be resolved.
            OriginalException = exception;

            switch (exception.Detail.Code)
            {
                case EvdavexFaultCode.AccessDenied:
                    // An invalid session is retried with the current connection and credentials;
                    // only the ConnectionSucceeded flag counts as resolved, whatever other result
                    // flags are set.
                    if (exception.Detail.SubCode == EvdavexFaultCode.AccessDenied_InvalidSession)
                    {
                        return Connection.Connect(SessionService, ClientCredentials).HasFlag(ServiceConnectionResult.ConnectionSucceeded);
                    }
                    else if (exception.Detail.SubCode == EvdavexFaultCode.AccessDenied_TandCNotAccepted)
                    {
                        // Without a delegate the fault stays unresolved. A missing dataroom ID is
                        // passed as 0, so the delegate has to cope with that value.
                        return ResolveTermsAndConditions == null ? false : ResolveTermsAndConditions(exception.Detail.DataroomID.GetValueOrDefault());
                    }
                    else if (exception.Detail.DataroomID != null && ResolveDataroomAuthentication != null)
                    {
                        // The sub-code lets the application choose which kind of dataroom
                        // authentication to supply; returning null means it declines.
                        da = ResolveDataroomAuthentication(exception.Detail.SubCode);

                        if (da == null)
                        {
                            return false;
                        }

                        // BuildUp injects the container's dependencies into the instance the
                        // application created, before Authenticate uses them.
                        Container.BuildUp(da.GetType(), da);

                        // The dataroom ID was checked for null above, so Value cannot throw here.
                        return da.Authenticate(SessionService, Connection.SessionInfo, exception.Detail.DataroomID.Value, ClientCredentials);
                    }

                    // Any other access-denied sub-code, or one without a dataroom ID or
                    // authentication delegate, falls through to the false result.
                    break;
                case EvdavexFaultCode.LoginFailed:
                    if (ResolveConnection == null)
                    {
                        return false;
                    }

                    // The application may supply a different connection, for example with new
                    // server settings; null means no reconnect is attempted.
                    serviceConnection = ResolveConnection(exception.Detail.SubCode);

                    if (serviceConnection == null)
                    {
                        return false;
                    }

                    // The new connection replaces the stored one before connecting, so it stays in
                    // place even if the connect fails.
                    return (Connection = serviceConnection).Connect(SessionService, ClientCredentials).HasFlag(ServiceConnectionResult.ConnectionSucceeded);
            }

            // Fault codes other than AccessDenied and LoginFailed are never resolved here.
            return false;
        }
    }
}
