/*
 * Runs each Office add-in's startup sequence against a live Excel, PowerPoint or Word application
 * and checks the ribbon it produces. Each test asks Start for a fresh AppDomain with a proxied
 * AddInHost inside it. The host opens an empty temporary document, builds the add-in with itself
 * as the service provider, makes the entry-point calls in host order and pumps messages until
 * Startup has run. It then hands back a serializable StartResult, which Check asserts on in the
 * test's own domain. The tests share an xUnit collection, so they do not run in parallel with one
 * another.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Evdavex.Client.Common;
using Microsoft.Office.Core;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Xunit;

namespace Evdavex.Tests.AddIns
{
    /// <summary>
    /// Each add-in is started as the Office host starts it (ThisAddIn with the factory and the host's application,
    /// Initialize, InitializeDataBindings, the ribbon, then Startup), in an AppDomain of its own because an add-in
    /// and the core's container exist once per AppDomain.
    /// </summary>
    [Collection("Document add-ins")]
    public class AddInStartupTests
    {
        [Fact]
        public void ExcelStartsAndShowsItsRibbon()
        {
            Check(Start("excel"));
        }

        [Fact]
        public void PowerPointStartsAndShowsItsRibbon()
        {
            Check(Start("powerpoint"));
        }

        [Fact]
        public void WordStartsAndShowsItsRibbon()
        {
            Check(Start("word"));
        }

        /// <summary>
        /// Because AddInHost derives from MarshalByRefObject, CreateInstanceAndUnwrap returns a
        /// proxy and Start runs inside the new domain, with only the result copied back. The new
        /// domain reuses this domain's setup information, so it resolves assemblies from the same
        /// base directory.
        /// </summary>
        private static StartResult Start(string app)
        {
            var domain = AppDomain.CreateDomain("addin-" + app, null, AppDomain.CurrentDomain.SetupInformation);
            var host = (AddInHost)domain.CreateInstanceAndUnwrap(typeof(AddInHost).Assembly.FullName, typeof(AddInHost).FullName);
            return host.Start(app);
        }

        private static void Check(StartResult result)
        {
            // Elements without an id attribute contribute null, which the set simply holds as one
            // more entry.
            var ids = XDocument.Parse(result.RibbonXml).Descendants().Select(e => (string)e.Attribute("id")).ToList();
            // With the ribbon's ids passed as the superset, this passes when every listed id
            // appears in the ribbon; extra ribbon ids do not fail the test.
            Assert.Subset(new HashSet<string>(ids), new HashSet<string>
            {
                "grpEvdavex", "btnOpenFromDataroom__btn", "btnSaveTodataroom", "btnCheckOut", "btnCheckIn", "btnProperties",
                "btnCreateTask", "btnGoOnline", "btnOptions", "btnHelp", "btnRecent1",
            });
            // Any ribbon attribute naming a callback that the ribbon object lacks is reported here
            // by name.
            Assert.Empty(result.MissingCallbacks);
            Assert.True(result.Started);
            // With a document open, "Save to dataroom" shows once Startup has injected the add-in into the ribbon.
            Assert.True(result.SaveToDataroomVisible);
        }
    }

    /// <summary>
    /// Marked serializable so the result is copied by value out of the add-in's AppDomain instead
    /// of being marshalled by reference.
    /// </summary>
    [Serializable]
    public class StartResult
    {
        public string RibbonXml;
        /// <summary>
        /// Values of on* and get* ribbon attributes for which the ribbon object's type has no
        /// public method of that name.
        /// </summary>
        public string[] MissingCallbacks;
        public bool Started;
        /// <summary>
        /// Stays false whenever Started is false, because GetVisible is only called after startup
        /// has completed.
        /// </summary>
        public bool SaveToDataroomVisible;
    }

    /// <summary>Plays the Office application and the add-in runtime inside the add-in's AppDomain.</summary>
    public class AddInHost : MarshalByRefObject, IServiceProvider
    {
        /// <summary>
        /// The interop Application object that Start launched; it is null until Start picks an app.
        /// </summary>
        private object application;

        /// <summary>
        /// The add-in receives this host as its service provider and gets the application here; a
        /// requested type that the interop object does not implement yields null.
        /// </summary>
        public object GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(application) ? application : null;
        }

        public StartResult Start(string app)
        {
            // A unique directory under the temp path keeps separate runs from colliding on the
            // same file, and the extension matches the app being started.
            var file = Path.Combine(Path.GetTempPath(), "evdavex-addin-" + Guid.NewGuid().ToString("N"),
                "Report" + (app == "excel" ? ".xlsx" : app == "word" ? ".docx" : ".pptx"));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // The file is opened below so that the application has an active window, which later
            // becomes the control context for GetVisible.
            File.WriteAllBytes(file, new byte[0]);

            Microsoft.Office.Tools.AddInBase addIn;
            // info and window are lambdas because they must be read after Startup has run, not
            // when the add-in is constructed.
            Func<IApplicationInfo> info;
            Func<object> window;
            string ribbonId;
            switch (app)
            {
                case "excel":
                    var excel = new Microsoft.Office.Interop.Excel.Application();
                    excel.Workbooks.Open(file);
                    application = excel;
                    var excelAddIn = new Evdavex.Client.Office.Excel.ThisAddIn(new Microsoft.Office.Tools.Excel.ApplicationFactory(), this);
                    addIn = excelAddIn;
                    info = () => excelAddIn.ApplicationInfo;
                    window = () => excel.ActiveWindow;
                    // The ribbon ID for a workbook window, handed to GetCustomUI below.
                    ribbonId = "Microsoft.Excel.Workbook";
                    break;
                case "powerpoint":
                    var powerPoint = new Microsoft.Office.Interop.PowerPoint.Application();
                    powerPoint.Presentations.Open(file);
                    application = powerPoint;
                    var powerPointAddIn = new Evdavex.Client.Office.Powerpoint.ThisAddIn(new Microsoft.Office.Tools.Factory(), this);
                    addIn = powerPointAddIn;
                    info = () => powerPointAddIn.ApplicationInfo;
                    window = () => powerPoint.ActiveWindow;
                    ribbonId = "Microsoft.PowerPoint.Presentation";
                    break;
                // Any app name other than excel or powerpoint lands here and starts Word.
                default:
                    var word = new Microsoft.Office.Interop.Word.ApplicationClass();
                    word.Documents.Open(file);
                    application = word;
                    var wordAddIn = new Evdavex.Client.Office.Word.ThisAddIn(new Microsoft.Office.Tools.Word.ApplicationFactory(), this);
                    addIn = wordAddIn;
                    info = () => wordAddIn.ApplicationInfo;
                    window = () => word.ActiveWindow;
                    ribbonId = "Microsoft.Word.Document";
                    break;
            }

            var result = new StartResult();
            // Office runs the add-in on its UI thread, which has a Windows Forms synchronization context.
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Initialize and InitializeDataBindings come before the ribbon is requested, and
            // FinishInitialization only after the ribbon XML has been read.
            IEntryPoint entryPoint = addIn;
            entryPoint.Initialize();
            entryPoint.InitializeDataBindings();
            // The ribbon object is obtained through the IRibbonExtensibility interface GUID and is
            // used both for GetCustomUI and for the reflection lookups that follow.
            var ribbon = (IRibbonExtensibility)addIn.RequestService(typeof(IRibbonExtensibility).GUID);
            result.RibbonXml = ribbon.GetCustomUI(ribbonId);
            // Every attribute whose local name begins with on or get, such as onAction or
            // getVisible, is taken as a callback name; after duplicates are removed, names without
            // a public method on the ribbon's runtime type are kept.
            result.MissingCallbacks = XDocument.Parse(result.RibbonXml).Descendants().SelectMany(e => e.Attributes())
                .Where(a => a.Name.LocalName.StartsWith("on") || a.Name.LocalName.StartsWith("get"))
                .Select(a => a.Value).Distinct().Where(name => ribbon.GetType().GetMethod(name) == null).ToArray();

            // Startup initializes the add-in on this thread through the synchronization context (it starts by telling
            // the core the Office version): pump messages until that has run.
            entryPoint.FinishInitialization();
            var watch = Stopwatch.StartNew();
            // OfficeVersion serves as the sign that Startup has run, with a 60-second limit.
            // DoEvents runs the messages posted through the synchronization context, and the 10 ms
            // sleep keeps the loop from spinning.
            while (info().OfficeVersion == null && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            result.Started = info().OfficeVersion != null;
            if (result.Started)
            {
                // The control carries the save button's id and the active window opened above as
                // its Context.
                var control = new RibbonControl { Id = "btnSaveTodataroom", Context = window() };
                // GetVisible is looked up by name on the ribbon's runtime type, and its boxed
                // result is unboxed to bool.
                result.SaveToDataroomVisible = (bool)ribbon.GetType().GetMethod("GetVisible").Invoke(ribbon, new object[] { control });
            }
            // The add-in is shut down and the caller's context restored, so the thread is left as
            // it was before Start.
            entryPoint.OnShutdown();
            SynchronizationContext.SetSynchronizationContext(previous);
            return result;
        }

        /// <summary>
        /// A minimal IRibbonControl carrying only what GetVisible is given; Tag stays null.
        /// </summary>
        private class RibbonControl : IRibbonControl
        {
            public string Id { get; set; }
            public object Context { get; set; }
            public string Tag { get; set; }
        }
    }
}
