/*
 * Builds one process-wide Unity-backed service locator for the client add-ins and fills it in two
 * stages. The first read of Instance runs SetupUnityContainer, which maps interfaces to
 * implementation types. Most of these are created anew on each resolve. The many IServerOperation,
 * IOperation, IInitializationPart and ITerminationPart implementations are keyed by enum member
 * names so a caller can pick one by key. SetupDependencyContainer then adds single shared
 * instances that need the caller's IApplicationInfo. It builds them in dependency order from
 * services already mapped in the first stage. SetupDependencyContainerForAddIn runs that step and
 * then adds the add-in's own IApplicationHelperService type.
 */
namespace Evdavex.Client.Office.Core.DependencyInjection
{
    using System.Collections.Generic;

    using Evdavex.Client.Common;
    using Evdavex.Client.Common.Accessibility;
    using Evdavex.Client.Common.AutoUpdater;
    using Evdavex.Client.Common.Caching;
    using Evdavex.Client.Common.Forms;
    using Evdavex.Client.Common.ServerOperations.Enums;
    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Common.Service;
    using Evdavex.Client.Common.Service.Operations;
    using Evdavex.Client.Common.Service.Operations.Enums;
    using Evdavex.Client.Common.Service.FileTransfer;
    using Evdavex.Client.Common.Service.FileTransfer.Handlers;
    using Evdavex.Client.Common.Setting;
    using Evdavex.Client.Office.Core.Accessibility;
    using Evdavex.Client.Office.Core.Caching;
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Office.Core.Forms;
    using Evdavex.Client.Office.Core.Logging;
    using Evdavex.Client.Office.Core.Service;
    using Evdavex.Client.Office.Core.Service.FileTransfer;
    using Evdavex.Client.Office.Core.Service.FileTransfer.Handlers;
    using Evdavex.Client.Office.Core.Service.Operations;
    using Evdavex.Client.Office.Core.Service.ServerOperations;
    using Evdavex.Client.Office.Core.Setting;
    using Evdavex.Client.Office.Core.Services;
    using Evdavex.Client.Office.Core.Translations;
    using Evdavex.Client.Office.Core.Util;
    using Evdavex.Client.Office.Core.Util.Timer;
    using Evdavex.Client.Office.Core.OneTimePassword;
    using Evdavex.Common;
    using Evdavex.DependencyInjection;
    using Evdavex.Globalization;
    using Evdavex.IO;
    using Evdavex.Provider;
    using Evdavex.Security;
    using Evdavex.Threading;
	using System.Windows.Threading;

    /// <summary>
    /// This class contains the dependencey container for all clients of the webservice.
    /// Base for Outlook, Word, Excel and so on.
    /// </summary>
    public static class DependencyContainer
    {
        /// <summary>
        /// Holds the UnityServiceLocator returned by SetupUnityContainer; it is assigned only
        /// inside the Instance getter while still null, so once built it is not replaced.
        /// </summary>
        private static IServiceLocator _instance;
        

        /// <summary>
        /// Gets the dependeny container instance.
        /// </summary>
        public static IServiceLocator Instance
        {
            get
            {
                // The first read builds and caches the container, so every later read, including
                // those inside SetupDependencyContainer, gets the same object with all
                // registrations made so far.
                if (_instance == null)
                {
                    _instance = SetupUnityContainer();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Configures the Unity Container for depenency injection.
        /// </summary>
        /// <returns>The new dependency container.</returns>
        private static IServiceLocator SetupUnityContainer()
        {
            var unityContainer = new UnityServiceLocator();

            // Registering the locator as its own IServiceLocator lets services take it as a
            // constructor parameter; SetupDependencyContainer later resolves it this way and hands
            // it to LoggingSettingsService, receiving this very object back.
            unityContainer.RegisterInstance<IServiceLocator>(unityContainer);

            // needed for generic depenency injections like new services or components with a lot of constructor parameters; but no extra instanciation within those constructors
            DesignTime.ServiceLocator = unityContainer; 
	
			// Dispatcher.CurrentDispatcher takes the dispatcher of the calling thread, so the
			// first read of Instance must happen on the thread that later dispatches work,
			// normally the add-in's UI thread.
			// Mono's WPF Dispatcher does not run; there the hidden WinForms invoker form does the same work.
			unityContainer.RegisterInstance<IThreadDispatcherService>(System.Type.GetType("Mono.Runtime") == null ? new Services.ThreadDispatcherService(Dispatcher.CurrentDispatcher) : (IThreadDispatcherService)new Services.ThreadDispatcherServiceInvokerForm());
            
            // A RegisterType call without a name uses Unity's default transient lifetime: each
            // resolve builds a new object and fills its constructor parameters from this same
            // container. A second unnamed registration for the same interface replaces the first.
            unityContainer.RegisterType<ISettingsProvider, SqliteSettingsProvider>();
            unityContainer.RegisterType<ITranslationProvider, TranslationProvider>();
            unityContainer.RegisterType<ITransferManager, Service.FileTransfer.TransferManager>();

            #region generic initialization and termination code

            // Named registrations let several implementations share one interface without
            // replacing each other. The name is the enum member's ToString(), so
            // InitializationPartName.SetLoggingLevel becomes the key "SetLoggingLevel", and a
            // caller must pass that same text to GetInstance<IInitializationPart>(key).
            unityContainer.RegisterType<IInitializationPart, LoggingInitializationAndTerminationService>(InitializationPartName.WriteStartupInformation.ToString());
            // The same LoggingInitializationAndTerminationService class serves as an
            // initialization part and as a termination part, but through two separate transient
            // registrations, so resolving each builds its own object.
            unityContainer.RegisterType<ITerminationPart, LoggingInitializationAndTerminationService>(TerminationPartName.WriteTerminationInformationAndFlushLogFile.ToString());
            
            // This named part builds a fresh LoggingSettingsService on each resolve, separate from
            // the single ILoggingSettingsService instance that SetupDependencyContainer registers
            // later.
            unityContainer.RegisterType<IInitializationPart, LoggingSettingsService>(InitializationPartName.SetLoggingLevel.ToString());  
            unityContainer.RegisterType<IInitializationPart, LogDisabledMsoCommandsService>(InitializationPartName.DisabledMsoCommands.ToString());
            // IDateTimeService, IPathCombineService, IScheduledTaskService, ITaskService and
            // IFileSystemService must stay mapped in this first stage, because
            // SetupDependencyContainer resolves each of them to construct the shared
            // LoggingService.
            unityContainer.RegisterType<IDateTimeService, DateTimeService>();
            // SetupDependencyContainer resolves this mapping once and passes the resulting
            // provider to ExceptionHandleService as its only handler provider.
            unityContainer.RegisterType<IExceptionHandlerProvider, LoggingServiceExceptionHandlerProvider>();
            unityContainer.RegisterType<IFileSystemService, Services.FileSystemService>();
            unityContainer.RegisterType<IPathCombineService, PathCombineService>();
            unityContainer.RegisterType<IPathCombineSettingsService, PathCombineSettingsService>();
            unityContainer.RegisterType<ISanitizeService, SanitizeService>();
            unityContainer.RegisterType<IScheduledTaskService, ScheduledTaskService>();
            unityContainer.RegisterType<ITaskService, TaskService>();
 			unityContainer.RegisterType<ITimer, ThreadingTimer>();

            #endregion
			
            // Mappings from here on are transient as well. ICustomTaskPaneService,
            // ISaveDocumentService and IDocumentVersionService are resolved once in
            // SetupDependencyContainer, and those particular objects are kept by the shared
            // AddInService.
            unityContainer.RegisterType<IAccessibilityService, AccesibilityService>();
            unityContainer.RegisterType<IApplicationInitializeService, ApplicationInitializeService>();
            unityContainer.RegisterType<IApplicationTerminateService, ApplicationTerminateService>();
            unityContainer.RegisterType<ITrustedProtocolService, TrustedProtocolService>();
            unityContainer.RegisterType<ICustomTaskPaneService, CustomTaskPaneService>();
            // Registered as an instance rather than a type, so every resolve of
            // ICacheEventAggregator returns this one object, and components that resolve it
            // separately still reach the same aggregator.
            unityContainer.RegisterInstance<ICacheEventAggregator>(new CacheEventAggregator());
            unityContainer.RegisterType<IAutoUpdater, Evdavex.Client.Office.Core.AutoUpdater.AutoUpdater>();
            unityContainer.RegisterType<IEmailService, EmailService>();
            unityContainer.RegisterType<ICollectLogFilesService, CollectLogFilesService>();
            unityContainer.RegisterType<IServerHelperService, ServerHelperService>();
            unityContainer.RegisterType<IDownloader, Downloader>();
            unityContainer.RegisterType<IUploader, Evdavex.Client.Office.Core.Service.FileTransfer.Uploader>();
            unityContainer.RegisterType<ISaveFileDialogService, SaveFileDialogService>();
            unityContainer.RegisterType<IFileService, FileService>();
            unityContainer.RegisterType<IServerHelperService, ServerHelperService>();
            unityContainer.RegisterType<IDocumentDownloader, Evdavex.Client.Office.Core.Service.FileTransfer.DocumentDownloader>();
            unityContainer.RegisterType<ISaveLocationService, SaveLocationService>();
            unityContainer.RegisterType<IDocumentLockedDialog, DocumentLockedDialog>();
            unityContainer.RegisterType<INotifyOnDocumentUnlockService, NotifyOnDocumentUnlockService>();
            unityContainer.RegisterType<ITimer, ThreadingTimer>();
            unityContainer.RegisterType<ICheckoutHandler, CheckoutHandler>();
            unityContainer.RegisterType<ICheckinHandler, CheckinHandler>();
            unityContainer.RegisterType<IUploadHandler, Evdavex.Client.Office.Core.Service.FileTransfer.Handlers.UploadHandler>();
            unityContainer.RegisterType<IDownloadHandler, DownloadHandler>();
            unityContainer.RegisterType<ITotpHelper, TotpHelper>();
            unityContainer.RegisterType<IProcessHelper,ProcessHelper>();
            unityContainer.RegisterType<IObjectHelper, ObjectHelper>();
            // Dialog types are transient like the services around them, so each resolve hands out
            // a new dialog object rather than reusing an earlier one.
            unityContainer.RegisterType<INewVersionOptionsDialog, NewVersionOptionsDialog>();
            unityContainer.RegisterType<ICheckInDialog, CheckInDialog>();
            unityContainer.RegisterType<IBackgroundWorkerService, BackgroundWorkerService>();
            unityContainer.RegisterType<IDocumentVersionService, DocumentVersionService>();
            unityContainer.RegisterType<ISaveDocumentService, SaveDocumentService>();
            unityContainer.RegisterType<ISaveDocumentHelper, SaveDocumentHelper>();
            unityContainer.RegisterType<IDetectChangesService, DetectChangesService>();
            unityContainer.RegisterType<IOptionsForm, OptionsFormAllAddins>();
            unityContainer.RegisterType<ITotpHelper, TotpHelper>();
            unityContainer.RegisterType<IObjectHelper, ObjectHelper>();
            unityContainer.RegisterType<IRenameItemDialog, RenameItemDialog>();
            #region operations

            #region server operations
            
            // Each server operation is keyed by its ServerOperationName member:
            // GetInstance<IServerOperation>("Checkin") returns a new CheckinDocumentOperation. A
            // new operation needs its own enum member to serve as key, since reusing a name under
            // IServerOperation replaces the earlier mapping.
            unityContainer.RegisterType<IServerOperation, CheckinDocumentOperation>(ServerOperationName.Checkin.ToString());
	        unityContainer.RegisterType<IServerOperation, UndoCheckoutDocumentOperation>(ServerOperationName.UndoCheckout.ToString());
            unityContainer.RegisterType<IServerOperation, CheckoutDocumentOperation>(ServerOperationName.Checkout.ToString());
            unityContainer.RegisterType<IServerOperation, CreateFolderOperation>(ServerOperationName.CreateFolder.ToString());
            unityContainer.RegisterType<IServerOperation, CreateMailItemOperation>(ServerOperationName.CreateMailItem.ToString());
            unityContainer.RegisterType<IServerOperation, CreateNewItemVersionOperation>(ServerOperationName.CreateNewItemVersion.ToString());
            unityContainer.RegisterType<IServerOperation, CreateTaskOperation>(ServerOperationName.CreateTask.ToString());
            unityContainer.RegisterType<IServerOperation, GetTermsAndConditionsOperation>(ServerOperationName.GetTermsAndConditions.ToString());          
            unityContainer.RegisterType<IServerOperation, AcceptTermsAndConditionsOperation>(ServerOperationName.AcceptTermsAndConditions.ToString());
            unityContainer.RegisterType<IServerOperation, DeleteItemOperation>(ServerOperationName.DeleteItem.ToString());
            unityContainer.RegisterType<IServerOperation, MoveItemOperation> (ServerOperationName.MoveItem.ToString());
            unityContainer.RegisterType<IServerOperation, ExecuteReportOperation> (ServerOperationName.ExecuteReport.ToString());
            unityContainer.RegisterType<IServerOperation, DownloadItemOperation>(ServerOperationName.Download.ToString());
            unityContainer.RegisterType<IServerOperation, ExecuteAdhocSearchOperation>(ServerOperationName.Search.ToString());
            unityContainer.RegisterType<IServerOperation, GetReportsByDataroomOperation>(ServerOperationName.GetReportsByDataroom.ToString());
            unityContainer.RegisterType<IServerOperation, GetDRPermissionsForUserOperation>(ServerOperationName.GetDRPermissionsForUser.ToString());
            unityContainer.RegisterType<IServerOperation, GetCalendarItemsOperation>(ServerOperationName.GetCalendarItems.ToString());
            unityContainer.RegisterType<IServerOperation, GetChildItemsOperation>(ServerOperationName.GetChildItems.ToString());
            unityContainer.RegisterType<IServerOperation, GetDataroomOperation>(ServerOperationName.GetDataroom.ToString());
            unityContainer.RegisterType<IServerOperation, GetDataroomsOperation>(ServerOperationName.GetDatarooms.ToString());
            unityContainer.RegisterType<IServerOperation, Service.ServerOperations.InviteUsersWithEmailOperation>(Common.ServerOperations.Enums.ServerOperationName.InviteUsersWithEmail.ToString());
            unityContainer.RegisterType<IServerOperation, GetDownloadTypesOperation>(ServerOperationName.GetDownloadTypes.ToString());
            unityContainer.RegisterType<IServerOperation, GetSecurityCategories>(ServerOperationName.GetSecurityCategories.ToString());
            unityContainer.RegisterType<IServerOperation, GetGroupsOperation>(ServerOperationName.GetGroups.ToString());
            unityContainer.RegisterType<IServerOperation, GetItemByNameOperation>(ServerOperationName.GetItemByName.ToString());
            unityContainer.RegisterType<IServerOperation, GetItemOperation>(ServerOperationName.GetItem.ToString());
            unityContainer.RegisterType<IServerOperation, GetItemVersionsOperation>(ServerOperationName.GetItemVersions.ToString());
            unityContainer.RegisterType<IServerOperation, GetRootItemsOperation>(ServerOperationName.GetRootItems.ToString());
            unityContainer.RegisterType<IServerOperation, GetSendOptionsOperation>(ServerOperationName.GetSendOptions.ToString());
            unityContainer.RegisterType<IServerOperation, GetSubtreeOperation>(ServerOperationName.GetSubTree.ToString());
            unityContainer.RegisterType<IServerOperation, GetTreeOperation>(ServerOperationName.GetTree.ToString());
            unityContainer.RegisterType<IServerOperation, GetUserOperation>(ServerOperationName.GetUser.ToString());
            unityContainer.RegisterType<IServerOperation, GetUsersOperation>(ServerOperationName.GetUsers.ToString());
            unityContainer.RegisterType<IServerOperation, HasPermissionsForUserOperation>(ServerOperationName.HasPermissionsForUser.ToString());
            unityContainer.RegisterType<IServerOperation, RenameItemOperation>(ServerOperationName.Rename.ToString());
            unityContainer.RegisterType<IServerOperation, SetItemDescriptionOperation>(ServerOperationName.SetItemDescription.ToString());
            unityContainer.RegisterType<IServerOperation, SetPermissionsForUserOperation>(ServerOperationName.SetPermissionsForUser.ToString());
            unityContainer.RegisterType<IServerOperation, SMSRequestOperation>(ServerOperationName.SMSRequest.ToString());
            unityContainer.RegisterType<IServerOperation, UploadItemOperation>(ServerOperationName.Upload.ToString());
            unityContainer.RegisterType<IServerOperation, PingOperation>(ServerOperationName.Ping.ToString());
            unityContainer.RegisterType<IServerOperation, GetRootFolderNameOfDataroomOperation>(ServerOperationName.GetRootFolderNameOfDataroom.ToString());

			#endregion

            // Client-side IOperation implementations use OperationAction names as keys. "Checkout"
            // here and "Checkout" under IServerOperation do not clash, because Unity identifies a
            // registration by interface and name together.
            unityContainer.RegisterType<IOperation, Service.Operations.CheckoutOperation>(OperationAction.Checkout.ToString());
            unityContainer.RegisterType<IOperation, Service.Operations.SaveOperation>(OperationAction.Save.ToString());
            unityContainer.RegisterType<IOperation, Service.Operations.CheckinOperation>(OperationAction.Checkin.ToString());
            unityContainer.RegisterType<IOperation, Service.Operations.CloseOperation>(OperationAction.Close.ToString());
            unityContainer.RegisterType<IOperation, Service.Operations.UndoCheckoutOperation>(OperationAction.UndoCheckout.ToString());
						
			#endregion

            // The returned locator does not yet hold IApplicationInfo, ILoggingService,
            // ISettingsService, ITranslationService, IOperationManager, IExceptionHandleService or
            // IAddInService. Resolving anything that needs them before SetupDependencyContainer
            // has run leaves Unity with an unmapped interface.
            return unityContainer;
        }

        /// <summary>
        /// This method configures the own types for dependency injection.
        /// </summary>
        /// <param name="applicationInfo">The application info implementation.</param>
        /// <returns>The dependency container for further configuration.</returns>
        public static IServiceLocator SetupDependencyContainer(IApplicationInfo applicationInfo)
        {
            // Reading Instance here builds the first-stage registrations if nothing has read it
            // yet. The cast yields the concrete locator; if it were null, nothing would be
            // registered and Instance would be returned unchanged.
            var unityContainer = Instance as UnityServiceLocator;

            if (unityContainer != null)
            {
                // IApplicationInfo goes in first because the LoggingService below resolves it from
                // the container. Each RegisterInstance here stores a single shared object returned
                // on every resolve. Calling this method again builds new objects and replaces the
                // earlier ones.
                unityContainer.RegisterInstance<IApplicationInfo>(applicationInfo);
                unityContainer.RegisterInstance<IMethodTraceLoggerSettingsService>(
                    new MethodTraceLoggerSettingsService());
                // ILoggingSettingsService must be registered before the next statement, where the
                // LoggingService constructor resolves it. The IPathCombineService passed here is a
                // fresh transient object, and the IServiceLocator is this locator itself.
                unityContainer.RegisterInstance<ILoggingSettingsService>(new LoggingSettingsService(unityContainer.GetInstance<IPathCombineService>(), unityContainer.GetInstance<IServiceLocator>()));
                unityContainer.RegisterInstance<ILoggingService>(
                    new LoggingService(
                        unityContainer.GetInstance<ILoggingSettingsService>(),
                        unityContainer.GetInstance<IApplicationInfo>(),
                        unityContainer.GetInstance<IDateTimeService>(),
                        unityContainer.GetInstance<IPathCombineService>(),
                        unityContainer.GetInstance<IScheduledTaskService>(),
                        unityContainer.GetInstance<ITaskService>(),
                        unityContainer.GetInstance<IFileSystemService>()));
                // The settings service is kept in a local so its CurrentLanguageChanged event can
                // be wired up once the translation service exists a few statements below.
                var settingsService = new SettingsService(
                                        unityContainer.GetInstance<ISettingsProvider>(),
                                        unityContainer.GetInstance<IDateTimeService>());
                unityContainer.RegisterInstance<ISettingsService>(settingsService);

                // The translation service is built with the shared ISettingsService registered
                // just above, not with a new transient one.
                var translationService = new Translations.TranslationService(unityContainer.GetInstance<ISettingsService>());
                unityContainer.RegisterInstance<ITranslationService>(translationService);
                // One object serves both ITranslationService and ITranslationSettingsService, so a
                // language set through either interface is visible through the other.
                unityContainer.RegisterInstance<ITranslationSettingsService>(translationService);
                // Each language change reported by the settings service is pushed into the
                // translation service. The lambda captures translationService, so the settings
                // service's event keeps it reachable for as long as settingsService lives.
                settingsService.CurrentLanguageChanged += language => translationService.SetCurrentTranslationLanguage(language);
                // OperationManager receives the shared logger and a new ThreadingTimer resolved
                // from the transient ITimer mapping; the timer belongs to this one manager.
                unityContainer.RegisterInstance<IOperationManager>(
                                           new OperationManager(
                                               unityContainer.GetInstance<ILoggingService>(),
                                               unityContainer.GetInstance<ITimer>()));
                // The provider list holds exactly one entry, resolved from the default unnamed
                // IExceptionHandlerProvider mapping, and the shared logger is the same instance
                // the OperationManager received.
                unityContainer.RegisterInstance<IExceptionHandleService>(
                    new ExceptionHandleService(
                        new List<IExceptionHandlerProvider>
                                 {
                                     unityContainer.GetInstance<IExceptionHandlerProvider>()
                                 },
                        unityContainer.GetInstance<ILoggingService>()));
                // AddInService is built last because it takes the dispatcher, logger, exception
                // handler, translation, settings and operation manager registered above. Building
                // it earlier would ask Unity for interfaces that are not yet mapped. The
                // ISaveDocumentService and IDocumentVersionService resolved here are transient
                // objects kept only by this AddInService.
                unityContainer.RegisterInstance<IAddInService>(new AddInService(unityContainer.GetInstance<IThreadDispatcherService>(), unityContainer.GetInstance<IApplicationInfo>(),
                unityContainer.GetInstance<ICustomTaskPaneService>(), unityContainer.GetInstance<ILoggingService>(),
                unityContainer.GetInstance<IExceptionHandleService>(), unityContainer.GetInstance<ITranslationService>(), unityContainer.GetInstance<ISettingsService>(),
                unityContainer.GetInstance<IOperationManager>(), unityContainer.GetInstance<ISaveDocumentService>(),
                unityContainer.GetInstance<IDocumentVersionService>()));
            }

            // Returns the same cached locator that Instance exposes, so the caller can add further
            // registrations to it.
            return Instance;
        }

        /// <summary>
        /// This method configures the own types for dependency injection.
        /// </summary>
        /// <typeparam name="T1">The type, which implements the IApplicationHelperService interface.</typeparam>
        /// <param name="applicationInfo">The application info implementation.</param>
        /// <returns>The dependency container for further configuration.</returns>
        public static IServiceLocator SetupDependencyContainerForAddIn<T1>(IApplicationInfo applicationInfo) where T1 : IApplicationHelperService
        {
            // Runs the full shared setup first, so T1 is mapped into a container that already
            // holds IApplicationInfo and the shared services its constructor may ask for.
            SetupDependencyContainer(applicationInfo);

            var unityContainer = Instance as UnityServiceLocator;

            if (unityContainer != null)
            {
                // T1 is mapped as transient: each resolve of IApplicationHelperService builds a
                // new T1, and the generic constraint checks at compile time that T1 implements
                // that interface.
                unityContainer.RegisterType<IApplicationHelperService, T1>();
             }

            return Instance;
        }
    }
}
