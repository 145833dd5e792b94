using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.MSOffice;
using Evdavex.Client.Office.Core.Services;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Outlook.BL;
using Evdavex.Client.Tools;
using Evdavex.Client.Tools.Constants;
using Evdavex.Common;
using Evdavex.DependencyInjection;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using Exception = System.Exception;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using Task = System.Threading.Tasks.Task;

namespace Evdavex.Client.Office.Outlook
{
    using System;
    using Application = Microsoft.Office.Interop.Outlook.Application;

    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObject(0)]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisAddIn : OutlookAddInBase
    {
        private readonly object objectLock = new object();

        private object missing = Type.Missing;

        public IApplicationInfo ApplicationInfo
        {
            get { return _applicationInfo ?? (_applicationInfo = new ApplicationInfo(Assembly.GetAssembly(GetType()), OneClientComponentType.Outlook, ".*", OfficeExtensions.AllOfficeExtensions)); }
        }

        public IServiceLocator ServiceLocatorX
        {
            get
            {
                if (_serviceLocator == null)
                {
                    _serviceLocator = DependencyContainer.SetupDependencyContainer(ApplicationInfo);
                    SetupDependencyInterceptorHandling(_serviceLocator);
                }
                return _serviceLocator;
            }
        }

        public RibbonXAddin AddInRibbon
        {
            get
            {
                return (_addInRibbon ?? (_addInRibbon = new RibbonXAddin(ServiceLocatorX.GetInstance<IThreadDispatcherService>(), ApplicationInfo, ServiceLocatorX.GetInstance<ISettingsService>(), ServiceLocatorX.GetInstance<Globalization.ITranslationService>(), ServiceLocatorX.GetInstance<Globalization.ITranslationSettingsService>(), ServiceLocatorX.GetInstance<IExceptionHandleService>())));
            }
        }

        /// <summary>
        /// The Invoker from the UI-Thread 
        /// It is the current thread which started the addin
        /// </summary>
        public IThreadDispatcherService ThreadDispatcherService
        {
            get { return _threadDispatcherService ?? (_threadDispatcherService = Core.DesignTimeWrapper.DesignTime.ServiceLocator.GetInstance<IThreadDispatcherService>()); }
        }

        public MAPIFolder Calendar { get; private set; }
        public MAPIFolder Contacts { get; private set; }
        internal ICustomTaskPaneCollection CustomTaskPanes { get; set; }
        public IRibbonUI RibbonUI { get; set; }
        public MAPIFolder Tasks { get; private set; }

        public Dictionary<Explorer, WrappedExplorer> WrappedExplorers { get; private set; }
        private Dictionary<Inspector, WrappedInspector> _inspectorsWrappers { get; set; }

        /// <summary>
        ///     This will return the wrapped inspector associated with this
        ///     inspector.  If it already exists it is returned, otherwise
        ///     a new one is created.
        /// </summary>
        /// <param name="inspector">Inspector that you wish to get the WrappedInspector for.</param>
        /// <returns>The WrappedInspector that wraps the inspector given.</returns>
        public WrappedInspector GetWrappedInspector(Inspector inspector)
        {
            return GetWrappedInspector(inspector, false);
        }

        /// <summary>
        ///     This will return the wrapped inspector associated with this
        ///     inspector.  If it already exists it is returned, otherwise
        ///     a new one is created.
        /// </summary>
        /// <param name="inspector">Inspector that you wish to get the WrappedInspector for.</param>
        /// <param name="checkIsUnmanaged">
        ///     Whether to check if the inspector has been added from the outside.
        ///     This will create the word wrapper.  This is here so we can check for
        ///     the creation of forwards and replies that are not inspector.new events.
        /// </param>
        /// <returns>The WrappedInspector that wraps the inspector given.</returns>
        public WrappedInspector GetWrappedInspector(Inspector inspector, bool checkIsUnmanaged)
        {
            try
            {
                lock (objectLock)
                {
                    if (_inspectorsWrappers.ContainsKey(inspector))
                    {
                        return _inspectorsWrappers[inspector];
                    }
                    if (checkIsUnmanaged)
                    {
                        Logger.Write("GetWrappedInspector(): Found unmanaged window");
                        // We are unable to hook up all message windows (eg. forwarding,
                        // reply, replay, etc), since the Inspector.NewInspector event
                        // does not get called in those instances. We check for unmanaged
                        // windows periodically and hook them up with the following below
                        // and add them to our list of wrapped inspectors.
                        var newInspector = new WrappedInspector(inspector);
                        _inspectorsWrappers.Add(inspector, newInspector);
                        newInspector.SetWordEditor();
                        if (newInspector.WordEditor != null)
                        {
                            // Only add the other stuff if we were able to create a word editor
                            if (ServiceLocatorX.GetInstance<ISettingsService>().ImproveSimpleMAPI)
                            {
                                newInspector.AddEvdavexComposeButton();
                            }

                            newInspector.CheckForSentItem();
                        }
                        else
                        {
                            Logger.Write("GetWrappedInspector: We were unable to create a word editor.");
                        }
                        return newInspector;
                    }
                    else
                    {
                        var newInspector = new WrappedInspector(inspector);
                        _inspectorsWrappers.Add(inspector, newInspector);
                        return newInspector;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("GetWrappedInspector: Exception " + e);
                return null;
            }
        }

        /// <summary>
        ///     This will remove this window from the window list.
        /// </summary>
        /// <param name="explorer">Explorer that you wish to remove the WrappedExplorer for.</param>
        public void RemoveWrappedExplorer(Explorer explorer)
        {
            try
            {
                lock (objectLock)
                {
                    WrappedExplorers.Remove(explorer);
                }
            }
            catch
            {
            }
            EvaluateTimer();
        }

        /// <summary>
        ///     This will remove this window from the window list.
        /// </summary>
        /// <param name="inspector">Inspector that you wish to remove the WrappedInspector for.</param>
        public void RemoveWrappedInspector(Inspector inspector)
        {
            try
            {
                lock (objectLock)
                {
                    _inspectorsWrappers.Remove(inspector);
                }
            }
            catch
            {
            }
            EvaluateTimer();
        }

        /// <summary>
        ///     Loads the default browser in each window to sync up with any
        ///     changes made and notify the addins that the option dialog has
        ///     been closed.
        /// </summary>
        public void ResetAllBrowsers()
        {
            var serverUrl = ServiceLocatorX.GetInstance<ISettingsService>().GetLastLocation(ApplicationInfo.Application);

            lock (objectLock)
            {
                foreach (var windowInformation in WrappedExplorers.Values)
                {
                    windowInformation.ResetBrowser(serverUrl);
                }
                foreach (var windowInformation in _inspectorsWrappers.Values)
                {
                    windowInformation.ResetBrowser(serverUrl);
                }
            }
        }

        /// <summary>
        ///     Gets an "InvalidateControlDelegate" for the PublicFileName composeRibbon
        /// </summary>
        /// <returns>An "InvalidateControlDelegate" for the PublicFileName composeRibbon</returns>
        public Evdavex.Client.Common.Delegates.Delegates.InvalidateControlDelegate InvalidateRibbonControl()
        {
            if (RibbonUI != null)
            {
                return RibbonUI.InvalidateControl;
            }
            return null;
        }

        /// <summary>
        ///     Shows the Evdavex options dialog.
        /// </summary>
        /// <param name="showServersByDefault">
        ///     Whether to show the manage servers section by default.  This is used when the first run
        ///     Options page is shown.
        /// </param>
        public void ShowOptionsDialog(bool showServersByDefault)
        {
            try
            {
                // Browse to the default page.
                using (var optionsform = ServiceLocatorX.GetInstance<IOptionsForm>())
                {
                    optionsform.CollabSyncStart += () => CollabSync.Start(ApplicationInfo, Application, Tasks, Calendar);
                    optionsform.ShowServersByDefault = showServersByDefault;
                    var result = optionsform.ShowDialog();

                    // Reset the addins.
                    ResetAllBrowsers();

                    // Invalidate the buttons.
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        AddInRibbon.InvalidateButtons();
                        AddInRibbon.InvalidateRecentsButtons();
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("ShowOptionsDialog() Error: " + e);
            }
        }

        protected override IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return AddInRibbon;
        }

        // Sent Mail
        private void Application_ItemSend(object item, ref bool cancel)
        {
            var processingRequired = false;
            try
            {
                var mail = item as MailItem;
                if (mail == null)
                {
                    return;
                }

                var wrapInspector = AddInRegistry.AddIn.GetWrappedInspector(mail.GetInspector);

                if (wrapInspector != null && (wrapInspector.MailParameters.HasHadLinkAdded || wrapInspector.MailParameters.Protect))
                {
                    var evdavexMail = new EvdavexMailItem(ServiceLocatorX.GetInstance<ISettingsService>(), mail, wrapInspector);
                    processingRequired = true;
                    cancel = evdavexMail.Process();
                    processingRequired = false;

                    if (!cancel)
                    {
                        ItemHelper.RemoveAllEvdavexProperties(mail);
                    }
                }
                else
                {
                    cancel = AttachmentCheck.CheckItem(ServiceLocatorX.GetInstance<ISettingsService>(), item);

                    if (!cancel)
                    {
                        ItemHelper.RemoveAllEvdavexProperties(mail);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("Application_ItemSend: Exception " + e);
                if (processingRequired)
                {
                    cancel = true;
                }
            }
        }

        private void Application_NewMail(object item) {}

        private void Explorers_NewExplorer(Explorer explorer)
        {
            try
            {
                WrappedExplorers.Add(explorer, new WrappedExplorer(explorer, ServiceLocatorX.GetInstance<ISettingsService>()));
            }
            catch (Exception e)
            {
                Logger.Write("ExplorersNewExplorer: Exception " + e);
            }
        }

        internal static Type[] SetupDependencyInterceptorHandling(IServiceLocator serviceLocator)
        {
            var initTypes = new List<Type>();
            var unityServiceLocator = serviceLocator as UnityServiceLocator;
            if (unityServiceLocator != null)
            {
                AddInterceptableTypeMapping<IEvdavexDisplayedMail, EvdavexDisplayedMail>(initTypes, unityServiceLocator);
            }
            return initTypes.ToArray();
        }

        private static void AddInterceptableTypeMapping<TInterface, TType>(ICollection<Type> initTypes, UnityServiceLocator unityServiceLocator) where TType : TInterface
        {
            initTypes.Add(typeof (TInterface));
            unityServiceLocator.RegisterType<TInterface, TType>();
        }

        /// <summary>
        ///     This performs the necessary startup functions.
        /// </summary>
        [MethodTraceExcludeLogging]
        private void Setup()
        {
            (ApplicationInfo as ApplicationInfo).SetOfficeApplicationInfo(Application.Version, Application.COMAddIns);
            ServiceLocatorX.GetInstance<IApplicationInitializeService>().Initialize();

            using (new MethodTraceLoggerWrapper("Global exception handling"))
            {
                var unhandledExceptionService = new UnhandledExceptionService(Logger.Write);
                System.Windows.Forms.Application.ThreadException += unhandledExceptionService.Application_ThreadException;
                AppDomain.CurrentDomain.UnhandledException += unhandledExceptionService.CurrentDomain_UnhandledException;
            }

            using (new MethodTraceLoggerWrapper("Setup token repository"))
            {
                SydaRel.SessionTokenRepository.TokenDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Evdavex");
            }

            using (new MethodTraceLoggerWrapper("Update default settings"))
            {
                ServiceLocatorX.GetInstance<ISettingsService>().UpdateDefaultSettings(ApplicationInfo.HostAssembly.GetName().Name, ApplicationInfo.HostAssembly.GetName().Version);
            }

            using (new MethodTraceLoggerWrapper("Check that the evdavex protocol is trusted"))
            {
                ServiceLocatorX.GetInstance<ITrustedProtocolService>().CheckProtocol(Application.Version);
            }
        }

        private void AddinModule_InspectorAddEvent(Inspector inspector)
        {
            try
            {
                if (!(inspector.CurrentItem is MailItem))
                {
                    return;
                }
                lock (objectLock)
                {
                    if (!_inspectorsWrappers.ContainsKey(inspector))
                    {
                        var wrappedInspector = new WrappedInspector(inspector);

                        // Show the insert link pane if we always want to, or if the
                        // the user have not dismissed it before.
                        var settingsService = ServiceLocatorX.GetInstance<ISettingsService>();
                        if (settingsService.AlwaysShowInsertLinkPane || !settingsService.HasShownInspectorPane)
                        {
                            if (!((MailItem)inspector.CurrentItem).Sent)
                            {
                                settingsService.HasShownInspectorPane = true;
                                wrappedInspector.ShowInsertLinkPane();
                            }
                        }

                        _inspectorsWrappers.Add(wrappedInspector.Inspector, wrappedInspector);

                        AddInRibbon.InvalidateButtons();
                        AddInRibbon.InvalidateRecentsButtons();
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(e.Message);
            }
        }

        private void Application_SentItemsFolderItemsItemAdd(object item)
        {
            try
            {
                var mail = item as MailItem;
                if (mail == null)
                {
                    return;
                }
                EvdavexMailCleaner.CleanMail(mail);
            }
            catch (Exception e)
            {
                Logger.Write("Application_SentItemsFolderItemsItemAdd: Exception " + e);
            }
        }

        /// <summary>
        ///     Evaluates whether we still need to be checking for new windows.  If they
        ///     are all closed, then we can close the timer.
        /// </summary>
        private void EvaluateTimer()
        {
            // Check if we should stop the timer.
            if (WrappedExplorers.Count < 1 && _inspectorsWrappers.Count < 1)
            {
                Logger.Write("Stopping Timer (Probable shutdown)");
                if (_timer != null)
                {
                    _timer.Enabled = false;
                }
            }
        }

        /// <summary>
        ///     This is a valid way to check for any new message windows that we did not create.  These can happen
        ///     when the user clicks reply, forward, or reply all.  Unlike those through the inspector, they do not
        ///     fire the NewInspector event.
        /// </summary>
        /// <param name="sender">An object that represents the event sender.</param>
        /// <param name="e">An object that contains the event arguments.</param>
        private void TimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                Action action = FindUnmanagedInspectors;
                if (ThreadDispatcherService != null)
                {
                    ThreadDispatcherService.InvokeAsync(action);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(string.Concat(new object[] { "TimerElapsed: Exception ", ex }));
            }
        }

        private void FindUnmanagedInspectors()
        {
            foreach (Inspector window in Application.Inspectors)
            {
                if (window.CurrentItem is MailItem && !_inspectorsWrappers.ContainsKey(window))
                {
                    Logger.Write("Timer(): Found unmanaged window");
                    var newInspector = new WrappedInspector(window);
                    _inspectorsWrappers.Add(window, newInspector);
                    if (ServiceLocatorX.GetInstance<ISettingsService>().ImproveSimpleMAPI)
                    {
                        newInspector.AddEvdavexComposeButton();
                    }

                    newInspector.CheckForSentItem();
                }
            }
        }

        private void InternalStartup()
        {
            CustomTaskPanes = new CustomTaskPaneCollection(_customTaskPane);
            Startup += ThisAddIn_Startup;
            Shutdown += ThisAddIn_Shutdown;
        }

        #region Code generated by VSTO Designer

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ThisAddIn(Factory factory, IServiceProvider serviceProvider) : base(factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            AddInRegistry.OfficeFactory = factory;
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void Initialize()
        {
            base.Initialize();
            Application = GetHostItem<Application>(typeof (Application), "Application");
            AddInRegistry.AddIn = this;
            System.Windows.Forms.Application.EnableVisualStyles();
            GenerateStartupCode();
            InitializeControls();
            InitializeComponents();
            InitializeData();
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void FinishInitialization()
        {
            InternalStartup();
            OnStartup();
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void InitializeDataBindings()
        {
            InitializeCachedDataBindings();
            BindToData();
            WireUpDataBindings();
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void GenerateStartupCode()
        {
            if (DataHost == null)
            {
                return;
            }
            if (DataHost.IsCacheInitialized)
            {
                DataHost.FillCachedData(this);
            }
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void InitializeData()
        {
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void BindToData()
        {
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void InitializeCachedData(string connection)
        {
            DataHost.StartCaching(this, connection);
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void UninitializeCachedData(string connection)
        {
            DataHost.StopCaching(this, connection);
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private bool IsCached(string connection)
        {
            return DataHost.IsCached(this, connection);
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void InitializeCachedDataBindings()
        {
            BeginInit();
            _customTaskPane.BeginInit();
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void WireUpDataBindings()
        {
            _customTaskPane.EndInit();
            EndInit();
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void InitializeControls()
        {
            _customTaskPane = AddInRegistry.OfficeFactory.CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private void InitializeComponents()
        {
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private bool NeedsFill(string connection)
        {
            return DataHost.NeedsFill(this, connection);
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        protected override void OnShutdown()
        {
            _customTaskPane.Dispose();
            base.OnShutdown();
        }

        #endregion
    }
}
