/*
 * Builds and keeps one dependency-injection container per service client, wiring the connection,
 * credentials, settings and a WCF client for each remote service. Initialize looks up or creates
 * the configuration in a static thread-safe registry, runs Configure to register types, lets the
 * caller adjust the container, then injects dependencies into the client; Clean drops the registry
 * entry. Each service interface is registered with a factory that builds a BasicHttpBinding client
 * for its endpoint path, attaches endpoint behaviors resolved from the same container and applies
 * the loaded settings. All services except ping are then wrapped in an interface interception
 * proxy. Settings come from the application settings, or from appSettings when those fail to load.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Globalization;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using SydaRel.EvdavexServices;
using SydaRel.Extensions;
using SydaRel.Properties;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace SydaRel
{
    /// <summary>
    ///   Represents per-<see cref = "ServiceClient"/> configuration.
    /// </summary>
    public class ServiceConfiguration : IDisposable
    {
        /// <summary>
        ///   A URL format to be used in connecting to Services.
        /// </summary>
        internal const string ServiceUrlFormat = "/EvdavexWebService/v3/Services.svc/{0}";

        /// <summary>
        /// Registry shared by every thread and keyed by the client instance; Initialize adds to it,
        /// Find reads it and Clean removes from it.
        /// </summary>
        private static ConcurrentDictionary<ServiceClient, ServiceConfiguration> s_instances = new ConcurrentDictionary<ServiceClient, ServiceConfiguration>();

        /// <summary>
        /// Factories made through CreateInjectionFactory, kept so Dispose can clear them; the
        /// ISessionRepository and ISettings factories are created directly and are not tracked
        /// here.
        /// </summary>
        private readonly Collection<InjectionFactory> m_erasedFactories;
        /// <summary>
        /// Lifetime managers made through CreateLifetimeManager, cleared together with the
        /// factories in Dispose.
        /// </summary>
        private readonly Collection<LifetimeManager> m_resources;

        /// <summary>
        /// Set by the first Dispose(true) so later calls return without disposing the container a
        /// second time.
        /// </summary>
        private bool m_disposed;
        private IUnityContainer m_unityContainer;

        /// <summary>
        ///   Initializes a new instance of the <see cref = "ServiceConfiguration"/> class.
        /// </summary>
        public ServiceConfiguration()
        {
            // The container is created here and not replaced afterwards, since the setter is
            // private and only the constructor uses it.
            Container = new UnityContainer();
            m_erasedFactories = new Collection<InjectionFactory>();
            m_resources = new Collection<LifetimeManager>();
        }

        /// <summary>
        ///   Gets the IoC container.
        /// </summary>
        /// <value>
        ///   The IoC container.
        /// </value>
        public IUnityContainer Container
        {
            get
            {
                return m_unityContainer;
            }
            private set
            {
                m_unityContainer = value;
            }
        }

        /// <summary>
        ///   Obtains the configuration for the specified service client.
        /// </summary>
        /// <param name = "serviceClient">The service client.</param>
        /// <returns>The configuration if it exists; <c>null</c> otherwise.</returns>
        /// <exception cref="System.ArgumentNullException">serviceClient</exception>
        public static ServiceConfiguration Find(ServiceClient serviceClient)
        {
            if (serviceClient == null)
            {
                throw new ArgumentNullException("serviceClient");
            }

            ServiceConfiguration result;
            // A client that was never initialized, or was already cleaned, yields null rather than
            // an exception.
            if (!s_instances.TryGetValue(serviceClient, out result))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        ///   Initializes the configuration for the specified service client.
        /// </summary>
        /// <param name = "serviceClient">The service client.</param>
        /// <param name = "onConfiguring">Invoked just before object building.</param>
        /// <exception cref="System.ArgumentNullException">serviceClient</exception>
        /// <exception cref="System.InvalidOperationException">Cannot register the current configuration for the service client.</exception>
        public static void Initialize(ServiceClient serviceClient, Action<IUnityContainer> onConfiguring)
        {
            if (serviceClient == null)
            {
                throw new ArgumentNullException("serviceClient");
            }

            // An existing configuration is reused, so a second Initialize for the same client
            // skips Configure and only reruns the callback and the build-up.
            var settings = Find(serviceClient);
            if (settings == null)
            {
                settings = new ServiceConfiguration();
                // Registrations happen before the entry is published, so Find does not return a
                // half-configured instance created on this path.
                settings.Configure(serviceClient.Connection);

                // TryAdd fails when another thread registered the same client between the Find
                // above and here; that case throws instead of merging the two configurations.
                if (!s_instances.TryAdd(serviceClient, settings))
                {
                    throw new InvalidOperationException("Cannot register the current configuration for the service client.");
                }
            }

            // The callback runs after Configure and before BuildUp, so any registration it
            // overrides is the one used when the client's dependencies are injected.
            if (onConfiguring != null)
            {
                onConfiguring(settings.Container);
            }

            // BuildUp fills injection members on the existing client object, using its runtime
            // type rather than the base ServiceClient type so members declared on derived classes
            // are included.
            settings.Container.BuildUp(serviceClient.GetType(), serviceClient);
        }

        /// <summary>
        ///   Cleans the object resources.
        /// </summary>
        /// <param name="serviceClient">The service client.</param>
        public static void Clean(ServiceClient serviceClient)
        {
            // Throws on null like Find; for a client that is not registered the rest of the method
            // changes nothing.
            if (serviceClient == null)
            {
                throw new ArgumentNullException("serviceClient");
            }

            var settings = Find(serviceClient);
            if (settings != null)
            {
                // Unity 5 has no Teardown; the client holds nothing the container has to release.
            }

            ServiceConfiguration value;
            // TryRemove returns false for an unknown client; only the registry entry is removed,
            // and Dispose is not called on the removed configuration.
            s_instances.TryRemove(serviceClient, out value);
        }

        /// <summary>
        ///   Configures the specified connection.
        /// </summary>
        /// <param name = "connection">The connection.</param>
        /// <exception cref="System.ArgumentNullException">connection</exception>
        public virtual void Configure(ServiceConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // The interception extension has to be present before RegisterServiceClients, whose
            // registrations use Interceptor and InterceptionBehavior members that depend on it.
            Container.AddNewExtension<Interception>();
            // The connection is held as one instance for the container's life; the session factory
            // resolves it back from here.
            Container.RegisterInstance(connection, new ContainerControlledLifetimeManager());

            // Registered under its full type name, so it is reachable by that name or through
            // ResolveAll, not by a plain Resolve of the interface.
            Container.RegisterType<IClientMessageInspector, HttpMessageInspector>(
                typeof (HttpMessageInspector).FullName);

            // A hierarchical lifetime manager caches one instance per container, so every endpoint
            // built by this container shares the same ClientCredentials object; each registration
            // gets its own manager, tracked for Dispose.
            Container.RegisterType<ClientCredentials>(
                CreateLifetimeManager());

            Container.RegisterType<ErrorHandler>(
                CreateLifetimeManager());

            Container.RegisterType<ITokenManager, TokenManager>(
                CreateLifetimeManager());       

            Container.RegisterType<CookieRepository>(CreateLifetimeManager());

            Container.RegisterType<ISessionRepository>(
                new InjectionFactory(c =>
                {
                    return null;
                }));

            // The factory runs on the first resolve of ISettings and the lifetime manager caches
            // the result, so LoadSettings runs once per container and every service factory
            // applies the same settings object.
            Container.RegisterType<ISettings>(
                CreateLifetimeManager(),
                new InjectionFactory(c => LoadSettings()));

            RegisterServiceClients(connection);
        }

        private ISettings LoadSettings()
        {
            try
            {
                // Reading a property inside the try makes a failure to load the application
                // settings surface here, sending control to the appSettings fallback below.
                var provider = Settings.Default;
                var maxReceivedMessageSize = provider.MaxReceivedMessageSizeB;
                return provider;
            }
            catch
            {
                // Each key absent from appSettings keeps the default held by a new
                // SettingsFromWebConfig, and a present key replaces it. An exception raised while
                // parsing a value here leaves this method, since no handler surrounds the catch
                // block.
                SettingsFromWebConfig settingsFromWebConfig = new SettingsFromWebConfig();
                // Sizes are parsed with Convert.ToInt64, so "65536" becomes 65536 and non-numeric
                // text throws FormatException.
                settingsFromWebConfig.MaxReceivedContentSizeB = ConfigurationManager.AppSettings["MaxReceivedContentSizeB"] == null ? settingsFromWebConfig.MaxReceivedContentSizeB : Convert.ToInt64(ConfigurationManager.AppSettings["MaxReceivedContentSizeB"]);
                settingsFromWebConfig.MaxReceivedMessageSizeB = ConfigurationManager.AppSettings["MaxReceivedMessageSizeB"] == null ? settingsFromWebConfig.MaxReceivedMessageSizeB : Convert.ToInt64(ConfigurationManager.AppSettings["MaxReceivedMessageSizeB"]);
                // Proxy is replaced only for a non-empty value, which must parse as an absolute
                // Uri; an empty string keeps the default.
                settingsFromWebConfig.Proxy = (ConfigurationManager.AppSettings["Proxy"] != null && !string.IsNullOrEmpty(ConfigurationManager.AppSettings["Proxy"])) ? new WebProxy(new Uri(ConfigurationManager.AppSettings["Proxy"])) : settingsFromWebConfig.Proxy;
                // Timeouts use the invariant "c" format, [-][d.]hh:mm:ss[.fffffff]; for example
                // "00:01:30" gives 90 seconds and "1.00:00:00" gives one day.
                settingsFromWebConfig.ReceiveTimeout = ConfigurationManager.AppSettings["ReceiveTimeout"] == null ? settingsFromWebConfig.ReceiveTimeout : TimeSpan.ParseExact((string)ConfigurationManager.AppSettings["ReceiveTimeout"], "c", CultureInfo.InvariantCulture);
                settingsFromWebConfig.SendTimeout = ConfigurationManager.AppSettings["SendTimeout"] == null ? settingsFromWebConfig.SendTimeout : TimeSpan.ParseExact((string)ConfigurationManager.AppSettings["SendTimeout"], "c", CultureInfo.InvariantCulture);
                // Flags compare case-insensitively against "true", so "True" gives true and any
                // other text, such as "yes" or "1", gives false.
                settingsFromWebConfig.UseDefaultWebProxy = ConfigurationManager.AppSettings["UseDefaultWebProxy"] == null ? settingsFromWebConfig.UseDefaultWebProxy : ((string)ConfigurationManager.AppSettings["UseDefaultWebProxy"]).ToLowerInvariant() == "true";
                settingsFromWebConfig.UseHttpCookies = ConfigurationManager.AppSettings["UseHttpCookies"] == null ? settingsFromWebConfig.UseHttpCookies : ((string)ConfigurationManager.AppSettings["UseHttpCookies"]).ToLowerInvariant() == "true";
                return settingsFromWebConfig;
            }
        }

        #region IDisposable Members

        /// <summary>
        ///   Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) releases the container; the guard in that method makes any later call
            // return early.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Wraps the function in an InjectionFactory and records it in the tracked list; a null
        /// function throws before anything is recorded.
        /// </summary>
        internal InjectionFactory CreateInjectionFactory(Func<IUnityContainer, object> createFunction)
        {
            if (createFunction == null)
            {
                throw new ArgumentNullException("createFunction");
            }

            var result = new InjectionFactory(createFunction);
            m_erasedFactories.Add(result);
            return result;
        }

        /// <summary>
        /// Returns a new hierarchical manager on each call and records it, so each registration
        /// gets its own manager and Dispose can clear them all.
        /// </summary>
        internal HierarchicalLifetimeManager CreateLifetimeManager()
        {
            var result = new HierarchicalLifetimeManager();
            m_resources.Add(result);
            return result;
        }

        /// <summary>
        ///   Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name = "disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Calls with disposing false do nothing, because only managed objects are held.
            if (!disposing)
            {
                return;
            }

            if (m_disposed)
            {
                return;
            }

            // The flag is set before anything is released, so a call made while the container is
            // disposing returns at the guard above.
            m_disposed = true;

            m_erasedFactories.Clear();
            m_resources.Clear();
            // Disposing the container disposes the instances it manages that implement
            // IDisposable.
            m_unityContainer.Dispose();
        }

        /// <summary>
        ///   Registers the service clients.
        /// </summary>
        /// <param name="connection">The connection.</param>
        protected virtual void RegisterServiceClients(ServiceConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                // This setting is process-wide, and the assignment replaces the whole flag set, so
                // afterwards ServicePointManager-based connections in the process offer only TLS
                // 1.2, not just these clients.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            }
            catch (Exception ex)
            {
                // Any failure while setting the protocol is reported as InvalidOperationException.
                throw new InvalidOperationException("Type of security protocol is unsupported or too less");
            }

            // No lifetime manager is given, so Unity runs this factory on each resolve and returns
            // a new session client, which InterfaceInterceptor wraps in a proxy routing interface
            // calls through the session interception behavior.
            Container.RegisterType<ISessionService>(
                CreateInjectionFactory(c =>
                {
                    var serviceConnection = c.Resolve<ServiceConnection>();
                    if (serviceConnection == null)
                    {
                        throw new InvalidOperationException("Connection is NULL");
                    }

                    BasicHttpBinding binding;
                    // The endpoint name picks the binding: "ISession_Username" gives HTTPS
                    // transport plus a username message credential, "ISession_Certificate" a
                    // certificate credential, and "ISession" transport only. Any other name throws
                    // when the service is resolved, not at registration.
                    switch (serviceConnection.SessionEndpoint)
                    {
                        case "ISession_Certificate":
                            binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportWithMessageCredential);
                            binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
                            break;
                        case "ISession_Username":
                            binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportWithMessageCredential);
                            binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
                            break;
                        case "ISession":
                            binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                            break;
                        default:
                            throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Invalid Session Service endpoint: {0}", serviceConnection.SessionEndpoint));
                    }

                    // The endpoint URL is the connection URL plus ServiceUrlFormat with the
                    // endpoint name filled in, for example
                    // "/EvdavexWebService/v3/Services.svc/ISession_Username". The path starts with
                    // "/", so it replaces any path in the base URL.
                    var sessionService = new SessionServiceClient(
                        binding,
                        new EndpointAddress(new Uri(connection.Url, string.Format(CultureInfo.InvariantCulture, ServiceUrlFormat, serviceConnection.SessionEndpoint))));

                    // ClientBase places a default ClientCredentials on the endpoint, and the
                    // behaviors collection is keyed by type and rejects a second entry of the same
                    // type, so the default must go before the container's instance is added.
                    if (sessionService.Endpoint.Behaviors.Contains(typeof(ClientCredentials)))
                    {
                        sessionService.Endpoint.Behaviors.Remove(typeof(ClientCredentials));
                    }

                    // The credentials object is the container's cached one, so values set on it
                    // apply to each session client this container builds.
                    sessionService.Endpoint.Behaviors.Add(c.Resolve<ClientCredentials>());

                    // Unlike the other services, the session client gets credentials instead of
                    // SessionBehavior.
                    sessionService.Endpoint.Behaviors.Add(c.Resolve<MessageInterceptionBehavior>());

                    // Apply settings to the newly created service object
                    c.Resolve<ISettings>().Apply<SydaRel.EvdavexServices.ISessionService>(sessionService);

                    return sessionService;
                }),
                new Interceptor<InterfaceInterceptor>(),
                new InterceptionBehavior<SessionServiceInterceptionBehavior>());

            // Each remaining data service follows the same steps: a transport-secured binding, an
            // endpoint path from ServiceUrlFormat with the interface name, SessionBehavior then
            // MessageInterceptionBehavior, settings applied last, and a proxy using the shared
            // service interception behavior.
            Container.RegisterType<IDataroomService>(
                CreateInjectionFactory(c =>
                {
                    var dataroomService =
                        new DataroomServiceClient(
                            new BasicHttpBinding(BasicHttpSecurityMode.Transport),
                            new EndpointAddress(new Uri(connection.Url, string.Format(CultureInfo.InvariantCulture, ServiceUrlFormat, "IDataroom")))
                            );                

                    dataroomService.Endpoint.Behaviors.Add(c.Resolve<SessionBehavior>());

                    dataroomService.Endpoint.Behaviors.Add(c.Resolve<MessageInterceptionBehavior>());

                    // Settings are applied after the behaviors are attached, so Apply receives a
                    // fully assembled client.
                    c.Resolve<ISettings>().Apply<SydaRel.EvdavexServices.IDataroomService>(dataroomService);

                    return dataroomService;
                }),
                new Interceptor<InterfaceInterceptor>(),
                new InterceptionBehavior<EvdavexServiceInterceptionBehavior>());

            // Same steps as the dataroom registration, against the "ICollaboration" endpoint path.
            Container.RegisterType<ICollaborationService>(
                CreateInjectionFactory(c =>
                {
                    var collaborationService =
                        new CollaborationServiceClient(
                            new BasicHttpBinding(BasicHttpSecurityMode.Transport),
                            new EndpointAddress(new Uri(connection.Url, string.Format(CultureInfo.InvariantCulture, ServiceUrlFormat, "ICollaboration")))
                            );

                    collaborationService.Endpoint.Behaviors.Add(c.Resolve<SessionBehavior>());

                    collaborationService.Endpoint.Behaviors.Add(c.Resolve<MessageInterceptionBehavior>());

                    c.Resolve<ISettings>().Apply<SydaRel.EvdavexServices.ICollaborationService>(collaborationService);

                    return collaborationService;
                }),
                new Interceptor<InterfaceInterceptor>(),
                new InterceptionBehavior<EvdavexServiceInterceptionBehavior>());

            // Same steps as the dataroom registration, against the "IReporting" endpoint path.
            Container.RegisterType<IReportingService>(
                CreateInjectionFactory(c =>
                {
                    var reportingService =
                        new ReportingServiceClient(
                            new BasicHttpBinding(BasicHttpSecurityMode.Transport),
                            new EndpointAddress(new Uri(connection.Url, string.Format(CultureInfo.InvariantCulture, ServiceUrlFormat, "IReporting")))
                            );                    

                    reportingService.Endpoint.Behaviors.Add(c.Resolve<SessionBehavior>());

                    reportingService.Endpoint.Behaviors.Add(c.Resolve<MessageInterceptionBehavior>());

                    c.Resolve<ISettings>().Apply<SydaRel.EvdavexServices.IReportingService>(reportingService);

                    return reportingService;
                }),
                new Interceptor<InterfaceInterceptor>(),
                new InterceptionBehavior<EvdavexServiceInterceptionBehavior>());

            // Same steps as the dataroom registration, against the "IDataroomAdmin" endpoint path.
            Container.RegisterType<IDataroomAdminService>(
                CreateInjectionFactory(c =>
                {
                    var dataroomAdminService =
                        new DataroomAdminServiceClient(
                            new BasicHttpBinding(BasicHttpSecurityMode.Transport),
                            new EndpointAddress(new Uri(connection.Url, string.Format(CultureInfo.InvariantCulture, ServiceUrlFormat, "IDataroomAdmin")))
                            );
                    dataroomAdminService.Endpoint.Behaviors.Add(c.Resolve<SessionBehavior>());
                    dataroomAdminService.Endpoint.Behaviors.Add(c.Resolve<MessageInterceptionBehavior>());
                    c.Resolve<ISettings>().Apply<SydaRel.EvdavexServices.IDataroomAdminService>(dataroomAdminService);
                    return dataroomAdminService;
                }),
                new Interceptor<InterfaceInterceptor>(),
                new InterceptionBehavior<EvdavexServiceInterceptionBehavior>());

            // Same steps as the dataroom registration, against the "ISearch" endpoint path.
            Container.RegisterType<ISearchService>(
                CreateInjectionFactory(c =>
                {
                    var searchService =
                        new SearchServiceClient(
                            new BasicHttpBinding(BasicHttpSecurityMode.Transport),
                            new EndpointAddress(new Uri(connection.Url, string.Format(CultureInfo.InvariantCulture, ServiceUrlFormat, "ISearch")))
                            );

                    searchService.Endpoint.Behaviors.Add(c.Resolve<SessionBehavior>());
                    searchService.Endpoint.Behaviors.Add(c.Resolve<MessageInterceptionBehavior>());

                    c.Resolve<ISettings>().Apply<SydaRel.EvdavexServices.ISearchService>(searchService);

                    return searchService;
                }),
                new Interceptor<InterfaceInterceptor>(),
                new InterceptionBehavior<EvdavexServiceInterceptionBehavior>());

            // Same steps as the dataroom registration, against the "IAccount" endpoint path.
            Container.RegisterType<IAccountService>(
                CreateInjectionFactory(c =>
                {
                    var accountService =
                        new AccountServiceClient(
                            new BasicHttpBinding(BasicHttpSecurityMode.Transport),
                            new EndpointAddress(new Uri(connection.Url, string.Format(CultureInfo.InvariantCulture, ServiceUrlFormat, "IAccount")))
                            );

                    accountService.Endpoint.Behaviors.Add(c.Resolve<SessionBehavior>());
                    accountService.Endpoint.Behaviors.Add(c.Resolve<MessageInterceptionBehavior>());

                    c.Resolve<ISettings>().Apply<SydaRel.EvdavexServices.IAccountService>(accountService);

                    return accountService;
                }),
                new Interceptor<InterfaceInterceptor>(),
                new InterceptionBehavior<EvdavexServiceInterceptionBehavior>());

            // Same steps as the dataroom registration, against the "IDRCAdmin" endpoint path.
            Container.RegisterType<IDRCAdminService>(
                CreateInjectionFactory(c =>
                {
                    var dRCAdminService =
                        new DRCAdminServiceClient(
                            new BasicHttpBinding(BasicHttpSecurityMode.Transport),
                            new EndpointAddress(new Uri(connection.Url, string.Format(CultureInfo.InvariantCulture, ServiceUrlFormat, "IDRCAdmin")))
                            );                    

                    dRCAdminService.Endpoint.Behaviors.Add(c.Resolve<SessionBehavior>());

                    dRCAdminService.Endpoint.Behaviors.Add(c.Resolve<MessageInterceptionBehavior>());

                    c.Resolve<ISettings>().Apply<SydaRel.EvdavexServices.IDRCAdminService>(dRCAdminService);

                    return dRCAdminService;
                })
                , new Interceptor<InterfaceInterceptor>()
                , new InterceptionBehavior<EvdavexServiceInterceptionBehavior>());

            Container.RegisterType<IContentService>(
                CreateInjectionFactory(c =>
                {
                    // Content uses its own binding: MTOM encoding with streamed transfer lets
                    // large binary payloads pass without buffering the whole message.
                    var streamingBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                    // 2147483648 bytes is 2^31, one above Int32.MaxValue; the property is a long,
                    // so the value fits.
                    streamingBinding.MaxReceivedMessageSize = 2147483648L;
                    streamingBinding.MessageEncoding = WSMessageEncoding.Mtom;
                    streamingBinding.TransferMode = TransferMode.Streamed;

                    var contentService =
                        new ContentServiceClient(
                            streamingBinding,
                            new EndpointAddress(new Uri(connection.Url, string.Format(CultureInfo.InvariantCulture, ServiceUrlFormat, "IContent_MTOM")))
                            );

                    // Behaviors and settings follow the same order as in the other data services;
                    // Apply runs after the streaming values are set, so anything it writes to the
                    // binding replaces them.
                    contentService.Endpoint.Behaviors.Add(c.Resolve<SessionBehavior>());

                    contentService.Endpoint.Behaviors.Add(c.Resolve<MessageInterceptionBehavior>());

                    // Apply settings to the newly created service object
                    c.Resolve<ISettings>().Apply<SydaRel.EvdavexServices.IContentService>(contentService);

                    return contentService;
                }),
                new Interceptor<InterfaceInterceptor>(),
                new InterceptionBehavior<EvdavexServiceInterceptionBehavior>());

            // Ping carries no interceptor or interception behavior, so resolving it returns the
            // client itself rather than a proxy, and it gets no SessionBehavior.
            Container.RegisterType<IPingService>(
                CreateInjectionFactory(c =>
                {
                    var pingService =
                        new PingServiceClient(
                            new BasicHttpBinding(BasicHttpSecurityMode.Transport),
                            new EndpointAddress(new Uri(connection.Url, string.Format(CultureInfo.InvariantCulture, ServiceUrlFormat, "IPing")))
                            );                    

                    pingService.Endpoint.Behaviors.Add(c.Resolve<MessageInterceptionBehavior>());

                    c.Resolve<ISettings>().Apply<SydaRel.EvdavexServices.IPingService>(pingService);

                    return pingService;
                }));
        }
    }
}
