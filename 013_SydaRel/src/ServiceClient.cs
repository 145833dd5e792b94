namespace SydaRel
{
	using SydaRel.EvdavexServices;
	using SydaRel.Extensions;
	using Unity;
	using System;
	using System.Diagnostics;
	using System.Dynamic;
	using System.Reflection;
	using System.ServiceModel;
	using System.ServiceModel.Description;

    /// <summary>
    /// Encapsulates communication with Evdavex Secure Dataroom API
    /// <para>Dispose object when no longer needed to release connections and free memory.</para>
    /// </summary>
    public class ServiceClient : IServiceClient
	{
        /// <summary>
        /// Guards Dispose(bool) so that cleanup runs at most once.
        /// </summary>
        private bool disposed = false;
		

		/// <summary>
		/// Configure unity container for service client.
		/// </summary>
		public Action<IUnityContainer> OnConfigured { get; set; } = null;

        #region Public properties

        /// <summary>
        /// Gets the library build version.
        /// </summary>
        public static string AssemblyVersion
        {
            get
            {
                // Reads the product version from the file on disk; an assembly loaded without a
                // file location has an empty Location.
                var info = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                return info.ProductVersion;
            }
        }

        /// <summary>
        /// Client credentials.
        /// </summary>
        public ClientCredentials ClientCredentials { get; private set; }

        /// <summary>
        /// Collaboration service.
        /// </summary>
        public ICollaborationService CollaborationService { get; private set; }

        /// <summary>
        /// Connection used to create session to an API.
        /// </summary>
        public ServiceConnection Connection { get; private set; }
        
        /// <summary>
        /// Content service.
        /// </summary>
        public IContentService ContentService { get; private set; }

        /// <summary>
        /// Dataroom admin service.
        /// </summary>
        public IDataroomAdminService DataroomAdminService { get; private set; }
        
        /// <summary>
        /// Dataroom service.
        /// </summary>
        public IDataroomService DataroomService { get; private set; }
        
        /// <summary>
        /// Account service.
        /// </summary>
        public IAccountService AccountService { get; private set; }
        
        /// <summary>
        /// Access error handling.
        /// </summary>
        public ErrorHandler ErrorHandler { get; private set; }

        /// <summary>
        /// Ping service.
        /// </summary>
        public IPingService PingService { get; private set; }
        
        /// <summary>
        /// Reporting service.
        /// </summary>
        public IReportingService ReportingService { get; private set; }
        
        /// <summary>
        /// Search service.
        /// </summary>
        public ISearchService SearchService { get; private set; }

		/// <summary>
		/// DRC Admin Service
		/// </summary>
		public IDRCAdminService DRCAdminService { get; private set; }

        /// <summary>
        /// Session Info.
        /// </summary>
        public SessionInfo SessionInfo { get => Connection.SessionInfo; }
        
        /// <summary>
        /// Session service.
        /// </summary>
        public ISessionService SessionService { get; private set; }
        
        /// <summary>
        /// Gets the settings.
        /// </summary>
        public ISettings Settings { get; private set; }

        /// <summary>
        /// Gets the access token repository.
        /// <remarks>Access token repository is valid only until session is terminated.</remarks>
        /// </summary>
        public SessionTokenRepository TokenRepository { get; private set; }

		/// <summary>
		/// Gets the cookie repository.
		/// </summary>
		public CookieRepository CookieRepository { get; private set; }

		#endregion Public properties

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceClient"/> class.
		/// <para>Returned instance is not connected automatically.</para>
		/// </summary>
		public ServiceClient()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceClient"/> class.
        /// </summary>
        /// <param name="connection">Connection.</param>
        public ServiceClient(ServiceConnection connection)
            : this(connection, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceClient"/> class.
        /// </summary>
        /// <param name="connection">Connection.</param>
		/// <param name="onConfigured">Action to perform after unity is configured</param>
        public ServiceClient(ServiceConnection connection, Action<IUnityContainer> onConfigured)
		{
            // The connection must be set before Initialize, because configuration injects services
            // into this instance through Init.
            if (connection == null) throw new ArgumentNullException("connection");

			Connection = connection;
            OnConfigured = onConfigured;

            ServiceConfiguration.Initialize(this, onConfigured);
        }

        #region Public methods

        /// <summary>
        /// Sets the backend connection to use when connecting to an account.
        /// </summary>
        /// <param name="connection">Connection.</param>
        /// <returns>Connection result.</returns>
        public ServiceConnectionResult Connect(ServiceConnection connection)
        {
            if (connection == null) throw new ArgumentNullException("connection");
            Connection = connection;

            // Reinitializes with the stored OnConfigured so the new connection gets freshly
            // injected services and credentials before connecting.
            ServiceConfiguration.Initialize(this, OnConfigured);

            // Uses the SessionService and ClientCredentials just injected by Initialize, not those
            // from before the connection was replaced.
            return connection.Connect(SessionService, ClientCredentials);
        }

        /// <summary>
        /// Connect to backend using current connection.
        /// </summary>
        /// <returns>Connection result.</returns>
        public ServiceConnectionResult Connect()
        {
            // Requires a prior connection from the constructor or Connect(connection); on a client
            // from the parameterless constructor Connection is null and this throws.
            return Connection.Connect(SessionService, ClientCredentials);
        }

        /// <summary>
        /// Disconnect.
        /// </summary>
        public void Disconnect()
        {
            // Disconnect is given false for its second argument; its meaning is decided inside
            // ServiceConnection.
            Connection?.Disconnect(SessionService, false);
        }

        /// <summary>
        /// Releases all resource used by the <see cref="ServiceClient"/> object.
        /// </summary>
        /// <remarks>Call <see cref="Dispose()"/> when order are finished using the ServiceClient. The
        /// method leaves client unusable. If need to establish a connection, a new instance
        /// of ServiceClient must be created.</remarks>
        public void Dispose()
        {
            // Dispose of resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }
		#endregion Public methods

		#region Injected methods

		/// <summary>
		/// Injection method.
		/// </summary>
		/// <param name="clientCredentials">Client credentials provided.</param>
		/// <param name="sessionService">Session service.</param>
		/// <param name="dataroomService">Dataroom service.</param>
		/// <param name="collaborationService">Collaboration service.</param>
		/// <param name="contentService">Content service.</param>
		/// <param name="pingService">Ping service.</param>
		/// <param name="reportingService">Reporting service.</param>
		/// <param name="dataroomAdminService">Dataroom admin service</param>
		/// <param name="searchService">Search service.</param>
		/// <param name="accountService">Account service.</param>
		/// <param name="drcAdminService">Dataroom consolidator admin service.</param>
		/// <param name="settings">Gets the settings.</param>
		/// <param name="errorHandler">Performs error handling</param>
		/// <param name="tokenRepository">Repository of all tokens</param>
		/// <param name="headerFactory">Factory for SessionHeader creation</param>
		/// <param name="cookieRepository">Contains all available cookies</param>
		[InjectionMethod]
        public void Init(ClientCredentials clientCredentials,
                        ISessionService sessionService,
                        IDataroomService dataroomService,
                        ICollaborationService collaborationService,
                        IContentService contentService,
                        IPingService pingService,
                        IReportingService reportingService,
                        IDataroomAdminService dataroomAdminService,
                        ISearchService searchService,
                        IAccountService accountService,
						IDRCAdminService drcAdminService,
                        ISettings settings,
                        ErrorHandler errorHandler,
                        SessionTokenRepository tokenRepository,
                        SessionHeaderFactory headerFactory,
						CookieRepository cookieRepository)
		{
			if (clientCredentials == null) throw new ArgumentNullException("clientCredentials");
			if (sessionService == null) throw new ArgumentNullException("sessionService");
			if (dataroomService == null) throw new ArgumentNullException("dataroomService");
			if (collaborationService == null) throw new ArgumentNullException("collaborationService");
			if (contentService == null) throw new ArgumentNullException("contentService");
			if (pingService == null) throw new ArgumentNullException("pingService");
			if (reportingService == null) throw new ArgumentNullException("reportingService");
			if (dataroomAdminService == null) throw new ArgumentNullException("dataroomAdminService");
			if (searchService == null) throw new ArgumentNullException("searchService");
			if (tokenRepository == null) throw new ArgumentNullException("tokenRepository");
            if (headerFactory == null) throw new ArgumentNullException("headerFactory");
			if (accountService == null) throw new ArgumentNullException("accountService");
			if (drcAdminService == null) throw new ArgumentNullException("drcAdminService");
            
            ClientCredentials = clientCredentials;
            SessionService = sessionService;
            DataroomService = dataroomService;
            CollaborationService = collaborationService;
            ContentService = contentService;
            PingService = pingService;
            ReportingService = reportingService;
            DataroomAdminService = dataroomAdminService;
			AccountService = accountService;
			DRCAdminService = drcAdminService;
            SearchService = searchService;
            TokenRepository = tokenRepository;
			// Unlike the other dependencies, the cookie repository, settings and error handler are
			// not null-checked and may be stored as null.
			CookieRepository = cookieRepository;

            if (settings != null) {
                // The handler is attached only when a different settings instance arrives;
                // re-injecting the same instance would otherwise add a second handler and
                // re-initialize twice per change.
                if (Settings != settings) {
                    Settings = settings;
                    // Any settings change rebuilds the whole configuration with no OnConfigured
                    // callback, so custom container setup is not reapplied after a settings
                    // change.
                    Settings.PropertyChanged += delegate {
                        ServiceConfiguration.Initialize(this, null);
                    };
                }
            }

            ErrorHandler = errorHandler;
        }
        #endregion Injected methods

        #region Public methods

        /// <summary>
        /// Request a PIN send to the users phone / email.
        /// </summary>
        /// <param name="dataroomId">Id of the dataroom</param>
        /// <returns>SessionTokenRequest: ValidUntil date, can be used to validate user.pin</returns>
        /// <remarks>only usable if AuthenticationMode of corresponding dataroom is set AutomaticSms or AutomaticEmail</remarks>
        public SessionTokenRequest RequestPIN( int dataroomId )
        {
            // Requires an active session: SessionInfo reads Connection.SessionInfo, so calling
            // before a successful Connect or on a client built without a connection fails here.
            return SessionService.SMSRequest(this.SessionInfo.Key, dataroomId);
        }

        /// <summary>
        /// Returns the SessionToken and token.pin for the latest request PIN.
        /// </summary>
        /// <remarks> PIN remains as exchanged until it expires via SessionTokenRequest.ValidUntil </remarks>
        /// <param name="pin">pin that the user received</param>
        /// <returns>SessionToken[] the users session tokens</returns>
        public SessionToken[] ValidatePIN(string pin)
        {
            // An empty PIN is rejected with ArgumentNullException as well as a null one, so both
            // are caught before any service call.
            if (string.IsNullOrEmpty(pin))
            {
                throw new ArgumentNullException("pin");
            }
            // Validation uses the same session key that requested the PIN, so the PIN must be
            // checked within the session that requested it.
            return SessionService.SMSValidate(this.SessionInfo.Key, pin);
        }

        #endregion Public methods

        #region Dispose

        /// <summary>
        /// Dispose specified disposing.
        /// </summary>
        /// <param name="disposing">If set to <c>true</c> disposing.</param>
        protected virtual void Dispose(bool disposing)
		{
            // Only explicit disposal does work; finalizer-style calls with false leave the
            // connection untouched.
            if (!disposing) return;
			// Repeated Dispose calls are ignored so the session is disconnected and the
			// configuration cleaned only once.
			if (disposed) return;

            // The flag is set before Disconnect, so if Disconnect throws, a second Dispose will
            // not retry it and Clean is skipped.
            disposed = true;
            Disconnect();
            // Clean runs after Disconnect because disconnecting still needs the injected
            // SessionService.
            ServiceConfiguration.Clean(this);
        }
        #endregion Dispose
    }  
}
