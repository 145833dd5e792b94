using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.Controls.TaskPane;
using Evdavex.Client.Office.Core.Converters;
using Evdavex.Client.Office.Core.DataContainer;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Forms;
using Evdavex.Client.Office.Core.OneTimePassword;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Helpers;
using Microsoft.Office.Core;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using SydaRel.EvdavexServices;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Word = Microsoft.Office.Interop.Word;

namespace Evdavex.Tests.AddIns
{
    /// <summary>
    /// The document add-ins' jobs, each in the host of the Office stand-in that starts the add-in as Office does and
    /// then opens a document (the host raises its open event), against the dataroom server stand-in (user alice).
    /// Every job runs in an AppDomain of its own: the add-in and the core's container exist once per AppDomain.
    /// </summary>
    [Collection("Document add-ins")]
    public class AddInJobTests
    {
        [Theory, InlineData("excel"), InlineData("powerpoint"), InlineData("word")]
        public void SaveToDataroomStoresTheDocumentAsANewDocument(string app)
        {
            Run(app, nameof(DocumentAddInHost.SaveToDataroomStoresTheDocumentAsANewDocument));
        }

        [Theory, InlineData("excel"), InlineData("powerpoint"), InlineData("word")]
        public void PropertiesShowsAndCreateTaskMakesATaskForAStoredDocument(string app)
        {
            Run(app, nameof(DocumentAddInHost.PropertiesShowsAndCreateTaskMakesATaskForAStoredDocument));
        }

        [Fact]
        public void AddingAServerInTheServerDialogLogsInAndStoresIt()
        {
            Run("word", nameof(DocumentAddInHost.AddingAServerInTheServerDialogLogsInAndStoresIt));
        }

        [Fact]
        public void GoOnlineBringsAnOfflineServerBack()
        {
            Run("excel", nameof(DocumentAddInHost.GoOnlineBringsAnOfflineServerBack));
        }

        [Theory]
        [InlineData("excel"), InlineData("powerpoint"), InlineData("word")]
        public void OpenFromDataroomOpensTheStoredDocument(string app)
        {
            Run(app, nameof(DocumentAddInHost.OpenFromDataroomOpensTheStoredDocument));
        }

        [Theory, InlineData("excel"), InlineData("powerpoint"), InlineData("word")]
        public void RecentEntryOpensTheStoredDocument(string app)
        {
            Run(app, nameof(DocumentAddInHost.RecentEntryOpensTheStoredDocument));
        }

        [Theory, InlineData("excel"), InlineData("powerpoint"), InlineData("word")]
        public void ASecondDocumentIsSavedToTheDataroomFromPanesOfItsOwn(string app)
        {
            Run(app, nameof(DocumentAddInHost.ASecondDocumentIsSavedToTheDataroomFromPanesOfItsOwn));
        }

        [Theory, InlineData("excel"), InlineData("powerpoint"), InlineData("word")]
        public void CheckOutAndCheckInStoreANewVersion(string app)
        {
            Run(app, nameof(DocumentAddInHost.CheckOutAndCheckInStoreANewVersion));
        }

        [Fact]
        public void ACheckInTheServerRefusesIsReportedAsAProblem()
        {
            Run("word", nameof(DocumentAddInHost.ACheckInTheServerRefusesIsReportedAsAProblem));
        }

        [Theory, InlineData("excel"), InlineData("powerpoint"), InlineData("word")]
        public void ADocumentClosedWithItsCheckOutUndoneOpensAgainWithItsActions(string app)
        {
            Run(app, nameof(DocumentAddInHost.ADocumentClosedWithItsCheckOutUndoneOpensAgainWithItsActions));
        }

        [Theory, InlineData("excel"), InlineData("powerpoint"), InlineData("word")]
        public void ABlankDocumentSavedToTheDataroomChecksOutAndInFromItsWindow(string app)
        {
            Run(app, nameof(DocumentAddInHost.ABlankDocumentSavedToTheDataroomChecksOutAndInFromItsWindow));
        }

        [Theory, InlineData("excel"), InlineData("powerpoint"), InlineData("word")]
        public void HelpUrlNamesTheAddInsApplication(string app)
        {
            Run(app, nameof(DocumentAddInHost.HelpUrlNamesTheAddInsApplication));
        }

        [Theory, InlineData("excel"), InlineData("powerpoint"), InlineData("word")]
        public void ProgressOfAnOperationShowsInTheStatusPane(string app)
        {
            Run(app, nameof(DocumentAddInHost.ProgressOfAnOperationShowsInTheStatusPane));
        }

        [Fact]
        public void CallsOfOneServerFromSeveralThreadsAtOnceAreAllAnswered()
        {
            Run("word", nameof(DocumentAddInHost.CallsOfOneServerFromSeveralThreadsAtOnceAreAllAnswered));
        }

        [Fact]
        public void OpenInWebInterfaceOpensTheOneTimePasswordLink()
        {
            Run("word", nameof(DocumentAddInHost.OpenInWebInterfaceOpensTheOneTimePasswordLink));
        }

        [Fact]
        public void AProxyChangedInOptionsIsUsedByTheNextRequest()
        {
            Run("word", nameof(DocumentAddInHost.AProxyChangedInOptionsIsUsedByTheNextRequest));
        }

        [Fact]
        public void TheProxyCredentialsDialogShowsTheCredentialsGivenBefore()
        {
            Run("word", nameof(DocumentAddInHost.TheProxyCredentialsDialogShowsTheCredentialsGivenBefore));
        }

        private static void Run(string app, string job)
        {
            var serverUrl = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("DATAROOM_SERVER_DIR")
                ?? Path.Combine(Path.GetTempPath(), "dataroomserver"), "server.url")).Trim();
            var domain = AppDomain.CreateDomain(app + "-" + job, null, AppDomain.CurrentDomain.SetupInformation);
            var host = (DocumentAddInHost)domain.CreateInstanceAndUnwrap(typeof(DocumentAddInHost).Assembly.FullName, typeof(DocumentAddInHost).FullName);
            var failure = host.Run(app, job, serverUrl);
            Assert.True(failure == null, failure);
        }
    }

    /// <summary>
    /// The add-in tests run Windows Forms on a UI thread of their own in each AppDomain; Mono's Windows Forms must not run
    /// two of them at once (the process crashes), so they run after, not beside, the other tests. They, the Outlook jobs and the
    /// settings test each point XDG_DATA_HOME (process-wide) at settings of their own, so those run one after another too.
    /// </summary>
    [CollectionDefinition("Document add-ins", DisableParallelization = true)]
    public class DocumentAddInsCollection
    {
    }

    /// <summary>Plays the Office application and the add-in runtime inside the job's AppDomain; returns the job's failure, or null.</summary>
    public class DocumentAddInHost : MarshalByRefObject, IServiceProvider
    {
        private readonly System.Collections.Generic.List<string> messages = new System.Collections.Generic.List<string>();
        private object application;
        private Microsoft.Office.Tools.Factory factory;
        private object ribbon;
        private string app;
        private string extension;
        private IServer server;
        private string url;
        private Func<IApplicationInfo> info;
        private bool answerYes;

        public object GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(application) ? application : null;
        }

        public string Run(string app, string job, string url)
        {
            System.Net.ServicePointManager.DefaultConnectionLimit = 50; // as the host stand-in: Mono's WCF client can keep connections busy
            ThreadPool.SetMinThreads(32, 32); // blocking service calls of earlier jobs' AppDomains share Mono's thread pool
            var dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            var temp = Environment.GetEnvironmentVariable("temp");
            try
            {
                Start(app, url, job != nameof(AddingAServerInTheServerDialogLogsInAndStoresIt));
                GetType().GetMethod(job).Invoke(this, null);
                return null;
            }
            catch (TargetInvocationException e)
            {
                return e.InnerException + Environment.NewLine + "Messages shown: " + string.Join(" | ", messages);
            }
            catch (Exception e)
            {
                return e.ToString();
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
                Environment.SetEnvironmentVariable("temp", temp);
            }
        }

        private void Start(string app, string url, bool storeServer)
        {
            this.app = app;
            this.url = url;
            // Settings of their own (SqliteSettingsProvider keeps them under XDG_DATA_HOME).
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "evdavex-addin-" + Guid.NewGuid().ToString("N")));
            // Windows' temp folder variable, which the add-ins' temp download location reads.
            Environment.SetEnvironmentVariable("temp", Path.GetTempPath());
            // Office runs the add-in on its UI thread, which has a Windows Forms synchronization context.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            // The user reads the add-in's message boxes and closes them.
            var user = new System.Windows.Forms.Timer { Interval = 100 };
            user.Tick += (sender, e) =>
            {
                foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box));
                    var yes = box.Controls.OfType<Button>().FirstOrDefault(button => button.Text.Replace("&", "") == "Yes");
                    if (answerYes && yes != null)
                        yes.PerformClick();
                    else
                        box.Close();
                }
                // While the add-in's wait dialog is up, Office draws the active window's ribbon: it asks the callbacks.
                if (System.Windows.Forms.Application.OpenForms.OfType<WaitForShutdownDialog>().Any(form => form.Visible))
                    Ribbon("getVisible", "btnCheckOut");
                // The check-in dialog: the user enters a comment and presses OK.
                foreach (var dialog in System.Windows.Forms.Application.OpenForms.OfType<CheckInDialog>().Where(form => form.Visible).ToList())
                {
                    dialog.Controls.Find("txtDescription", true).Single().Text = "second version";
                    ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                }
            };
            user.Start();
            // The application's main window (the task panes are kept per main window).
            new Form { Text = app }.Show();

            Microsoft.Office.Tools.AddInBase addIn;
            switch (app)
            {
                case "excel":
                    application = new Excel.Application();
                    factory = new Microsoft.Office.Tools.Excel.ApplicationFactory();
                    var excelAddIn = new Evdavex.Client.Office.Excel.ThisAddIn((Microsoft.Office.Tools.Excel.ApplicationFactory)factory, this);
                    addIn = excelAddIn;
                    info = () => excelAddIn.ApplicationInfo;
                    extension = ".xlsx";
                    break;
                case "powerpoint":
                    application = new PowerPoint.Application();
                    factory = new Microsoft.Office.Tools.Factory();
                    var powerPointAddIn = new Evdavex.Client.Office.Powerpoint.ThisAddIn(factory, this);
                    addIn = powerPointAddIn;
                    info = () => powerPointAddIn.ApplicationInfo;
                    extension = ".pptx";
                    break;
                default:
                    application = new Word.ApplicationClass();
                    factory = new Microsoft.Office.Tools.Word.ApplicationFactory();
                    var wordAddIn = new Evdavex.Client.Office.Word.ThisAddIn((Microsoft.Office.Tools.Word.ApplicationFactory)factory, this);
                    addIn = wordAddIn;
                    info = () => wordAddIn.ApplicationInfo;
                    extension = ".docx";
                    break;
            }
            IEntryPoint entryPoint = addIn;
            entryPoint.Initialize();
            entryPoint.InitializeDataBindings();
            ribbon = addIn.RequestService(typeof(IRibbonExtensibility).GUID);
            entryPoint.FinishInitialization();
            WaitFor(() => info().OfficeVersion != null);

            if (storeServer)
            {
                DesignTime.SettingsService.SaveServerConfig(new ServerConfig(url, false, "alice@example.com", SecurityUtil.GetSecureString("alice-secret"), true));
                server = ServerHelper.GetServer(url, DesignTime.ServiceLocator);
                // Mono opens a client's channel factories and checks the server's certificate without a lock: the first call goes alone.
                server.GetDatarooms();
            }

            // The user opens a document of this host (after the add-in has started).
            Open("Report" + extension);
        }

        /// <summary>The user opens a document: Office shows it in a window of its own, the active one, before it raises the open event.</summary>
        private void Open(string name)
        {
            var file = Path.Combine(Path.GetTempPath(), "evdavex-addin-" + Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "Report of " + app);
            var window = new Form { Text = name };
            var content = new TextBox();
            window.Controls.Add(content);
            window.Show();
            content.Focus();
            if (application is Excel.Application excel)
                excel.Workbooks.Open(file);
            else if (application is PowerPoint.Application powerPoint)
                powerPoint.Presentations.Open(file);
            else
                ((Word.ApplicationClass)application).Documents.Open(file);
        }

        public void SaveToDataroomStoresTheDocumentAsANewDocument()
        {
            SaveToDataroom();
        }

        public void OpenFromDataroomOpensTheStoredDocument()
        {
            var stored = SaveToDataroom();
            var saved = DesignTime.ApplicationHelperService.Documents.Single();

            // Options, general: downloads go to the temp folder (instead of asking for a location).
            DesignTime.SettingsService.DownloadSaveToLocationType = DownloadSaveToLocation.Temp;
            Click("btnOpenFromDataroom__btn");
            var pane = (OpenActionPaneControl)VisiblePane(AddInPaneType.Open);
            // The user double-clicks the document in the pane's browser.
            var item = new ListViewItem(stored.Name);
            item.AddTag(server, server.GetDataroom(stored.DataroomID).Data, stored, null);
            typeof(OpenActionPaneControl).GetMethod("OnDataroomBrowserSelectionDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(pane, new object[] { pane, new DataLoadEventArgs<ListViewItem> { Data = item } });

            WaitFor(() => DesignTime.ApplicationHelperService.Documents.Any(document => document != saved && document.ItemID == stored.ID));
            var opened = DesignTime.ApplicationHelperService.Documents.Single(document => document != saved);
            Assert.Equal("Report of " + app, File.ReadAllText(opened.FullName));
            Assert.Equal(stored.ParentID, opened.FolderId);
        }

        public void RecentEntryOpensTheStoredDocument()
        {
            var stored = SaveToDataroom();
            var saved = DesignTime.ApplicationHelperService.Documents.Single();
            // The document was opened from the dataroom before: it is the first recent entry.
            DesignTime.ApplicationHelperService.AddRecent(new Recent(ServerWrappedObjectConverter.TreeItemConvert(stored.ID, server), info().Application, RecentObjectType.Document));
            DesignTime.SettingsService.DownloadSaveToLocationType = DownloadSaveToLocation.Temp;

            Click("btnRecent1");
            WaitFor(() => DesignTime.ApplicationHelperService.Documents.Any(document => document != saved));
            var opened = DesignTime.ApplicationHelperService.Documents.Single(document => document != saved);
            Assert.Equal("Report of " + app, File.ReadAllText(opened.FullName));
        }

        public void ASecondDocumentIsSavedToTheDataroomFromPanesOfItsOwn()
        {
            SaveToDataroom();
            Open("Budget" + extension);
            SaveToDataroom();
        }

        public void PropertiesShowsAndCreateTaskMakesATaskForAStoredDocument()
        {
            var stored = SaveToDataroom();
            Click("btnProperties");
            Assert.NotNull(VisiblePane(AddInPaneType.Properties));
            Click("btnCreateTask");
            var pane = (CreateTaskPaneControl)VisiblePane(AddInPaneType.CreateTask);
            var name = "Review of " + stored.Name;
            pane.Controls.Find("txtName", true).Single().Text = name;
            Press((Button)pane.Controls.Find("btnCreate", true).Single());

            // Tasks live in the task folder of the document's dataroom.
            var taskFolder = server.GetDataroom(stored.DataroomID).Data.RootTaskFolderID;
            WaitFor(() => server.GetItemByName(taskFolder, name).Data is global::SydaRel.EvdavexServices.Task);
        }

        /// <summary>Options, servers, Add: the user types the server and alice's name, first with a wrong password, then with hers.</summary>
        public void AddingAServerInTheServerDialogLogsInAndStoresIt()
        {
            var loginFailed = DesignTime.TranslationService.Translate("MsgText_LoginFailed");
            var saved = DesignTime.TranslationService.Translate("MsgText_ServerConfigurationSaved");
            var attempts = 0;
            var until = DateTime.Now.AddSeconds(60);
            var user = new System.Windows.Forms.Timer { Interval = 200 };
            // Each click is posted, so the dialog it opens runs after the tick, not inside it.
            user.Tick += (sender, e) =>
            {
                var forms = System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(form => form.Visible).ToList();
                var serverForm = forms.OfType<ServerForm>().SingleOrDefault();
                var options = forms.SingleOrDefault(form => form.Name == "OptionsFormAllAddins");
                if (serverForm != null && serverForm.Controls.Find("btnOK", true).Single().Enabled
                    && (attempts == 0 || attempts == 1 && messages.Any(message => message.Contains(loginFailed))))
                {
                    serverForm.Controls.Find("cbServer", true).Single().Text = url;
                    serverForm.Controls.Find("txtUsername", true).Single().Text = "alice@example.com";
                    serverForm.Controls.Find("txtPassword", true).Single().Text = attempts++ == 0 ? "wrong" : "alice-secret";
                    serverForm.BeginInvoke((Action)((Button)serverForm.Controls.Find("btnOK", true).Single()).PerformClick);
                }
                else if (options != null && serverForm == null && attempts == 0)
                {
                    options.BeginInvoke((Action)((Button)options.Controls.Find("btnAdd", true).Single()).PerformClick);
                }
                else if (serverForm != null && DateTime.Now > until)
                {
                    serverForm.DialogResult = DialogResult.Cancel;
                }
                else if (options != null && serverForm == null && messages.Any(message => message.Contains(saved)) || DateTime.Now > until)
                {
                    options?.Close();
                }
            };
            // A server already known under a longer path of the same host is another server.
            DesignTime.SettingsService.SaveServerConfig(new ServerConfig(url + "room/", false, "alice@example.com"));
            user.Start();
            Click("btnOptions");
            user.Stop();

            Assert.Equal(2, attempts);
            var stored = DesignTime.SettingsService.GetServers().Single(server => server.URL == url);
            Assert.Equal(url, stored.URL);
            Assert.Equal("alice@example.com", stored.Username);
        }

        public void GoOnlineBringsAnOfflineServerBack()
        {
            SaveToDataroom();
            // The connection drops: the server counts as offline until it answers again.
            typeof(Evdavex.Client.Office.Core.Service.Server).GetField("m_IsOnline", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(server, false);
            Assert.True(Ribbon("getVisible", "btnGoOnline"));
            Assert.False(Ribbon("getEnabled", "btnCheckOut"));

            Click("btnGoOnline");
            WaitFor(() => server.IsOnline);
            Assert.False(Ribbon("getVisible", "btnGoOnline"));
            Assert.True(Ribbon("getEnabled", "btnCheckOut"));
        }

        public void CheckOutAndCheckInStoreANewVersion()
        {
            var stored = SaveToDataroom();
            Click("btnCheckOut");
            WaitFor(() => Stored(stored).CheckOutUser != null);

            var file = (string)Active().GetType().GetProperty("FullName").GetValue(Active());
            File.WriteAllText(file, "Report of " + app + ", second version");
            Click("btnCheckIn");
            WaitFor(() => Stored(stored).CheckOutUser == null);
            Assert.Equal(2, Stored(stored).Version);
        }

        /// <summary>The check-out is undone on the server (in its web interface) before the user checks the document in: the refusal is shown.</summary>
        public void ACheckInTheServerRefusesIsReportedAsAProblem()
        {
            var stored = SaveToDataroom();
            Click("btnCheckOut");
            WaitFor(() => Stored(stored).CheckOutUser != null);
            server.UndoCheckoutDocument(stored.ID, null);

            Click("btnCheckIn");
            WaitFor(() => messages.Any(message => message.Contains("The document could not be checked in.")));
        }

        /// <summary>A stored document opened, checked out and closed with Yes to the undo-check-out question opens again with its actions.</summary>
        public void ADocumentClosedWithItsCheckOutUndoneOpensAgainWithItsActions()
        {
            var stored = SaveToDataroom();
            var saved = DesignTime.ApplicationHelperService.Documents.Single();
            DesignTime.ApplicationHelperService.AddRecent(new Recent(ServerWrappedObjectConverter.TreeItemConvert(stored.ID, server), info().Application, RecentObjectType.Document));
            DesignTime.SettingsService.DownloadSaveToLocationType = DownloadSaveToLocation.Temp;
            Click("btnRecent1");
            WaitFor(() => DesignTime.ApplicationHelperService.Documents.Any(document => document != saved && document.ItemID == stored.ID));
            Click("btnCheckOut");
            WaitFor(() => Stored(stored).CheckOutUser != null);
            // The check-out ends (on a worker thread) by taking its progress away.
            WaitFor(() => VisiblePane(AddInPaneType.ProgressStatus, false) == null);

            var opened = Active();
            var file = (string)opened.GetType().GetProperty("FullName").GetValue(opened);
            answerYes = true;
            if (opened is Excel.Workbook workbook)
                workbook.Close(false);
            else if (opened is PowerPoint.Presentation presentation)
                presentation.Close();
            else
            {
                object saveChanges = false, missing = Type.Missing;
                ((Word.Document)opened).Close(ref saveChanges, ref missing, ref missing);
            }
            Assert.Null(Stored(stored).CheckOutUser);

            Click("btnRecent1");
            WaitFor(() => Active() != opened && file == (string)Active().GetType().GetProperty("FullName").GetValue(Active()));
            WaitFor(() => Ribbon("getVisible", "btnCheckOut"));
        }

        /// <summary>A blank document has no file until its first save to the dataroom names it; its window still offers the stored document's actions.</summary>
        public void ABlankDocumentSavedToTheDataroomChecksOutAndInFromItsWindow()
        {
            var window = new Form { Text = "blank" };
            window.Controls.Add(new TextBox());
            window.Show();
            if (application is Excel.Application excel)
                excel.Workbooks.Add();
            else if (application is PowerPoint.Application powerPoint)
                powerPoint.Presentations.Add();
            else
                ((Word.ApplicationClass)application).Documents.Add();

            var stored = SaveToDataroom();
            Assert.True(Ribbon("getVisible", "btnCheckOut"));
            Click("btnSaveTodataroom");
            Assert.NotNull(VisiblePane(AddInPaneType.Save));
            Click("btnCheckOut");
            WaitFor(() => Stored(stored).CheckOutUser != null);
            Click("btnCheckIn");
            WaitFor(() => Stored(stored).CheckOutUser == null);
        }

        /// <summary>The add-in calls a server from workers while its UI thread calls it too (a check-in beside the pane's browsing): every call is answered.</summary>
        public void CallsOfOneServerFromSeveralThreadsAtOnceAreAllAnswered()
        {
            var contracts = Folder("Contracts");
            var answered = 0;
            ThreadStart calls = () =>
            {
                for (int i = 0; i < 50; i++)
                    if (server.GetItemByName(contracts.ID, "Offer.txt").Data != null)
                        Interlocked.Increment(ref answered);
            };
            var workers = Enumerable.Range(0, 3).Select(n => new Thread(calls)).ToList();
            workers.ForEach(worker => worker.Start());
            calls();
            workers.ForEach(worker => worker.Join());
            Assert.Equal(200, answered);
        }

        /// <summary>"Open in web interface" of a stored document: the browser is given the item's one-time-password login link.</summary>
        public void OpenInWebInterfaceOpensTheOneTimePasswordLink()
        {
            var offer = server.GetItemByName(Folder("Contracts").ID, "Offer.txt").Data;
            var browser = new Browser();
            new ObjectHelper(new TotpHelper(), browser).OpenObjectInWebInterface(server, offer.ID);
            Assert.Contains("/newlogin/totp.aspx?s=", browser.Opened);
            Assert.EndsWith("&itemid=" + offer.ID, browser.Opened);
        }

        /// <summary>The web browser: what the add-in asks it to open.</summary>
        private class Browser : IProcessHelper
        {
            public string Opened;

            public void StartProcess(string fileName)
            {
                Opened = fileName;
            }
        }

        /// <summary>"Save to dataroom" of the open document into Project Atlas/Contracts under a new name; the stored item.</summary>
        private TreeItem SaveToDataroom()
        {
            Click("btnSaveTodataroom");
            var pane = (SaveActionPaneControl)VisiblePane(AddInPaneType.Save);
            var contracts = Folder("Contracts");
            // The user has browsed to the folder (what the pane's browser sets when it shows a folder).
            pane.CurrentLocationTag = new ItemTag(server, server.GetDataroom(contracts.DataroomID).Data, contracts, null);
            var name = "Report " + Guid.NewGuid().ToString("N").Substring(0, 8);
            pane.SetName(name, extension);
            Press((Button)pane.Controls.Find("btnMainAction", true).Single());

            WaitFor(() => server.GetItemByName(contracts.ID, name + extension).Data != null);
            var item = server.GetItemByName(contracts.ID, name + extension).Data;
            // The entry of the folder's listing (what the pane's browser shows for the document).
            var stored = new TreeItem { ID = item.ID, Name = item.Name, Type = ItemType.Document, DataroomID = contracts.DataroomID, ParentID = contracts.ID };
            var active = (string)Active().GetType().GetProperty("FullName").GetValue(Active());
            var wrapped = DesignTime.ApplicationHelperService.Documents.Single(document => document.FullName == active);
            WaitFor(() => wrapped.ItemID == stored.ID);
            return stored;
        }

        /// <summary>The document as the server has it now.</summary>
        private Document Stored(TreeItem stored)
        {
            return (Document)server.GetItemByName(stored.ParentID, stored.Name).Data;
        }

        /// <summary>The active document of the host (workbook, presentation or document).</summary>
        private object Active()
        {
            return application.GetType().GetProperty(app == "excel" ? "ActiveWorkbook" : app == "word" ? "ActiveDocument" : "ActivePresentation").GetValue(application);
        }


        public void HelpUrlNamesTheAddInsApplication()
        {
            // The URL the ribbon's Help button opens (RibbonService), from the application the add-in registered.
            var url = DesignTime.SettingsService.GetHelpUrl(DesignTime.ServiceLocator.GetInstance<IApplicationInfo>().Application, new Version(1, 0), Evdavex.Globalization.TranslationLanguage.Eng);
            Assert.Contains("-for-MS-" + (app == "excel" ? "Excel" : app == "word" ? "Word" : "Powerpoint") + "&", url);
        }

        public void ProgressOfAnOperationShowsInTheStatusPane()
        {
            var wrapped = DesignTime.ApplicationHelperService.Documents.Single();
            DesignTime.ApplicationHelperService.ShowProgressStatus(wrapped, "Saving");
            Assert.NotNull(VisiblePane(AddInPaneType.ProgressStatus));
            DesignTime.ApplicationHelperService.HideProgressStatus(wrapped);
            Assert.Null(VisiblePane(AddInPaneType.ProgressStatus, false));
        }

        public void AProxyChangedInOptionsIsUsedByTheNextRequest()
        {
            // Options, servers: manual proxy 127.0.0.1:3128, a request, then port 3129 and the next request.
            DesignTime.SettingsService.ProxyMode = ProxyMode.Manual;
            DesignTime.SettingsService.ProxyAddress = "127.0.0.1";
            DesignTime.SettingsService.ProxyPort = 3128;
            server.Ping();
            DesignTime.SettingsService.ProxyPort = 3129;
            server.Ping();
            // The service clients go through WebRequest.DefaultWebProxy (the stand-in's 127.0.0.1 bypasses it).
            Assert.Equal(new Uri("http://127.0.0.1:3129/"), System.Net.WebRequest.DefaultWebProxy.GetProxy(new Uri("https://dataroom.example/")));
        }

        /// <summary>A proxy asks for credentials again: the dialog shows the ones given before, and the user retypes only the password.</summary>
        public void TheProxyCredentialsDialogShowsTheCredentialsGivenBefore()
        {
            using (var dialog = new GetCredentialsDialog(DesignTime.TranslationService, "proxy-user", SecurityUtil.GetSecureString("old-secret")))
            {
                dialog.Show();
                Assert.Equal("proxy-user", dialog.Controls.Find("txtUsername", true).Single().Text);
                Assert.True(dialog.Controls.Find("btnOk", true).Single().Enabled);
                dialog.Controls.Find("txtPassword", true).Single().Text = "new-secret";
                Assert.Equal("proxy-user", dialog.Username);
                Assert.Equal("new-secret", SecurityUtil.GetStringFromSecure(dialog.Password));
            }
        }

        /// <summary>Clicks a ribbon button of the active window: calls the onAction callback its ribbon XML names.</summary>
        private void Click(string id)
        {
            Callback("onAction", id);
            WaitFor(() => true);
        }

        /// <summary>What the ribbon's callback of that kind (getVisible, getEnabled) answers for a control of the active window.</summary>
        private bool Ribbon(string kind, string id)
        {
            return (bool)Callback(kind, id);
        }

        private object Callback(string kind, string id)
        {
            var ribbonId = app == "excel" ? "Microsoft.Excel.Workbook" : app == "word" ? "Microsoft.Word.Document" : "Microsoft.PowerPoint.Presentation";
            var xml = XDocument.Parse(((IRibbonExtensibility)ribbon).GetCustomUI(ribbonId));
            var control = xml.Descendants().Single(e => (string)e.Attribute("id") == id);
            var window = application.GetType().GetProperty("ActiveWindow").GetValue(application);
            return ribbon.GetType().GetMethod((string)control.Attribute(kind)).Invoke(ribbon, new object[] { new RibbonControl { Id = id, Tag = (string)control.Attribute("tag"), Context = window } });
        }

        /// <summary>A user's click on a button of a task pane (the stand-in's panes are not on screen, so PerformClick would not click).</summary>
        private void Press(Button button)
        {
            try
            {
                typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
            }
            catch (TargetInvocationException e)
            {
                // What Windows Forms does with an exception of a click handler: Application.ThreadException (the add-in logs it).
                messages.Add("click failed: " + e.InnerException);
            }
        }

        /// <summary>The control of the visible task pane of that type in the active window (the core's panes carry it in their control).</summary>
        private object VisiblePane(AddInPaneType type, bool required = true)
        {
            var window = application.GetType().GetProperty("ActiveWindow").GetValue(application);
            var panes = factory.CustomTaskPaneCollections.SelectMany(c => c).Where(p => p.Visible && Equals(p.Window, window)).Select(p => p.Control).ToList();
            var wanted = type == AddInPaneType.Save ? typeof(SaveActionPaneControl) : type == AddInPaneType.Open ? typeof(OpenActionPaneControl)
                : type == AddInPaneType.Properties ? typeof(PropertiesPaneControl) : type == AddInPaneType.CreateTask ? typeof(CreateTaskPaneControl) : typeof(ProgressPaneControl);
            var pane = panes.FirstOrDefault(wanted.IsInstanceOfType);
            Assert.True(pane != null || !required, "no visible " + type + " pane; visible: " + string.Join(", ", panes.Select(p => p.GetType().Name)));
            return pane;
        }

        private TreeItem Folder(string name)
        {
            var atlas = server.GetDatarooms().Data.DataSource.Single(dataroom => dataroom.Name == "Project Atlas");
            return server.GetChildItems(atlas.RootFolderID, new[] { ItemType.Folder }).Data.DataSource.Single(item => item.Name == name);
        }

        /// <summary>Pumps the UI thread's messages until the condition holds (the add-in works through them).</summary>
        private static void WaitFor(Func<bool> condition)
        {
            var until = DateTime.Now.AddSeconds(30);
            do
            {
                Assert.True(DateTime.Now < until, "timed out");
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
            while (!condition());
        }

        private class RibbonControl : IRibbonControl
        {
            public string Id { get; set; }

            public object Context { get; set; }

            public string Tag { get; set; }
        }
    }
}
