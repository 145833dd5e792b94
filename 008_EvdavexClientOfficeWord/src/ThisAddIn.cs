using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using SydaRel;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.Converters;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.MSOffice;
using Evdavex.Client.Office.Core.Object;
using Evdavex.Client.Office.Core.Services;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Constants;
using Evdavex.DependencyInjection;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using WordInterop = Microsoft.Office.Interop.Word;
using SystemTasks = System.Threading.Tasks;

namespace Evdavex.Client.Office.Word
{
    /// <summary>
    /// The ThisAddin Class.
    /// Implements the base class for the add-in.
    /// </summary>
    [StartupObject(0)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        #region member variables

        private readonly object _syncObject = new object();
        private IApplicationInfo _applicationInfo = null;
        private IServiceLocator _serviceLocator;
        private WindowsFormsSynchronizationContext _syncContext;

        internal Microsoft.Office.Tools.CustomTaskPaneCollection customTaskPanes;

        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        internal WordInterop.Application Application;

        /// <summary>
        /// Service locator property
        /// </summary>
        public IServiceLocator ServiceLocatorX
        {
            get
            {
                if (_serviceLocator == null)
                {
                    _serviceLocator = DependencyContainer.SetupDependencyContainerForAddIn<WordApplicationService>(ApplicationInfo);
                }
                return _serviceLocator;
            }
        }

        #endregion

        #region properties
        public IApplicationInfo ApplicationInfo
        {
            get
            {
                if (_applicationInfo == null)
                    _applicationInfo = new ApplicationInfo(Assembly.GetAssembly(GetType()), OneClientComponentType.Word, ".docx", OfficeExtensions.WordExtensions);
                return _applicationInfo;
            }
        }

        private Ribbon.RibbonXAddin _addInRibbon = null;
        public Ribbon.RibbonXAddin AddInRibbon
        {
            get
            {
                if (_addInRibbon == null)
                    _addInRibbon = new Ribbon.RibbonXAddin(ServiceLocatorX, ApplicationInfo);
                return _addInRibbon;
            }
        }

        private IAddInService _addInService = null;
        public IAddInService AddInService
        {
            get
            {
                if (_addInService == null)
                    _addInService = DesignTime.ServiceLocator.GetInstance<IAddInService>();
                return _addInService;
            }
        }

        /// <summary>
        /// Returns if the AddIn runs in background
        /// </summary>
        public bool RunningInBackground { get; private set; }

        private IDetectChangesService _detectChangesService;

        #endregion properties

        #region service method

        private int progressWindowHandle;

        [MethodTraceExcludeLogging]
        public void ShowProgressStatus(IOfficeWrappedObject wrappedObject, string status, int maxSteps, bool showMarquee)
        {
            // The window that shows the progress keeps it until it is hidden, as in Excel's add-in: the
            // document can get another wrapper meanwhile (a new document saved under its file name).
            progressWindowHandle = GetWindowHandle(wrappedObject);
            AddInService.ShowProgressStatus(progressWindowHandle, GetDocumentWindow(), status, maxSteps, showMarquee);
        }

        [MethodTraceExcludeLogging]
        public void UpdateProgressStatus(IOfficeWrappedObject wrappedObject, int value)
        {
            AddInService.UpdateProgressStatus(progressWindowHandle, GetDocumentWindow(), value);
        }

        [MethodTraceExcludeLogging]
        internal void HideProgressStatus()
        {
            AddInService.HideTaskPane(progressWindowHandle, AddInPaneType.ProgressStatus);
        }

        #endregion

        #region utility methods

        private void RemoveDocumentFromCollection(string key)
        {
            lock (_syncObject)
            {
                if (AddInService.ApplicationInfo.WrappedOfficeObjects.ContainsKey(key))
                {
                    AddInService.ApplicationInfo.WrappedOfficeObjects.Remove(key);
                }
            }
        }

        internal IOfficeWrappedObject GetWrappedObject(WordInterop.Document d)
        {
            if (d == null)
            {
                return null;
            }
            lock (_syncObject)
            {
                if (AddInService.ApplicationInfo.WrappedOfficeObjects.ContainsKey(d.FullName))
                {
                    return AddInService.ApplicationInfo.WrappedOfficeObjects[d.FullName];
                }
            }
            lock (_syncObject)
            {
                // A document saved under a new name (a new document's first save) keeps its wrapper.
                var renamed = AddInService.ApplicationInfo.WrappedOfficeObjects.FirstOrDefault(o => ((WrappedDocument)o.Value).Document == d);
                if (renamed.Value != null)
                {
                    AddInService.ApplicationInfo.WrappedOfficeObjects.Remove(renamed.Key);
                    AddInService.ApplicationInfo.WrappedOfficeObjects.Add(d.FullName, renamed.Value);
                    return renamed.Value;
                }
                IOfficeWrappedObject newWo = new WrappedDocument(d);
                AddInService.ApplicationInfo.WrappedOfficeObjects.Add(d.FullName, newWo);
                return newWo;
            }
        }

        /// <summary>
        /// The ribbon's check-out action: checks out the active document.
        /// </summary>
        internal void AddEvdavexService()
        {
            Logger.Write("Checking out active document...");
            WrappedObjectBase wrappedObject = GetActiveDocument() as WrappedObjectBase;
            if (wrappedObject != null)
                wrappedObject.CheckOut();
        }

        /// <summary>
        /// The ribbon's check-in action: checks in the active document.
        /// </summary>
        internal void Login()
        {
            Logger.Write("Checking in active document...");
            WrappedObjectBase wrappedObject = GetActiveDocument() as WrappedObjectBase;
            if (wrappedObject != null)
                wrappedObject.CheckIn();
        }

        /// <summary>
        /// The ribbon's go-online action: brings the server of the active document online.
        /// </summary>
        internal void Logout()
        {
            IOfficeWrappedObject wrappedObject = GetActiveDocument();
            ServiceLocatorX.GetInstance<IServerHelperService>().ActiveServerGoOnline(wrappedObject);
        }

        private static int GetWindowHandle(IOfficeWrappedObject o)
        {
            return o != null && o.OwnerWindow != null ? o.OwnerWindow.Handle.ToInt32() : 0;
        }

        private WordInterop.Window GetDocumentWindow()
        {
            try
            {
                return Application.ActiveWindow;
            }
            catch
            {
                return null;
            }
        }

        private IOfficeWrappedObject GetActiveDocument()
        {
            return GetWrappedObject(Application.ActiveDocument);
        }

        private void OpenFile(string fileName)
        {
            Application.Documents.Open(fileName);
        }

        #endregion utility methods

        #region Ribbon

        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return AddInRibbon;
        }

        #endregion

        #region Word events

        private void DocumentBeforeClose(WordInterop.Document doc, ref bool Cancel)
        {
            IOfficeWrappedObject wrappedObject = GetWrappedObject(doc);
            AddInService.ApplicationDocumentBeforeClose(wrappedObject, true, ref Cancel, DesignTime.ApplicationHelperService.ClosingOnCheckout, alerts => Application.DisplayAlerts = alerts ? WordInterop.WdAlertLevel.wdAlertsAll : WordInterop.WdAlertLevel.wdAlertsNone, () => RemoveDocumentFromCollection(doc.FullName), () => { }, () => { }, AddInRibbon.InvalidateButtons);
            // The ribbon refresh while the wait dialog is up (the undo of the check-out runs) wraps the closing document anew under its path.
            if (!Cancel)
                RemoveDocumentFromCollection(doc.FullName);
        }

        #endregion

        #region BackgroundWorker
        private void DocumentDownloadFinished(object sender, DocumentVersionEventArgs e)
        {
            Document doc = e.Document;
            IDocumentDownloader downloader = ServiceLocatorX.GetInstance<IDocumentDownloader>();

            var recent = new Recent(ServerWrappedObjectConverter.TreeItemConvert(doc.ID, e.Server), OneClientComponentType.Word, RecentObjectType.Document);
            IOfficeWrappedObject wrappedObject = GetActiveDocument();
            downloader.Get(wrappedObject, doc.Name, doc.ID, doc.Version, null, e.Server, recent, false, this.AddInService.ApplicationInfo.Application);
        }

        #endregion BackgroundWorker

        #region Init

        private void InitAddIn()
        {
            ((ApplicationInfo)ApplicationInfo).SetOfficeApplicationInfo(Application.Version, Application.COMAddIns);
            ServiceLocatorX.GetInstance<IApplicationInitializeService>().Initialize();
            AddInService.Init(customTaskPanes, DocumentDownloadFinished, OpenObject, OpenDocument, GetActiveDocument, OpenFile, RemoveDocumentFromCollection);
            // A new document is handled as an opened one: it gets its owner window and the ribbon state.
            Application.NewDocument += doc => AddInService.ApplicationDocumentOpen(GetWrappedObject(doc), false, closing => DesignTime.ApplicationHelperService.ClosingOnCheckout = closing, () => GetWrappedObject(doc).Close(), AddInRibbon.InvalidateButtons, OpenFile);
            Application.DocumentOpen += doc => AddInService.ApplicationDocumentOpen(GetWrappedObject(doc), doc.ReadOnly, closing => DesignTime.ApplicationHelperService.ClosingOnCheckout = closing, () => GetWrappedObject(doc).Close(), AddInRibbon.InvalidateButtons, OpenFile);
            Application.DocumentBeforeSave += (WordInterop.Document doc, ref bool saveAsUI, ref bool cancel) => AddInService.ApplicationDocumentBeforeSave(GetWrappedObject(doc), ref saveAsUI, ref cancel);
            Application.DocumentBeforeClose += DocumentBeforeClose;

            // inject Ribbon
            AddInRibbon.Inject();
            using (var unhandledExceptionLogger = new MethodTraceLoggerWrapper("Global exception handling"))
            {
                UnhandledExceptionService unhandledExceptionService = new UnhandledExceptionService(Logger.Write);
                System.Windows.Forms.Application.ThreadException += unhandledExceptionService.Application_ThreadException;
                AppDomain.CurrentDomain.UnhandledException += unhandledExceptionService.CurrentDomain_UnhandledException;
            }
            using (var serverHelperLogger = new MethodTraceLoggerWrapper("Setup token repository"))
            {
                SessionTokenRepository.TokenDirectory = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Evdavex");
            }

            using (var updatedefaultsettingsLogger = new MethodTraceLoggerWrapper("Update default settings"))
            {
                ServiceLocatorX.GetInstance<ISettingsService>().UpdateDefaultSettings(AddInService.ApplicationInfo.HostAssembly.GetName().Name, AddInService.ApplicationInfo.HostAssembly.GetName().Version);
            }

            using (var detectChangesServiceLogger = new MethodTraceLoggerWrapper("Init detect changes service"))
            {
                _detectChangesService = ServiceLocatorX.GetInstance<IDetectChangesService>();
                _detectChangesService.ChangeTimerInterval(500, 500);
            }
        }

        private void InitAddInCallback(object state)
        {
            InitAddIn();
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            ServiceLocatorX.GetInstance<IApplicationTerminateService>().Terminate();
        }

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            try
            {
                _syncContext = (WindowsFormsSynchronizationContext)SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
                // if no windows instance is found: do nothing
                DetectRunningWindowsApplication().ContinueWith(DetectRunningApplicationFinished);
            }
            catch (Exception ex)
            {
                Logger.Write("ThisAddInStartup: Exception " + ex);
            }
        }

        private async SystemTasks.Task DetectRunningWindowsApplication()
        {
            // running of word in background will be detected
            try
            {
                await SystemTasks.Task.Factory.StartNew(DetectRunningInBackground);
            }
            catch
            {
            }
        }

        private void InternalStartup()
        {
            Startup += ThisAddIn_Startup;
            Shutdown += ThisAddIn_Shutdown;
        }

        private void OpenObject(object sender, int i)
        {
            IOfficeWrappedObject wrappedObject = GetActiveDocument();
            ServiceLocatorX.GetInstance<IObjectHelper>().OpenObjectInWebInterface(wrappedObject.Server, i);
        }

        private void OpenDocument(object sender, DataLoadEventArgs<IItemTag> data)
        {
            var downloader = ServiceLocatorX.GetInstance<IDocumentDownloader>();
            var recent = new Recent(ServerWrappedObjectConverter.ItemTagConvert(data.Data), OneClientComponentType.Word, RecentObjectType.Document);

            IOfficeWrappedObject wrappedObject = GetActiveDocument();
            downloader.Get(wrappedObject, data.Data.Name, data.Data.TreeItem.ID, null, data.Data.TreeItem.ParentID, data.Data.Server, recent, true, this.AddInService.ApplicationInfo.Application);
        }

        private void DetectRunningInBackground()
        {
            int currentProcessId = Process.GetCurrentProcess().Id;
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"Select * From Win32_Process Where ProcessID=" + currentProcessId))
            using (ManagementObjectCollection processes = searcher.Get())
            {
                foreach (ManagementBaseObject process in processes)
                {
                    if (process["ParentProcessID"] != null)
                    {
                        if (Process.GetProcessById(Convert.ToInt32(process["ParentProcessID"])).ProcessName.ToLower() == "svchost")
                        {
                            RunningInBackground = true;
                        }
                    }
                }
            }
        }

        private void DetectRunningApplicationFinished(SystemTasks.Task t)
        {
            if (!RunningInBackground)
            {
                _syncContext.Send(InitAddInCallback, null);
            }
        }

        #endregion

        #region VSTO generated code

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ThisAddIn(Microsoft.Office.Tools.Word.ApplicationFactory factory, IServiceProvider serviceProvider)
            : base(factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            Globals.Factory = factory;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void Initialize()
        {
            base.Initialize();
            Application = GetHostItem<WordInterop.Application>(typeof(WordInterop.Application), "Application");
            Globals.ThisAddIn = this;
            System.Windows.Forms.Application.EnableVisualStyles();
            InitializeCachedData();
            InitializeControls();
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void FinishInitialization()
        {
            InternalStartup();
            OnStartup();
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void InitializeDataBindings()
        {
            BeginInitialization();
            EndInitialization();
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void InitializeCachedData()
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
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void BeginInitialization()
        {
            BeginInit();
            customTaskPanes.BeginInit();
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void EndInitialization()
        {
            customTaskPanes.EndInit();
            EndInit();
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void InitializeControls()
        {
            customTaskPanes = Globals.Factory.CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnShutdown()
        {
            customTaskPanes.Dispose();
            base.OnShutdown();
        }

        #endregion
    }
}
