using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Threading.Tasks;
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
using Evdavex.Client.Office.Core.Ribbon;
using Evdavex.Client.Office.Core.Services;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Constants;
using Evdavex.DependencyInjection;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using ExcelTools = Microsoft.Office.Tools.Excel;
using ExcelInterop = Microsoft.Office.Interop.Excel;
using SystemTasks = System.Threading.Tasks;

namespace Evdavex.Client.Office.Excel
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
        private ExcelInterop.Application _hiddenExcelApp;
        private int _iRoundRobinCounter;
        private WindowsFormsSynchronizationContext _syncContext;

        internal Microsoft.Office.Tools.CustomTaskPaneCollection customTaskPanes;
        internal Microsoft.Office.Tools.SmartTagCollection smartTagCollection;

        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        internal ExcelInterop.Application hostApplication;

        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        private object missing = Type.Missing;

        /// <summary>
        /// Service locator property
        /// </summary>
        public IServiceLocator ServiceLocatorX
        {
            get
            {
                if (_serviceLocator == null)
                {
                    _serviceLocator = DependencyContainer.SetupDependencyContainerForAddIn<ExcelApplicationService>(ApplicationInfo);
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
                    _applicationInfo = new ApplicationInfo(Assembly.GetAssembly(GetType()), OneClientComponentType.Excel, ".xlsx", OfficeExtensions.ExcelExtensions);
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

        internal ICustomTaskPaneCollection CustomTaskPanes { get; set; }

        /// <summary>
        /// Returns if the AddIn runs in background
        /// </summary>
        public bool RunningInBackground { get; private set; }

        private IDetectChangesService _detectChangesService;

        #endregion properties

        #region service method

        [MethodTraceExcludeLogging]
        public void ShowProgressStatus(IOfficeWrappedObject wrappedObject, string status, int maxSteps, bool showMarquee)
        {
            ExcelInterop.Window w = GetWorkbookWindow(wrappedObject);
            _iRoundRobinCounter = new Evdavex.Client.Tools.Wrappers.WindowWrapper(Process.GetCurrentProcess()).Handle.ToInt32();
            AddInService.ShowProgressStatus(_iRoundRobinCounter, w, status, maxSteps, showMarquee);
        }

        [MethodTraceExcludeLogging]
        public void UpdateProgressStatus(IOfficeWrappedObject wrappedObject, int value)
        {
            ExcelInterop.Window w = GetWorkbookWindow(wrappedObject);
            AddInService.UpdateProgressStatus(_iRoundRobinCounter, w, value);
        }

        [MethodTraceExcludeLogging]
        internal void HideTaskPane()
        { 
            AddInService.HideTaskPane(_iRoundRobinCounter, AddInPaneType.Progress);
        }

        #endregion

        #region utility methods

        public IOfficeWrappedObject ActiveWorkbook {
            get {
                return GetWrappedWorkbook(hostApplication.ActiveWorkbook); 
            }
        }

        private void RemoveWorkbookFromCollection(string key)
        {
            lock (_syncObject)
            {
                if (AddInService.ApplicationInfo.WrappedOfficeObjects.ContainsKey(key))
                {
                    AddInService.ApplicationInfo.WrappedOfficeObjects.Remove(key);
                }
            }
        }
        internal IOfficeWrappedObject GetWrappedWorkbook(ExcelInterop.Workbook w)
        {
            if (w == null)
            {
                return null;
            }
            lock (_syncObject)
            {
                if (AddInService.ApplicationInfo.WrappedOfficeObjects.ContainsKey(w.FullName))
                {
                    WrappedWorkbook wo = (WrappedWorkbook)AddInService.ApplicationInfo.WrappedOfficeObjects[w.FullName];
                    wo.Workbook = w;
                    return wo;
                }
            }
            lock (_syncObject)
            {
                // A workbook saved under a new name (a new workbook's first save) keeps its wrapper.
                var renamed = AddInService.ApplicationInfo.WrappedOfficeObjects.FirstOrDefault(o => ((WrappedWorkbook)o.Value).Workbook == w);
                if (renamed.Value != null)
                {
                    AddInService.ApplicationInfo.WrappedOfficeObjects.Remove(renamed.Key);
                    AddInService.ApplicationInfo.WrappedOfficeObjects.Add(w.FullName, renamed.Value);
                    return renamed.Value;
                }
                IOfficeWrappedObject newWo = new WrappedWorkbook(w);
                AddInService.ApplicationInfo.WrappedOfficeObjects.Add(w.FullName, newWo);
                return newWo;
            }
        }

        internal void CheckOutActiveWorkbook()
        {
            Logger.Write("Checking out active workbook...");
            WrappedObjectBase wrappedObject = GetWrappedWorkbook(hostApplication.ActiveWorkbook) as WrappedObjectBase;
            if (wrappedObject != null)
                wrappedObject.CheckOut();
        }
        internal void CheckInActiveWorkbook()
        {
            Logger.Write("Checking in active workbook...");
            WrappedObjectBase wrappedObject = GetWrappedWorkbook(hostApplication.ActiveWorkbook) as WrappedObjectBase;
            if (wrappedObject != null)
                wrappedObject.CheckIn();
        }

        internal void SetActiveServerOnline()
        {
            IOfficeWrappedObject wrappedObject = GetWrappedWorkbook(hostApplication.ActiveWorkbook);
            ServiceLocatorX.GetInstance<IServerHelperService>().ActiveServerGoOnline(wrappedObject);
        }

        internal ExcelInterop.Window GetWorkbookWindow(IOfficeWrappedObject o)
        {
            ExcelInterop.Window window = null;
            WrappedWorkbook ww = o as WrappedWorkbook;
            if (ww != null)
            {
                try
                {
                    window = ww.Workbook.Windows[1];
                    if (window != null)
                    {
                        return window;
                    }
                }
                catch
                {
                }
            }

            try
            {
                window = hostApplication.ActiveWindow;
            }
            catch
            {
            }

            return window;
        }

        private IOfficeWrappedObject GetActiveDocument()
        {
            return GetWrappedWorkbook(hostApplication.ActiveWorkbook);
        }

        private void OpenFile(string fileName)
        {
            hostApplication.Workbooks.Open(fileName);
        }

        private void StartHiddenExcelInstance()
        {
            if (Process.GetProcessesByName("excel").Count() <= 1)
            {
                _hiddenExcelApp = (ExcelInterop.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                _hiddenExcelApp.Visible = false;
            }
        }

        #endregion utility methods

        #region Ribbon

        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return AddInRibbon;
        }

        #endregion

        #region Excel events

        private void AddInBaseWorkbookBeforeClose(ExcelInterop.Workbook wb, ref bool Cancel)
        {
            IOfficeWrappedObject wrappedObject = GetWrappedWorkbook(wb);
            AddInService.ApplicationDocumentBeforeClose(wrappedObject, true, ref Cancel, DesignTime.ApplicationHelperService.ClosingOnCheckout, alerts => hostApplication.DisplayAlerts = alerts, () => RemoveWorkbookFromCollection(wb.FullName), () => { }, () => { }, AddInRibbon.InvalidateButtons);
            hostApplication.DisplayAlerts = true;
            AddInService.SetContentForTaskPane(wrappedObject, null, AddInPaneType.NoTaskPane);
            AddInRibbon.InvalidateButtons();
            // The pane refresh above lets the ribbon ask for the active (closing) workbook again, which wraps it anew
            // under its path; that entry must not outlive the close, or the next open of the path finds it.
            if (!Cancel)
                RemoveWorkbookFromCollection(wb.FullName);
        }

        private void WorkbookBeforeSave(ExcelInterop.Workbook Wb, bool SaveAsUI, ref bool Cancel)
        {
            IOfficeWrappedObject wrappedObject = GetWrappedWorkbook(Wb);
            AddInService.ApplicationDocumentBeforeSave(wrappedObject, ref SaveAsUI, ref Cancel);
        }

        #endregion

        #region BackgroundWorker
        private void DocumentDownloadFinished(object sender, DocumentVersionEventArgs e)
        {
            Document doc = e.Document;
            IDocumentDownloader downloader = ServiceLocatorX.GetInstance<IDocumentDownloader>();

            var recent = new Recent(ServerWrappedObjectConverter.TreeItemConvert(doc.ID, e.Server), OneClientComponentType.Excel, RecentObjectType.Document);
            IOfficeWrappedObject wrappedObject = GetWrappedWorkbook(hostApplication.ActiveWorkbook);
            downloader.Get(wrappedObject, doc.Name, doc.ID, doc.Version, null, e.Server, recent, false, this.AddInService.ApplicationInfo.Application);
        }

        #endregion BackgroundWorker

        #region Init

        private void InitAddIn()
        {
            ((ApplicationInfo)ApplicationInfo).SetOfficeApplicationInfo(hostApplication.Version, hostApplication.COMAddIns);
            ServiceLocatorX.GetInstance<IApplicationInitializeService>().Initialize();
            AddInService.Init(customTaskPanes, DocumentDownloadFinished, OpenObject, OpenDocument, GetActiveDocument, OpenFile, RemoveWorkbookFromCollection);
            // A new workbook is handled as an opened one: it gets its owner window and the ribbon state.
            hostApplication.NewWorkbook += wb => AddInService.ApplicationDocumentOpen(GetWrappedWorkbook(wb), false, closing => DesignTime.ApplicationHelperService.ClosingOnCheckout = closing, () => wb.Close(), AddInRibbon.InvalidateButtons, OpenFile);
            hostApplication.WorkbookOpen += wb => AddInService.ApplicationDocumentOpen(GetWrappedWorkbook(wb), wb.ReadOnly, closing => DesignTime.ApplicationHelperService.ClosingOnCheckout = closing, () => wb.Close(), AddInRibbon.InvalidateButtons, OpenFile);
            hostApplication.WorkbookBeforeSave += WorkbookBeforeSave;
            hostApplication.WorkbookBeforeClose += AddInBaseWorkbookBeforeClose;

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
            // running of excel in background will be detected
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
            CustomTaskPanes = new CustomTaskPaneCollection(customTaskPanes);
        }

        private void OpenObject(object sender, int i)
        {
            IOfficeWrappedObject wrappedObject = GetWrappedWorkbook(hostApplication.ActiveWorkbook);
            ServiceLocatorX.GetInstance<IObjectHelper>().OpenObjectInWebInterface(wrappedObject.Server, i);
        }

        private void OpenDocument(object sender, DataLoadEventArgs<IItemTag> data)
        {
            var downloader = ServiceLocatorX.GetInstance<IDocumentDownloader>();
            var recent = new Recent(ServerWrappedObjectConverter.ItemTagConvert(data.Data), OneClientComponentType.Excel, RecentObjectType.Document);

            IOfficeWrappedObject wrappedObject = GetWrappedWorkbook(hostApplication.ActiveWorkbook);
            downloader.Get(wrappedObject, data.Data.Name, data.Data.TreeItem.ID, null, data.Data.TreeItem.ParentID, data.Data.Server, recent, true, this.AddInService.ApplicationInfo.Application);
        }

        private void DetectRunningInBackground()
        {
            int currentProcessId = Process.GetCurrentProcess().Id;
            ManagementObjectSearcher myMoSearcher = new ManagementObjectSearcher(@"Select * From Win32_Process Where ProcessID=" + currentProcessId);
            var myData = myMoSearcher.Get();

            foreach (ManagementBaseObject myData1 in myData)
            {
                if (myData1["ParentProcessID"] != null)
                {
                    if (Process.GetProcessById(Convert.ToInt32(myData1["ParentProcessID"])).ProcessName.ToLower() == "svchost")
                    {
                        RunningInBackground = true;
                    }
                }
            }
            myMoSearcher.Dispose();
            myMoSearcher = null;
            myData.Dispose();
            myData = null;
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
        public ThisAddIn(ExcelTools.ApplicationFactory factory, IServiceProvider serviceProvider)
            : base(factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            OfficeAddInHost.AppFactory = factory;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void Initialize()
        {
            base.Initialize();
            hostApplication = GetHostItem<ExcelInterop.Application>(typeof(ExcelInterop.Application), "Application");
            OfficeAddInHost.AddIn = this;
            System.Windows.Forms.Application.EnableVisualStyles();
            InitializeCachedData();
            InitializeControls();
            InitializeComponents();
            InitializeData();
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
            BindToData();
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
        private void InitializeData()
        {
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void BindToData()
        {
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void StartCaching(string memberName)
        {
            DataHost.StartCaching(this, memberName);
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private void StopCaching(string memberName)
        {
            DataHost.StopCaching(this, memberName);
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private bool IsCached(string memberName)
        {
            return DataHost.IsCached(this, memberName);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void BeginInitialization()
        {
            BeginInit();
            customTaskPanes.BeginInit();
            smartTagCollection.BeginInit();
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void EndInitialization()
        {
            smartTagCollection.EndInit();
            customTaskPanes.EndInit();
            EndInit();
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void InitializeControls()
        {
            customTaskPanes = OfficeAddInHost.AppFactory.CreateCustomTaskPaneCollection(null, null, "CustomTaskPanes", "CustomTaskPanes", this);
            smartTagCollection = OfficeAddInHost.AppFactory.CreateSmartTagCollection(null, null, "VstoSmartTags", "VstoSmartTags", this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void InitializeComponents()
        {
        }

        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        private bool NeedsFill(string memberName)
        {
            return DataHost.NeedsFill(this, memberName);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnShutdown()
        {
            smartTagCollection.Dispose();
            customTaskPanes.Dispose();
            base.OnShutdown();
        }

        #endregion
    }
}
