/*
 * Runs each Outlook add-in scenario in a fresh AppDomain; the xUnit facts only name a job. Run
 * reads the server address, creates an OutlookHost across the domain boundary and calls it on a
 * background thread with a time limit. Inside the domain, OutlookHost.Run starts Outlook and the
 * add-in in the order its entry point needs, saves alice's server settings, invokes the named job
 * by reflection and turns any failure into text. While a job runs, a Windows Forms timer answers
 * the add-in's dialogs and closes message boxes, keeping their text. WaitFor pumps messages until
 * the add-in's asynchronous work shows up in the mailbox or on the server.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Evdavex.Client.Common.Constants;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Converters;
using Evdavex.Client.Office.Core.DataContainer;
using Evdavex.Client.Office.Core.Forms;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Outlook;
using Evdavex.Client.Office.Outlook.Controls;
using Evdavex.Client.Tools.Helpers;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using SydaRel.EvdavexServices;
using Xunit;
using Application = Microsoft.Office.Interop.Outlook.Application;
using MailItem = Microsoft.Office.Interop.Outlook.MailItem;
using TaskItem = Microsoft.Office.Interop.Outlook.TaskItem;
using Exception = System.Exception;

namespace Evdavex.Tests.Outlook
{
    /// <summary>
    /// The Outlook add-in's jobs, each in an Outlook of the Office stand-in (in-memory mailbox) that starts the
    /// add-in as Office does, against the dataroom server stand-in (stubs/DataroomServer, user alice). Every job
    /// runs in an AppDomain of its own: the add-in and the core's container exist once per AppDomain.
    /// </summary>
    [Collection("Document add-ins")]
    public class OutlookJobTests
    {
        /// <summary>
        /// Each fact passes its job by nameof, so renaming an OutlookHost job keeps the fact bound
        /// to it; the host then finds the method by that exact name through reflection.
        /// </summary>
        [Fact]
        public void StartShowsTheRibbonsAndTheStorePane()
        {
            Run(nameof(OutlookHost.StartShowsTheRibbonsAndTheStorePane));
        }

        [Fact]
        public void AddedAttachmentIsStoredInTheDataroomAndLinked()
        {
            Run(nameof(OutlookHost.AddedAttachmentIsStoredInTheDataroomAndLinked));
        }

        [Fact]
        public void SendingStoresTheAttachmentsAndSendsLinksInstead()
        {
            Run(nameof(OutlookHost.SendingStoresTheAttachmentsAndSendsLinksInstead));
        }

        [Fact]
        public void SendingGivesEveryRecipientAnOwnCopyWithItsLink()
        {
            Run(nameof(OutlookHost.SendingGivesEveryRecipientAnOwnCopyWithItsLink));
        }

        [Fact]
        public void InsideAFolderTheStorePaneCreatesAFolderAndSearches()
        {
            Run(nameof(OutlookHost.InsideAFolderTheStorePaneCreatesAFolderAndSearches));
        }

        [Fact]
        public void LinkTypeChosenForTheMailStaysWhenMoreLinksAreInserted()
        {
            Run(nameof(OutlookHost.LinkTypeChosenForTheMailStaysWhenMoreLinksAreInserted));
        }

        [Fact]
        public void ALinkToAFolderIsInsertedIntoTheMail()
        {
            Run(nameof(OutlookHost.ALinkToAFolderIsInsertedIntoTheMail));
        }

        [Fact]
        public void TaskSyncAddsTheDataroomsTaskBesideATaskOfAnotherServerWithTheSameId()
        {
            Run(nameof(OutlookHost.TaskSyncAddsTheDataroomsTaskBesideATaskOfAnotherServerWithTheSameId));
        }

        [Fact]
        public void MailDraggedOntoTheStorePaneIsStoredInTheDataroom()
        {
            Run(nameof(OutlookHost.MailDraggedOntoTheStorePaneIsStoredInTheDataroom));
        }

        [Fact]
        public void APermissionRequestMailShownInTheInboxGetsItsGrantButton()
        {
            Run(nameof(OutlookHost.APermissionRequestMailShownInTheInboxGetsItsGrantButton));
        }

        private static void Run(string job)
        {
            // The server's address comes from server.url in the DATAROOM_SERVER_DIR folder, or
            // from a dataroomserver folder under temp when that variable is unset; Trim drops a
            // trailing newline.
            var serverUrl = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("DATAROOM_SERVER_DIR")
                ?? Path.Combine(Path.GetTempPath(), "dataroomserver"), "server.url")).Trim();
            // The new domain copies this domain's setup information, so it loads assemblies from
            // the same base folder while its add-in and container start empty.
            var domain = AppDomain.CreateDomain("outlook-" + job, null, AppDomain.CurrentDomain.SetupInformation);
            // OutlookHost is a MarshalByRefObject, so this gives a proxy whose calls run inside
            // the job's domain.
            var host = (OutlookHost)domain.CreateInstanceAndUnwrap(typeof(OutlookHost).Assembly.FullName, typeof(OutlookHost).FullName);
            // The job gets a thread of its own as Outlook's UI thread, so a job that hangs fails the test instead of holding the run.
            string failure = null;
            // The lambda writes failure and the test reads it after Join; a null failure means the
            // job passed.
            var thread = new Thread(() => failure = host.Run(job, serverUrl)) { IsBackground = true };
            thread.Start();
            // Join returns false when the job is still running after 3 minutes; the thread is a
            // background thread, so a hung job does not keep the process alive.
            Assert.True(thread.Join(TimeSpan.FromMinutes(3)), job + " did not finish within 3 minutes");
            // The job's failure text becomes the assertion message.
            Assert.True(failure == null, failure);
        }
    }

    /// <summary>Plays Outlook and the add-in runtime inside the job's AppDomain; returns the job's failure, or null.</summary>
    public class OutlookHost : MarshalByRefObject, IServiceProvider
    {
        /// <summary>
        /// This is the start of the marker the add-in writes into a mail's HTML for each inserted
        /// link; the tests add the item's ID and ")_" to match a full marker, e.g. the prefix, then
        /// 42, then ")_" for item 42.
        /// </summary>
        private const string LinkPlaceholder = "_Evdavex_link_please_do_not_edit_(";
        private Application outlook;
        private Explorer explorer;
        private Microsoft.Office.Tools.Outlook.Factory factory;
        private ThisAddIn addIn;
        private RibbonXAddin ribbon;
        private ISettingsService settings;
        private IServer server;
        private string serverUrl;
        /// <summary>
        /// The folder name the timer types into the add-in's folder-name dialog; a job must set it
        /// before it triggers that dialog.
        /// </summary>
        private string newFolder;
        /// <summary>
        /// The title and text of each message box the timer closed, added to a job's failure text.
        /// </summary>
        private readonly System.Collections.Generic.List<string> messages = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Hands the add-in the Outlook Application when it asks for a type that Application is an
        /// instance of, and null for any other type.
        /// </summary>
        public object GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(outlook) ? outlook : null;
        }

        /// <summary>
        /// XDG_DATA_HOME and temp are saved before Start changes them and are restored in finally,
        /// whether the job passes or fails.
        /// </summary>
        public string Run(string job, string url)
        {
            System.Net.ServicePointManager.DefaultConnectionLimit = 50; // as the host stand-in: Mono's WCF client can keep connections busy
            ThreadPool.SetMinThreads(32, 32); // blocking service calls of earlier jobs' AppDomains share Mono's thread pool
            var dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            var temp = Environment.GetEnvironmentVariable("temp");
            try
            {
                Start(url);
                // A job is a public parameterless method found by exact name; an unknown name
                // makes GetMethod return null, and the call then throws into the general catch.
                GetType().GetMethod(job).Invoke(this, null);
                return null;
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps a job's exception in TargetInvocationException; the inner
                // exception is reported, together with the text of the closed message boxes.
                return e.InnerException + Environment.NewLine + "Messages shown: " + string.Join(" | ", messages);
            }
            catch (Exception e)
            {
                // Failures in Start or in finding the job land here, without the message list.
                return e.ToString();
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
                Environment.SetEnvironmentVariable("temp", temp);
            }
        }

        /// <summary>
        /// Order matters here: the environment variables and the synchronization context are set
        /// before the add-in is created. The add-in is then driven through IEntryPoint in the order
        /// Initialize, InitializeDataBindings, ribbon request and FinishInitialization. Settings
        /// and the server come last because they are reached through the add-in's service locator.
        /// </summary>
        private void Start(string url)
        {
            serverUrl = url;
            // Settings of their own (SqliteSettingsProvider keeps them under XDG_DATA_HOME); Outlook's temp folder (named as
            // Windows names it, without a trailing separator).
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "evdavex-outlook-" + Guid.NewGuid().ToString("N")));
            // TrimEnd turns, for example, "/tmp/" into "/tmp".
            Environment.SetEnvironmentVariable("temp", Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar));
            // Office runs the add-in on its UI thread, which has a Windows Forms synchronization context.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            // The user answers the add-in's dialogs and closes its message boxes.
            var user = new System.Windows.Forms.Timer { Interval = 100 };
            // A Windows Forms timer fires through this thread's message loop every 100 ms, so it
            // only acts while the job pumps messages, as in WaitFor or in a modal dialog's own
            // loop.
            user.Tick += (sender, e) =>
            {
                // Asked where to store the mail's attachments: the first folder offered, with links put in the mail.
                foreach (var dialog in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "AttachmentAddForm" && form.Visible).ToList())
                {
                    ((RadioButton)Find(dialog, "radioStoreInDR")).Checked = true;
                    ((ComboBox)Find(dialog, "storeLocationComboBox")).SelectedIndex = 0;
                    ((CheckBox)Find(dialog, "autoInsertLinkAfterStore")).Checked = true;
                    ((Button)Find(dialog, "btnOk")).PerformClick();
                }
                // Asked for a new folder's name: the one the job chose.
                foreach (var dialog in System.Windows.Forms.Application.OpenForms.OfType<FolderNameDialog>().Where(form => form.Visible).ToList())
                {
                    // If the job has not set newFolder, this types null into the dialog.
                    Find(dialog, "txtName").Text = newFolder;
                    ((Button)Find(dialog, "btnOk")).PerformClick();
                }
                // Message boxes are matched by class name and closed whether visible or not; their
                // text is read from a non-public field, and ?. leaves it empty when that field
                // does not exist.
                foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box));
                    box.Close();
                }
            };
            user.Start();

            outlook = new Application();
            // The explorer on the Inbox is the window that the jobs pass as ribbon context and in
            // which the store pane is expected to appear.
            explorer = outlook.Explorers.Add(outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox));
            factory = new Microsoft.Office.Tools.Outlook.Factory();
            // The add-in gets this host as its service provider, so its lookup of the Application
            // lands in GetService.
            addIn = new ThisAddIn(factory, this);
            IEntryPoint entryPoint = addIn;
            entryPoint.Initialize();
            entryPoint.InitializeDataBindings();
            // The ribbon is requested by the IRibbonExtensibility interface GUID before
            // FinishInitialization; the cast throws if the add-in answers with another type.
            ribbon = (RibbonXAddin)addIn.RequestService(typeof(IRibbonExtensibility).GUID);
            entryPoint.FinishInitialization();

            settings = addIn.ServiceLocatorX.GetInstance<ISettingsService>();
            // alice's account is saved for the URL before the server is fetched through the
            // add-in's locator on the next line.
            settings.SaveServerConfig(new ServerConfig(url, false, "alice@example.com", SecurityUtil.GetSecureString("alice-secret"), true));
            server = ServerHelper.GetServer(url, addIn.ServiceLocatorX);
            // Mono opens a client's channel factories and checks the server's certificate without a lock: the first call goes alone.
            server.GetDatarooms();
        }

        /// <summary>
        /// Checks that the add-in wrapped the explorer and that every on* and get* callback named
        /// in the Explorer and Compose ribbon XML is a public method of RibbonXAddin. It then
        /// checks that the ribbon button shows the store pane in that explorer.
        /// </summary>
        public void StartShowsTheRibbonsAndTheStorePane()
        {
            Assert.True(addIn.WrappedExplorers.ContainsKey(explorer));
            foreach (var ribbonId in new[] { "Microsoft.Outlook.Explorer", "Microsoft.Outlook.Mail.Compose" })
            {
                var xml = XDocument.Parse(ribbon.GetCustomUI(ribbonId));
                // Casting a missing attribute to string gives null, so elements without an id do
                // not throw.
                Assert.Contains("grpEvdavex", xml.Descendants().Select(e => (string)e.Attribute("id")));
                var callbacks = xml.Descendants().SelectMany(e => e.Attributes())
                    .Where(a => a.Name.LocalName.StartsWith("on") || a.Name.LocalName.StartsWith("get")).Select(a => a.Value);
                // GetMethod finds public methods only, so a callback named in the XML but missing
                // or non-public in the class fails here.
                Assert.All(callbacks, name => Assert.NotNull(typeof(RibbonXAddin).GetMethod(name)));
            }

            ribbon.ShowEvdavexOutlookStore(new RibbonControl { Id = "showEvdavexOulookStore", Context = explorer });
            // Single also fails if showing the pane created a second store pane.
            var storePane = factory.CustomTaskPaneCollections.SelectMany(panes => panes).Single(pane => pane.Control is DataroomStorePane);
            Assert.True(storePane.Visible);
            Assert.Same(explorer, storePane.Window);
        }

        /// <summary>
        /// With StripOnAdd and AutoUploadEnabled on, adding a file to an open mail should upload it
        /// to the last used folder, take it out of the mail and put a link marker in the body.
        /// </summary>
        public void AddedAttachmentIsStoredInTheDataroomAndLinked()
        {
            settings.StripOnAdd = true;
            settings.AutoUploadEnabled = true;
            var contracts = Folder("Contracts");
            UseLastLocation(contracts);

            MailItem mail = outlook.CreateItem(OlItemType.olMailItem);
            mail.HTMLBody = "<html><body><p>The quote is attached.</p></body></html>";
            mail.Display();
            var name = "Quote-" + Guid.NewGuid().ToString("N") + ".txt";

            // Add is expected to return null, and the count check below confirms the file did not
            // stay in the mail.
            Assert.Null(mail.Attachments.Add(TempFile(name)));
            // Storing and linking happen through the message loop, so the test waits for the
            // marker before checking anything else.
            WaitFor(() => mail.HTMLBody.Contains(LinkPlaceholder));
            Assert.Equal(0, mail.Attachments.Count);
            // The GUID in the file name means the lookup finds this run's upload and not an
            // earlier one.
            var stored = server.GetItemByName(contracts.ID, name);
            Assert.Equal(RequestResultCode.Success, stored.Result);
            // The marker must carry the stored item's server ID.
            Assert.Contains(LinkPlaceholder + stored.Data.ID + ")_", mail.HTMLBody);
        }

        /// <summary>
        /// With StripOnAdd off the attachment stays in the mail until Send; StripOnSend then stores
        /// it, and the sent copy must carry a server link instead.
        /// </summary>
        public void SendingStoresTheAttachmentsAndSendsLinksInstead()
        {
            settings.StripOnAdd = false;
            settings.StripOnSend = true;
            var contracts = Folder("Contracts");
            UseLastLocation(contracts);
            MailItem mail = outlook.CreateItem(OlItemType.olMailItem);
            mail.Subject = "Minutes";
            mail.HTMLBody = "<html><body><p>The minutes are attached.</p></body></html>";
            mail.Recipients.Add("bob@example.com");
            mail.Recipients.ResolveAll();
            mail.Display();
            var name = "Minutes-" + Guid.NewGuid().ToString("N") + ".txt";
            mail.Attachments.Add(TempFile(name));

            mail.Send();
            var sentItems = outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderSentMail).Items;
            // Each job has its own Outlook in its own domain, so exactly one sent item can only be
            // this mail.
            WaitFor(() => sentItems.Count == 1);
            var sent = sentItems.Cast<MailItem>().Single();
            Assert.Equal("bob@example.com", sent.Recipients[1].Address);
            Assert.Equal(0, sent.Attachments.Count);
            // A sent link starts with the server's address followed by "link/".
            Assert.Contains(serverUrl + "link/", sent.HTMLBody);
            Assert.Equal(RequestResultCode.Success, server.GetItemByName(contracts.ID, name).Result);
        }

        /// <summary>
        /// Two recipients and one inserted link: sending should split the mail into one copy per
        /// recipient, each with a link of its own in place of the marker.
        /// </summary>
        public void SendingGivesEveryRecipientAnOwnCopyWithItsLink()
        {
            var contracts = Folder("Contracts");
            var offer = (TreeItem)server.GetItemByName(contracts.ID, "Offer.txt").Data;
            MailItem mail = outlook.CreateItem(OlItemType.olMailItem);
            mail.Subject = "Offer";
            mail.HTMLBody = "<html><body><p>Here is the offer.</p></body></html>";
            mail.Recipients.Add("bob@example.com");
            // carol is a CC recipient, so the split must cover CC recipients as well as To.
            mail.Recipients.Add("carol@example.com").Type = (int)OlMailRecipientType.olCC;
            mail.Recipients.ResolveAll();
            mail.Display();

            // LinksInserted reports success in e.Data; null means no answer yet, which WaitFor
            // waits out.
            var wrappedInspector = addIn.GetWrappedInspector(mail.GetInspector);
            bool? inserted = null;
            wrappedInspector.LinksInserted += (sender, e) => inserted = e.Data;
            wrappedInspector.InsertLink(new[] { new ItemTag(server, server.GetDataroom(contracts.DataroomID).Data, offer, null) }, false);
            WaitFor(() => inserted != null);
            Assert.True(inserted);

            mail.Send();
            var sentItems = outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderSentMail).Items;
            WaitFor(() => sentItems.Count == 2);
            // ToDictionary keyed by each copy's first recipient throws if two copies went to the
            // same address, so it also checks that the copies are distinct.
            var copies = sentItems.Cast<MailItem>().ToDictionary(copy => copy.Recipients[1].Address);
            Assert.Equal(new[] { "bob@example.com", "carol@example.com" }, copies.Keys.OrderBy(address => address));
            Assert.All(copies.Values, copy => Assert.Equal(1, copy.Recipients.Count));
            Assert.All(copies.Values, copy => Assert.DoesNotContain(LinkPlaceholder, copy.HTMLBody));
            Assert.All(copies.Values, copy => Assert.Contains(serverUrl + "link/", copy.HTMLBody));
            // Different link strings show that each recipient got a link of its own.
            Assert.NotEqual(Link(copies["bob@example.com"]), Link(copies["carol@example.com"]));
        }

        /// <summary>
        /// Drives the store pane's browse control through its non-public handlers, found by
        /// reflection: it navigates into Contracts, searches for "Offer", then creates a subfolder
        /// whose name the timer types into the dialog.
        /// </summary>
        public void InsideAFolderTheStorePaneCreatesAFolderAndSearches()
        {
            ribbon.ShowEvdavexOutlookStore(new RibbonControl { Id = "showEvdavexOulookStore", Context = explorer });
            var storePane = factory.CustomTaskPaneCollections.SelectMany(panes => panes).Single(pane => pane.Control is DataroomStorePane).Control;
            var browse = Find(storePane, "browseControl");
            // The user has browsed into Contracts (what the pane's browser reports when it shows a folder).
            var contracts = Folder("Contracts");
            var entry = new ListViewItem(contracts.Name);
            entry.AddTag(server, server.GetDataroom(contracts.DataroomID).Data, contracts, null);
            // Invoking HandleNavigated with the Contracts entry plays the navigation event the
            // browser raises when it shows a folder.
            browse.GetType().GetMethod("HandleNavigated", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(browse, new object[] { browse, new DataLoadEventArgs<ListViewItem> { Data = entry } });
            // The three buttons must be enabled before the search and the new-folder command are
            // used.
            WaitFor(() => Find(browse, "btnSearch").Enabled && Find(browse, "btnUpload").Enabled && Find(browse, "btnCreateFolder").Enabled);

            Find(browse, "txtSearchTerm").Text = "Offer";
            browse.GetType().GetMethod("BtnStartSearchClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(browse, new object[] { browse, EventArgs.Empty });
            var results = (ListView)Find(browse, "lvBrowser");
            WaitFor(() => results.Items.Cast<ListViewItem>().Any(item => item.Text == "Offer.txt"));

            // newFolder is set before the dialog can appear, because the timer reads it at its
            // next tick; eight GUID characters keep the name unique per run.
            newFolder = "Letters " + Guid.NewGuid().ToString("N").Substring(0, 8);
            browse.GetType().GetMethod("TsmiNewFolderClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(browse, new object[] { browse, EventArgs.Empty });
            // The wait ends only once the server returns a Folder by that name; null or another
            // item type keeps it waiting.
            WaitFor(() => server.GetItemByName(contracts.ID, newFolder).Data is global::SydaRel.EvdavexServices.Folder);
        }

        /// <summary>
        /// After the user's choice of Externals, inserting a second link to an item in another
        /// folder must leave the mail's LinkType unchanged.
        /// </summary>
        public void LinkTypeChosenForTheMailStaysWhenMoreLinksAreInserted()
        {
            var contracts = Folder("Contracts");
            var room = server.GetDataroom(contracts.DataroomID).Data;
            MailItem mail = outlook.CreateItem(OlItemType.olMailItem);
            mail.HTMLBody = "<html><body><p>Offer and budget.</p></body></html>";
            mail.Display();
            var wrappedInspector = addIn.GetWrappedInspector(mail.GetInspector);
            InsertLink(wrappedInspector, new ItemTag(server, room, (TreeItem)server.GetItemByName(contracts.ID, "Offer.txt").Data, null));

            // The user chooses "External" in the link options (what the link type box stores).
            wrappedInspector.MailParameters.UserSetLinkType = SendLinkType.Externals;
            wrappedInspector.MailParameters.LinkType = SendLinkType.Externals;
            InsertLink(wrappedInspector, new ItemTag(server, room, (TreeItem)server.GetItemByName(Folder("Financials").ID, "Budget.csv").Data, null));
            Assert.Equal(SendLinkType.Externals, wrappedInspector.MailParameters.LinkType);
        }

        /// <summary>
        /// The tagged item is a folder, not a file, and the marker must carry that folder's own ID.
        /// </summary>
        public void ALinkToAFolderIsInsertedIntoTheMail()
        {
            var contracts = Folder("Contracts");
            MailItem mail = outlook.CreateItem(OlItemType.olMailItem);
            mail.HTMLBody = "<html><body><p>All contracts.</p></body></html>";
            mail.Display();
            InsertLink(addIn.GetWrappedInspector(mail.GetInspector), new ItemTag(server, server.GetDataroom(contracts.DataroomID).Data, contracts, null));
            Assert.Contains(LinkPlaceholder + contracts.ID + ")_", mail.HTMLBody);
        }

        /// <summary>Options, collaboration: tasks are synchronized; a task that another server gave the same ID stays as it is.</summary>
        public void TaskSyncAddsTheDataroomsTaskBesideATaskOfAnotherServerWithTheSameId()
        {
            // Syncing every dataroom's tasks, not only visited ones, lets the new task be picked
            // up without a visit.
            settings.CollabGetTasks = true;
            settings.CollabSyncOnlyVisitedDataroom = false;
            var task = server.CreateTask(Folder("Contracts").ID, "Review the offer", "Read it", DateTime.Now.AddDays(7), new[] { "alice@example.com" }).Data;
            TaskItem other = outlook.CreateItem(OlItemType.olTaskItem);
            other.Subject = "Call the bank";
            // The other task claims the same ID and dataroom ID as the new task, and only its
            // server value sets it apart.
            ItemHelper.SetProperty(other, "EvdavexID", task.ID.ToString());
            ItemHelper.SetProperty(other, "EvdavexDataroomID", task.DataroomID.ToString());
            ItemHelper.SetProperty(other, "EvdavexServer", "dataroom.example/");
            other.Save();

            // The sync is started with the add-in's task and calendar folders and then run once.
            CollabSync.Start(addIn.ApplicationInfo, outlook, addIn.Tasks, addIn.Calendar);
            CollabSync.SyncCollab();
            WaitFor(() => addIn.Tasks.Items.Cast<TaskItem>().Any(item => item.Subject == "Review the offer"));
            // The other server's task keeps its subject, so the sync must add a new item rather
            // than overwrite the one with the matching ID.
            Assert.Equal("Call the bank", other.Subject);
        }

        /// <summary>
        /// Subscribes before inserting, so a result raised during the call itself is not missed.
        /// </summary>
        private static void InsertLink(WrappedInspector wrappedInspector, ItemTag tag)
        {
            bool? inserted = null;
            wrappedInspector.LinksInserted += (sender, e) => inserted = e.Data;
            wrappedInspector.InsertLink(new[] { tag }, false);
            WaitFor(() => inserted != null);
            Assert.True(inserted);
        }

        /// <summary>
        /// Saves a mail to Drafts, selects it, opens Contracts in the store pane and plays a drag
        /// onto the browser through Control's protected OnDragEnter and OnDragDrop. The mail should
        /// arrive on the server as its subject plus ".msg", e.g. "Minutes 1a2b3c4d.msg".
        /// </summary>
        public void MailDraggedOntoTheStorePaneIsStoredInTheDataroom()
        {
            MailItem mail = outlook.CreateItem(OlItemType.olMailItem);
            mail.Subject = "Minutes " + Guid.NewGuid().ToString("N").Substring(0, 8);
            mail.HTMLBody = "<html><body><p>The board met.</p></body></html>";
            mail.Save();
            explorer.CurrentFolder = outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderDrafts);
            explorer.AddToSelection(mail);
            ribbon.ShowEvdavexOutlookStore(new RibbonControl { Id = "showEvdavexOulookStore", Context = explorer });
            var storePane = (DataroomStorePane)factory.CustomTaskPaneCollections.SelectMany(panes => panes).Single(pane => pane.Control is DataroomStorePane).Control;

            // The user opens Contracts in the store pane and drags the selected mail onto it.
            var contracts = Folder("Contracts");
            var item = new ListViewItem(contracts.Name);
            item.AddTag(server, server.GetDataroom(contracts.DataroomID).Data, contracts, null);
            var browser = storePane.browseControl.dataroomBrowser;
            browser.LoadFolder(item);
            WaitFor(() => Find(storePane, "btnUpload").Enabled);
            // The drag data comes from the explorer's selection, so the AddToSelection above
            // decides what is dropped; Copy is the allowed effect and None the starting effect.
            var drag = new DragEventArgs(explorer.GetDragData(), 1, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            typeof(Control).GetMethod("OnDragEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(browser, new object[] { drag });
            // The drop is only played after the browser has accepted the data by setting Copy.
            Assert.Equal(DragDropEffects.Copy, drag.Effect);
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(browser, new object[] { drag });

            WaitFor(() => server.GetItemByName(contracts.ID, mail.Subject + ".msg").Data != null);
        }

        /// <summary>
        /// Delivers a mail marked as a permission request and selects it in the Inbox. The body
        /// must then contain a URI of the form evdavex:permissionrequest&amp;server&amp;folder
        /// ID&amp;.
        /// </summary>
        public void APermissionRequestMailShownInTheInboxGetsItsGrantButton()
        {
            // A permission request as the helper program sends it: no attachment, the request in the mail's properties.
            var contracts = Folder("Contracts");
            MailItem mail = outlook.CreateItem(OlItemType.olMailItem);
            mail.Subject = "Permission request";
            mail.HTMLBody = "<html><body><div id=\"PermissionRequestButton\"></div></body></html>";
            mail.PropertyAccessor.SetProperty(MailProperties.EvdavexServer, server.URLWithoutProtocol);
            mail.PropertyAccessor.SetProperty(MailProperties.EvdavexID, contracts.ID.ToString());
            mail.PropertyAccessor.SetProperty(MailProperties.EvdavexPermissionRequest, true);
            outlook.Session.Deliver(mail, "bob@example.com");

            explorer.CurrentFolder = outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            explorer.AddToSelection(mail);
            // There is no wait here, so the body must already be rewritten when selecting returns.
            Assert.Contains("evdavex:permissionrequest&" + server.URLWithoutProtocol + "&" + contracts.ID + "&", mail.HTMLBody);
        }

        private static string Link(MailItem mail)
        {
            var start = mail.HTMLBody.IndexOf("link/", StringComparison.Ordinal);
            return mail.HTMLBody.Substring(start, mail.HTMLBody.IndexOf('"', start) - start);
        }

        /// <summary>The folder the add-in offers to store in (the last one used).</summary>
        private void UseLastLocation(TreeItem folder)
        {
            // The folder is converted through the server and added as a recent Folder entry of the
            // Outlook component.
            settings.AddRecent(new Recent(ServerWrappedObjectConverter.TreeItemConvert(folder.ID, server), OneClientComponentType.Outlook, RecentObjectType.Folder), OneClientComponentType.Outlook);
        }

        private static string TempFile(string name)
        {
            // A new GUID folder for each file keeps the chosen name as it is while avoiding
            // clashes between runs.
            var file = Path.Combine(Path.GetTempPath(), "evdavex-outlook-" + Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "Content of " + name);
            return file;
        }

        private static Control Find(Control parent, string name)
        {
            // Searches all descendants; Single throws when the name is missing or used twice, so a
            // renamed control fails the job at once.
            return parent.Controls.Find(name, true).Single();
        }

        private TreeItem Folder(string name)
        {
            // Datarooms and folders are found by name: "Project Atlas" and its top-level folders
            // must exist on the server, and Single throws otherwise.
            var atlas = server.GetDatarooms().Data.DataSource.Single(dataroom => dataroom.Name == "Project Atlas");
            return server.GetChildItems(atlas.RootFolderID, new[] { ItemType.Folder }).Data.DataSource.Single(item => item.Name == name);
        }

        /// <summary>Pumps the UI thread's messages until the condition holds (the add-in works through them).</summary>
        private static void WaitFor(Func<bool> condition)
        {
            // Each wait has its own 60-second limit; the failed assertion is thrown inside the
            // job, and Run turns it into the failure text.
            var until = DateTime.Now.AddSeconds(60);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "timed out");
                // DoEvents lets the timer and the add-in's posted work run on this thread, and the
                // short sleep keeps the loop from spinning.
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// A minimal ribbon control passed to the ribbon callbacks; the jobs set Id and Context,
        /// and Tag stays null.
        /// </summary>
        private class RibbonControl : IRibbonControl
        {
            public string Id { get; set; }

            public object Context { get; set; }

            public string Tag { get; set; }
        }
    }
}
