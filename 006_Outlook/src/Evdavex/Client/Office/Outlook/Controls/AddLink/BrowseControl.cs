/*
 * Hosts a data room browser inside an Outlook pane, where the user can upload files and dragged
 * Outlook items into the current folder, download or open documents, and insert links to documents
 * into the active mail. Events from the embedded dataroomBrowser are wired when it loads. They
 * keep selectedItems and lastSelectedItem current, and the buttons and context-menu handlers read
 * those two fields. Uploads and downloads started here are recorded in pendingTransfers under
 * syncLock and queued on the shared transfer manager. Their progress and completion callbacks call
 * SetTransferProgress to rebuild one combined status line. When the last upload finishes, links
 * are inserted through the wrapped inspector, uploaded attachments are removed, and the mail may
 * be sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SydaRel.EvdavexServices;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.Accessibility;
using Evdavex.Client.Office.Core.Caching;
using Evdavex.Client.Office.Core.Caching.Messages;
using Evdavex.Client.Office.Core.Commands;
using Evdavex.Client.Office.Core.Converters;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Outlook.Transfers;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Service.FileTransfer.Transfers;
using Evdavex.Client.Office.Core.Services;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Translations;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Core.Forms;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Commands;
using Evdavex.Client.Common.Controls;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.Forms.ReturnValues;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.Service.FileTransfer.Transfers;
using Evdavex.Client.Common.Constants;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.ServerOperations.Services;
using Evdavex.Client.Common.Caching;
using Evdavex.Client.Common.Enums;
using Evdavex.Common;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Outlook.BL;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Client.Tools.Extensions;
using Evdavex.Client.Tools.Helpers;
using Attachment = Microsoft.Office.Interop.Outlook.Attachment;
using Task = System.Threading.Tasks.Task;
using DataObject = System.Windows.Forms.DataObject;

namespace Evdavex.Client.Office.Outlook.Controls.AddLink
{
    /// <summary>
    /// Data room browser pane for uploads, downloads and link insertion.
    /// </summary>
    public partial class BrowseControl : UserControl, ISupportLocalization
    {
        /// <summary>
        /// Queue resolved from the dependency container and shared with the rest of the add-in;
        /// each completion handler here removes its finished transfer from it by ID.
        /// </summary>
        private readonly ITransferManager transferManager;
        /// <summary>
        /// Every upload and download started from this control, keyed by transfer ID. Downloads
        /// leave it on completion, but uploads stay until no upload is pending or in progress and
        /// are then removed as a batch. Whether it is empty decides whether the progress strip
        /// shows. Transfer callbacks reach it from other threads, so each access goes through
        /// syncLock.
        /// </summary>
        private readonly Dictionary<Guid, ITransfer> pendingTransfers;
        /// <summary>
        /// Only lock object in the class; it serialises every read and write of pendingTransfers
        /// between the UI thread and transfer callbacks.
        /// </summary>
        private readonly object syncLock;
        /// <summary>
        /// Drives pnlError and its labels; both error and success messages go through it.
        /// </summary>
        private readonly IStatusPanelOnAddInPaneService statusPanelService;
        /// <summary>
        /// Drives the hidden status strip with its marquee bar and label.
        /// </summary>
        private readonly IProgressPanelOnAddInPaneService progressPanelService;

        /// <summary>
        /// The folder or data room the browser last navigated into, taken from the Navigated event.
        /// Uploads, new folders, search scope, paste text and cache invalidation all read it as
        /// their target; it is null when navigation delivered no item.
        /// </summary>
        private ListViewItem lastSelectedItem;
        private const bool IsAttachmentViewUsed = true;
        /// <summary>
        /// Set only by SwitchToBrowseMode and never reset here; when true, link insertion is hidden
        /// and double-click downloads instead.
        /// </summary>
        private bool isBrowseMode;

        /// <summary>
        /// Time of the last full progress recomputation, used by SetTransferProgress to throttle
        /// updates to at most one per 250 ms.
        /// </summary>
        private DateTime lastChecked;
        private int originalExStyle = -1;
        /// <summary>
        /// Current selection reported by SelectionChanged; null after ReInitBrowser or when the
        /// selection is cleared, which the menu handlers check before acting.
        /// </summary>
        private ListView.SelectedListViewItemCollection selectedItems;
        /// <summary>
        /// Inspector whose mail receives links and loses uploaded attachments; set by
        /// SetWrappedInspector or resolved lazily by activeWrappedInspector.
        /// </summary>
        private WrappedInspector wrappedInspector;

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowseControl"/> class.
        /// </summary>
        public BrowseControl()
        {
            // Must run first: both panel services below are handed designer-created controls,
            // which would still be null before this call.
            this.InitializeComponent();
            this.syncLock = new object();
            this.pendingTransfers = new Dictionary<Guid, ITransfer>();
            this.transferManager = DependencyContainer.Instance.GetInstance<ITransferManager>();
            // The UIThread delegate lets the service update controls when errors arrive from
            // worker threads or transfer callbacks.
            this.statusPanelService = new StatusPanelOnAddInPaneService(this.CacheEventAggregator, code => this.UIThread(code), this.pnlError, this.lblErrorTitle, this.lblErrorDescription);
            this.progressPanelService = new ProgressPanelOnAddInPaneService(code => this.UIThread(code), this.IsDisposed, this.statusstripProgress, this.tspbProgress, this.lblStatus);
            // Runs after the services exist so that localization sees every designer control
            // already created.
            this.LocalizeAndSetAccessible();
        }

        /// <summary>
        /// Called when [recent added].
        /// </summary>
        public event Action<IRecent, OneClientComponentType> RecentAdded;

        /// <summary>
        /// Backing field for ApplicationInfo; the setter also copies the value into the browser.
        /// </summary>
        private IApplicationInfo applicationInfo;
        /// <summary>
        /// Gets or sets the application info.
        /// </summary>
        /// <value>The application info.</value>
        public IApplicationInfo ApplicationInfo
        {
            get { return this.applicationInfo; }
            set
            {
                this.applicationInfo = value;
                // Keeps the browser's application info in step with this control's, so callers
                // need to set it only once here.
                this.dataroomBrowser.ApplicationInfo = value;
            }
        }

        private ICacheEventAggregator cacheEventAggregator;
        private ICacheEventAggregator CacheEventAggregator
        {
            get
            {
                // Resolved from the container on first access and cached in the field afterwards.
                return this.cacheEventAggregator ??
                    (this.cacheEventAggregator = DependencyContainer.Instance.GetInstance<ICacheEventAggregator>());
            }
        }

        /// <summary>
        /// Backing field for BrowserInitiated; ReInitBrowser sets it to true at its end.
        /// </summary>
        private bool browserInitiated;
        /// <summary>
        /// Gets or sets a value indicating whether the browser has been initialised.
        /// </summary>
        /// <value><c>true</c> if [browser initiated]; otherwise, <c>false</c>.</value>
        public bool BrowserInitiated
        {
            get { return browserInitiated; }
            set { browserInitiated = value; }
        }

        /// <summary>
        /// Gets the create params.
        /// </summary>
        /// <value>The create params.</value>
        protected override CreateParams CreateParams
        {
            get
            {
                // Stores the base extended style only on the first call; later calls leave the
                // recorded value untouched.
                if (originalExStyle == -1)
                {
                    originalExStyle = base.CreateParams.ExStyle;
                }

                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint this control and its children
                // double-buffered, which reduces flicker when the stacked panels are shown and
                // hidden.
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        private WrappedInspector activeWrappedInspector
        {
            get
            {
                // Without an injected inspector, falls back to Outlook's currently active
                // inspector. The result is cached, so later changes of the active inspector are
                // not seen until SetWrappedInspector replaces it.
                if (this.wrappedInspector == null)
                {
                    this.wrappedInspector = Globals.AddIn.GetWrappedInspector(Globals.AddIn.Application.ActiveInspector());
                }

                return this.wrappedInspector;
            }
        }

        /// <summary>
        /// Reports a failed request in two ways. A ServerException goes only to the status panel.
        /// Any other exception also raises a modal error dialog with its message. With a null
        /// exception the dialog shows an empty message and the panel receives the null.
        /// </summary>
        private void HandleRequestError(IServerException exception)
        {
            var message = string.Empty;
            var isServerException = false;

            // The parameter is typed as the interface, so the concrete ServerException is tested
            // with as to tell server faults from other failures.
            var serverException = exception as ServerException;

            if (serverException != null)
            {
                message = serverException.Message;
                isServerException = true;
            }
            else if (exception != null)
            {
                message = exception.Message;
            }

            if (!isServerException)
            {
                // Marshalled to the UI thread because this method is reached from transfer
                // callbacks and thread-pool continuations.
                this.UIThread(() => UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), message, null, false));
            }

            // The panel gets every error, whatever its kind, so a dialog is never the only trace.
            this.statusPanelService.ShowError(exception);
        }

        private void HideError()
        {
            this.statusPanelService.HideError();
        }

        /// <summary>
        /// Shows a success in two places: a non-blocking notification dialog on the UI thread and a
        /// message in the status panel, with onBrowsePane passed through unchanged.
        /// </summary>
        private void OnSuccess(string title, string body, bool onBrowsePane)
        {
            this.UIThread(() => UserInteractionHelper.Instance.NotifyInformation(
                new WindowWrapper(this),
                body,
                title,
                false));

            this.statusPanelService.ShowSuccess(title, body, onBrowsePane);
        }

        /// <summary>
        /// Adds the transfer.
        /// </summary>
        /// <param name="transfer">The transfer.</param>
        public void AddTransfer(ITransfer transfer)
        {
            // Handlers are attached before the transfer is queued, so events raised as soon as the
            // manager starts it are not missed; externally created transfers get the upload
            // completion path.
            transfer.ProgressHandler += this.OnTransferProgress;
            transfer.TransferComplete += this.UploadOnTransferComplete;

            lock (this.syncLock)
            {
                // Dictionary.Add throws if a transfer with the same ID is already tracked, so each
                // transfer may be added once.
                this.pendingTransfers.Add(transfer.ID, transfer);
            }

            this.transferManager.AddToQueue(transfer);
            // Refreshes the status strip straight away so the new transfer appears before its
            // first progress event.
            this.SetTransferProgress();
        }

        /// <summary>
        /// Determines whether any transfer is still tracked by this control.
        /// </summary>
        /// <returns>true if there is a tracked transfer, false otherwise</returns>
        public bool HasOutstandingTransfers()
        {
            lock (this.syncLock)
            {
                // Read under the lock because completion handlers remove entries on other threads.
                return this.pendingTransfers.Any();
            }
        }

        /// <summary>
        /// Called when element is requested to reinitialize itself 
        /// </summary>
        /// <param name="recent">The recent.</param>
        public void ReInitBrowser(IRecent recent)
        {
            // Clears both selection fields so menu handlers cannot act on items from the previous
            // location.
            this.selectedItems = null;
            this.lastSelectedItem = null;

            this.btnInsertLink.SetEnabled(false);

            this.ActivateActionButtons(false);

            this.pnlSearch.SetVisible(false);
            this.pnlError.SetVisible(false);

            // The server list decides the empty-state UI: with zero servers, folder selection is
            // disabled and configureServerPanel with its configure button is shown; with one or
            // more it is the reverse.
            IServerConfig[] servers = DesignTime.SettingsService.GetServers().ToArray();
            this.btnSelectFolder.SetEnabled(servers.Any());
            this.configureServerPanel.SetVisible(!servers.Any());

            // Hands the recent location to the browser; the buttons stay disabled until the
            // browser raises Navigated and SelectionChanged.
            this.dataroomBrowser.SetUp(recent);

            // The flag is set only after the browser is set up.
            this.BrowserInitiated = true;
        }

        /// <summary>
        /// Sets the wrapped inspector.
        /// </summary>
        /// <param name="referencedWrappedInspector">The referenced wrapped inspector.</param>
        public void SetWrappedInspector(WrappedInspector referencedWrappedInspector)
        {
            this.wrappedInspector = referencedWrappedInspector;
        }

        /// <summary>
        /// Updates the protect message checkbox.
        /// </summary>
        public void UpdateProtectMessageCheckbox()
        {
            // Asks the ribbon to redraw its buttons so any protect-message state there is queried
            // again.
            Globals.AddIn.AddInRibbon.InvalidateButtons();
        }

        /// <summary>
        /// Sets the transfer progress.
        /// </summary>
        public void SetTransferProgress()
        {
            // With nothing tracked the strip is hidden at once, before the throttle check, so the
            // final completion always clears it.
            if (!this.HasOutstandingTransfers())
            {
                this.HideTransferProgress();
                return;
            }

            // Throttle: a call within 250 ms of the last computed update returns without change.
            // For example, progress events at 0, 100 and 300 ms update the strip only at 0 and 300
            // ms.
            TimeSpan difference = DateTime.Now - this.lastChecked;
            if (difference.TotalMilliseconds < 250)
            {
                return;
            }

            this.lastChecked = DateTime.Now;

            long pos = 0;
            long total = 0;

            // Sums sizes and bytes read over every tracked transfer, finished ones included, until
            // they are removed. For example, transfers of 1000 and 3000 bytes with 500 and 1500
            // read give pos 2000, total 4000, hence 50 percent.
            lock (this.syncLock)
            {
                foreach (ITransfer transfer in this.pendingTransfers.Values)
                {
                    total += transfer.Length;
                    pos += transfer.Stream == null ? 0 : transfer.Stream.ReadCount;
                }
            }

            // Stays -1 when no transfer reports a length, the same value other callers pass for
            // work with no measurable progress.
            int percentComplete = -1;
            if (total > 0)
            {
                // Multiplies before dividing so integer division does not truncate to zero; the
                // inner zero guard cannot trigger, because the branch requires total > 0.
                percentComplete = (int)((pos * 100) / (total == 0 ? 1 : total));
            }

            ITransfer[] uploads;
            lock (this.syncLock)
            {
                // Only unfinished transfers count toward the message. Finished ones still in the
                // dictionary add to the percentage but not to the count.
                uploads = this.pendingTransfers.Values.Where(c => c.Status == TransferStatus.InProgress || c.Status == TransferStatus.Pending)
                .ToArray();
            }

            int count = uploads.Length;
            // Every tracked transfer has finished but none has been removed yet, so the strip is
            // hidden rather than showing a zero count.
            if (count == 0)
            {
                this.HideTransferProgress();
                return;
            }

            // A single active transfer gets a message naming it. Uploads read as uploading, or
            // finalizing above 99 percent, and other transfers read as downloading, or opening
            // above 99 percent.
            if (count == 1)
            {
                ITransfer transfer = uploads[0];
                var message = transfer is BoaTransferUpload
                    ? (percentComplete > 99
                        ? DesignTime.TranslationService.Translate("lbl_ProgressFinalizingUpload")
                        : string.Format(DesignTime.TranslationService.Translate("lbl_ProgressUploading"), count))
                    : (percentComplete > 99
                        ? DesignTime.TranslationService.Translate("lbl_ProgressOpening")
                        : string.Format(DesignTime.TranslationService.Translate("lbl_ProgressDownloading"), count)) + " ";
                // Appends the transfer name in quotes followed by an ellipsis to the chosen text.
                this.ShowTransferProgress(message + "\"" + transfer.Name + "\"...", percentComplete);
            }
            else
            {
                // For several transfers the text depends on their mix: all downloads, all uploads,
                // or a generic transferring message, each formatted with the active count.
                var transfers = uploads.Cast<TransferBase>();

                string messageText;
                if (transfers.All(c => c is TransferDownload))
                    messageText = string.Format(DesignTime.TranslationService.Translate("lbl_ProgressDownloading"), count);
                else if (transfers.All(c => c is TransferUpload))
                    messageText = string.Format(DesignTime.TranslationService.Translate("lbl_ProgressUploading"), count);
                else
                    messageText = string.Format(DesignTime.TranslationService.Translate("lbl_ProgressTransferring"), count);
                messageText += " ";
                this.ShowTransferProgress(messageText, percentComplete);
            }

        }

        private void ShowTransferProgress(string message, int percentage)
        {
            // Showing progress also brings up the insert-link pane on the UI thread when
            // composing, so the user sees where links will go.
            this.UIThread(this.ShowInsertLinkPaneOnActionPaneRendered);
            this.progressPanelService.ShowProgress(message, percentage);
        }

        private void HideTransferProgress()
        {
            this.progressPanelService.StopProgress();
        }

        /// <summary>
        /// Switches the control into browse mode.
        /// </summary>
        internal void SwitchToBrowseMode()
        {
            // Browse mode is one-way here. It hides link insertion and the send item, makes
            // double-click download, and lets upload completion run without a mail inspector.
            this.isBrowseMode = true;
            this.btnInsertLink.SetVisible(false);
            this.SetVisible(this.tsmiSend, false);
        }

        private void BtnSelectFolderClick(object sender, EventArgs e)
        {
            // Opens the folder picker modally. Only an OK result turns the selected node's tag
            // into a folder Recent and re-initialises the browser at it.
            var selectorForm = new FolderSelectorForm(Globals.AddIn.ApplicationInfo);

            using (selectorForm)
            {
                if (selectorForm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                ItemTag item = selectorForm.SelectedNode.GetTag();
                // The ribbon's recents buttons are invalidated before the browser moves to the new
                // folder.
                Globals.AddIn.AddInRibbon.InvalidateRecentsButtons();
                this.ReInitBrowser(new Recent(item.ItemTagConvert(), Globals.AddIn.ApplicationInfo.Application, RecentObjectType.Folder));
            }
        }

        private void Form1DragDrop(object sender, DragEventArgs e)
        {
            // The drop is classified again, with the same rules as in DragEnter, because the data
            // may differ from what was offered on entry.
            switch (this.GetDragType(e))
            {
                case DragAction.Nothing:
                    return;

                case DragAction.OutlookItem:
                    // An Outlook item that fails to parse or upload is dropped silently, so the
                    // exception does not reach the drag-and-drop loop.
                    try
                    {
                        var outlookData = new OutlookDataObject(e.Data);
                        this.UploadOutlookItem(outlookData);
                    }
                    catch
                    {
                    }

                    break;

                case DragAction.FileDrop:
                    this.UploadFile(e.Data);
                    break;
            }
        }

        private void Form1DragEnter(object sender, DragEventArgs e)
        {
            // Uploads are disabled until a folder or data room is navigated into, so the handler
            // returns without setting any drop effect.
            if (!this.btnUpload.Enabled)
            {
                return;
            }

            DragAction dragType = this.GetDragType(e);
            switch (dragType)
            {
                case DragAction.Nothing:
                    e.Effect = DragDropEffects.None;
                    break;

                case DragAction.OutlookItem:
                    e.Effect = DragDropEffects.Copy;
                    break;

                case DragAction.FileDrop:
                    {
                        // A file drop format with a null or empty list is refused; otherwise the
                        // drop is offered as a copy.
                        var files = (string[])e.Data.GetData(DataFormats.FileDrop, true);
                        if (files == null || files.Length == 0)
                        {
                            e.Effect = DragDropEffects.None;
                        }
                        else
                        {
                            e.Effect = DragDropEffects.Copy;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Runs when items are dragged out of the browser into the mail editor. It is skipped in
        /// browse mode and for empty selections, and links are inserted only if the drop actually
        /// changed the mail body.
        /// </summary>
        private void HandleDragItems(object sender, DataLoadEventArgs<ListView.SelectedListViewItemCollection> e)
        {
            if (this.isBrowseMode)
            {
                return;
            }

            if (e.Data == null || e.Data.Count == 0)
            {
                return;
            }

            var itemTable = new Dictionary<string, int>();

            // Only documents, brainmarks and doc collections count; a drag made solely of folders
            // or data rooms ends below with no effect.
            foreach (ListViewItem item in e.Data)
            {
                ItemTag tag = item.GetTag();
                if (tag.ItemType == ItemType.Document || tag.ItemType == ItemType.Brainmark || tag.ItemType == ItemType.DocCollection)
                {
                    itemTable.Add(tag.Name, tag.ObjectID);
                }
            }

            if (itemTable.Count == 0)
            {
                return;
            }

            // The dragged payload is only placeholder text, one space for HTML bodies and two for
            // other formats; its effect on the body is what shows whether the drop landed in the
            // editor.
            string emptyString = " ";
            if (this.activeWrappedInspector.InspectorMailItem.BodyFormat != Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML)
            {
                emptyString = "  ";
            }

            var dataObject = new DataObject();
            dataObject.SetText(emptyString, TextDataFormat.Text);

            // The body is captured before DoDragDrop, which blocks until the drag ends. An
            // unchanged body after a Copy result means the drop did not reach the mail, and no
            // link is inserted.
            string oldBody = ItemHelper.GetBody(this.activeWrappedInspector.InspectorMailItem);
            if (this.DoDragDrop(dataObject, DragDropEffects.Copy) != DragDropEffects.Copy)
            {
                return;
            }

            string newBody = ItemHelper.GetBody(this.activeWrappedInspector.InspectorMailItem);
            if (oldBody == newBody)
            {
                return;
            }

            // Subscribed before InsertLink so the completion event is caught; the handler
            // unsubscribes itself after one call.
            this.activeWrappedInspector.LinksInserted += this.InsertLinksOnLinksInserted;

            this.ShowTransferProgress(DesignTime.TranslationService.Translate("lbl_ProgressInsertingLinks"), -1);

            var items = new List<ItemTag>();

            // Collects the tag of each dragged item for the link request.
            foreach (ListViewItem item in e.Data)
            {
                items.Add(item.GetTag());
            }

            this.activeWrappedInspector.InsertLink(items.ToArray(), true);
        }

        private void HandleError(object sender, DataLoadEventArgs<EvdavexFault> e)
        {
            // Browser load errors are shown through the same path as request failures.
            this.HandleRequestError(e.Exception);
        }

        /// <summary>
        /// Runs when the embedded browser raises Load, so its events are subscribed only from that
        /// point on.
        /// </summary>
        private void UserControlLoad(object sender, EventArgs e)
        {
            this.dataroomBrowser.RecentAdded += this.OnRecentAdded;
            this.dataroomBrowser.SelectionChanged += this.HandleSelectionChanged;
            this.dataroomBrowser.Navigated += this.HandleNavigated;
            this.dataroomBrowser.SelectionDoubleClick += this.HandleSelectionDoubleClick;
            this.dataroomBrowser.DragItems += this.HandleDragItems;
            this.dataroomBrowser.Error += this.HandleError;
            this.dataroomBrowser.ClipboardPaste += this.DataroomBrowserClipboardPaste;
        }

        private void OnRecentAdded(IRecent recent, OneClientComponentType type)
        {
            // Forwards the browser's recent-added notification to this control's own subscribers;
            // nothing is raised when there are none.
            if (this.RecentAdded != null)
            {
                this.RecentAdded(recent, type);
            }
        }

        private void HandleNavigated(object sender, DataLoadEventArgs<ListViewItem> e)
        {
            // A true Tag means an error was raised just before this navigation, as a failed delete
            // sets it. The panel stays visible for this one navigation, and resetting the Tag lets
            // the next navigation hide it. For example, a failed delete refresh keeps the error,
            // and the following click clears it.
            if (!(this.pnlError.Tag is bool) || !(bool)this.pnlError.Tag)
            {
                this.pnlError.SetVisible(false);
            }

            this.pnlError.Tag = false;

            // A navigation with no item leaves no upload or folder target, so the action buttons
            // are disabled.
            if (e.Data == null)
            {
                this.lastSelectedItem = null;
                this.ActivateActionButtons(false);
                return;
            }

            // Any real navigation closes the search panel.
            this.pnlSearch.SetVisible(false);
            this.lastSelectedItem = e.Data;
            ItemTag tag = e.Data.GetTag();

            // Upload, new folder and search need a container, so they are enabled only inside a
            // data room or folder; documents and other items disable them.
            if (tag.IsDataroom || tag.ItemType == ItemType.Folder)
            {
                this.ActivateActionButtons(true);
                return;
            }

            this.ActivateActionButtons(false);
        }

        private void HandleSelectionChanged(object sender, DataLoadEventArgs<ListView.SelectedListViewItemCollection> e)
        {
            // A cleared selection disables insert link and hides every selection-dependent menu
            // item and both separators.
            if (e.Data == null)
            {
                this.btnInsertLink.SetEnabled(false);

                this.selectedItems = null;
                this.SetVisible(this.tsmiViewInWebBrowser, false);
                this.SetVisible(this.tsmiRename, false);
                this.SetVisible(this.tsmiOpen, false);
                this.SetVisible(this.tsmiOpenBrainmark, false);
                this.SetVisible(this.tsmiDelete, false);
                this.SetVisible(this.toolStripSplitViewWebOpenSeparator1, false);
                this.SetVisible(this.toolStripSplitNewFolderPasteSeparator2, false);
                this.SetVisible(this.tsmiSend, false);
                this.SetVisible(this.tsmiInsertLink, false);

                return;
            }

            bool activateActionButtons = true;
            this.selectedItems = e.Data;

            // The detailed item menu appears only for exactly one loaded document, brainmark or
            // doc collection that has a tree item. Data rooms, servers, recents and loading
            // placeholders are excluded.
            if (this.selectedItems.Count == 1 &&
                    !this.selectedItems[0].GetTag().IsDataroom &&
                    !this.selectedItems[0].GetTag().IsServer &&
                    !this.selectedItems[0].GetTag().IsRecent &&
                    !this.selectedItems[0].GetTag().IsLoading &&
                    this.selectedItems[0].GetTag().TreeItem != null &&
                    (this.selectedItems[0].GetTag().ItemType == ItemType.Document ||
                        this.selectedItems[0].GetTag().ItemType == ItemType.Brainmark ||
                        this.selectedItems[0].GetTag().ItemType == ItemType.DocCollection))
            {
                this.SetVisible(this.tsmiViewInWebBrowser, true);
                this.SetVisible(this.tsmiRename, true);
                this.SetVisible(this.toolStripSplitViewWebOpenSeparator1, true);
                this.SetVisible(this.tsmiDelete, true);
                this.SetVisible(this.toolStripSplitNewFolderPasteSeparator2, false);
                this.SetVisible(this.tsmiPaste, false);
                // Send is a browse-mode action and Open applies only to plain documents.
                this.SetVisible(this.tsmiSend, this.isBrowseMode);
                this.SetVisible(this.tsmiOpen, this.selectedItems[0].GetTag().ItemType == ItemType.Document);

                // Open Brainmark needs a document that is not overwritten and whose name passes
                // the brainmark check; the second test allows any doc collection that is not
                // overwritten.
                if (this.selectedItems[0].GetTag().TreeItem is Document doc &&
                        doc.VersionStatus != VersionStatus.Overwritten &&
                        EvdavexMethods.IsBrainmarkable(doc.Name))
                {
                    this.SetVisible(this.tsmiOpenBrainmark, true);
                }

                if (this.selectedItems[0].GetTag().TreeItem is DocCollection coll &&
                        coll.VersionStatus != VersionStatus.Overwritten)
                {
                    this.SetVisible(this.tsmiOpenBrainmark, true);
                }
            }
            else
            {
                this.SetVisible(this.toolStripSplitViewWebOpenSeparator1, false);
                this.SetVisible(this.toolStripSplitNewFolderPasteSeparator2, false);
                this.SetVisible(this.tsmiViewInWebBrowser, false);
                this.SetVisible(this.tsmiRename, false);
                this.SetVisible(this.tsmiOpen, false);
                this.SetVisible(this.tsmiOpenBrainmark, false);
                this.SetVisible(this.tsmiDelete, false);
                this.SetVisible(this.tsmiSend, false);
                this.SetVisible(this.tsmiInsertLink, false);
            }

            // This pass covers multi-selection as well. One item that is not a loaded document,
            // brainmark or doc collection disables insert link and hides delete and send. For
            // example, two documents plus a folder hide delete and disable insert link.
            bool allDeletableItem = true;
            bool allSendable = true;
            foreach (ListViewItem item in this.selectedItems)
            {
                ItemTag tag = item.GetTag();
                if (tag != null &&
                    (tag.ItemType == ItemType.Document ||
                     tag.ItemType == ItemType.Brainmark ||
                     tag.ItemType == ItemType.DocCollection) &&
                    !tag.IsServer && !tag.IsRecent && !tag.IsDataroom && !tag.IsLoading)
                {
                    continue;
                }

                activateActionButtons = false;
                allDeletableItem = false;
                allSendable = false;
            }

            // These assignments override those above, so a multi-selection of documents still
            // shows Delete while Rename and Open stay hidden.
            this.SetVisible(this.tsmiDelete, allDeletableItem);
            this.SetVisible(this.tsmiSend, allSendable && this.isBrowseMode);
            this.SetVisible(this.tsmiInsertLink, !this.isBrowseMode && activateActionButtons);

            this.btnInsertLink.SetEnabled(activateActionButtons);
        }

        private void HandleSelectionDoubleClick(object sender, DataLoadEventArgs<ListViewItem> e)
        {
            // In browse mode a double-click downloads and opens the item; DownloadItem itself
            // ignores null and non-document items.
            if (this.isBrowseMode)
            {
                this.DownloadItem(e.Data, false);
                return;
            }

            if (e.Data == null)
            {
                return;
            }

            ItemTag tag = e.Data.GetTag();
            // Outside browse mode, a double-click inserts a link only for documents and
            // brainmarks; doc collections and containers are ignored.
            if (tag == null || (tag.ItemType != ItemType.Document && tag.ItemType != ItemType.Brainmark))
            {
                return;
            }

            this.activeWrappedInspector.LinksInserted += this.InsertLinksOnLinksInserted;
            this.ShowTransferProgress(DesignTime.TranslationService.Translate("lbl_ProgressInsertingLinks"), -1);
            this.activeWrappedInspector.InsertLink(new[] { tag }, true);
        }

        private void HandleClipboardPaste()
        {
            // Files on the clipboard are uploaded first, and the clipboard is then checked
            // separately for Outlook item data, so both checks run on each paste.
            if (Clipboard.ContainsFileDropList())
            {
                this.UploadFile(Clipboard.GetDataObject());
            }

            IDataObject data = Clipboard.GetDataObject();
            if (data == null)
            {
                return;
            }

            // FileGroupDescriptorW marks virtual files such as Outlook attachments or mails; a
            // parse or upload failure is ignored, as for drops.
            if (data.GetDataPresent("FileGroupDescriptorW"))
            {
                try
                {
                    var outlookData = new OutlookDataObject(data);
                    this.UploadOutlookItem(outlookData);
                }
                catch
                {
                }
            }
        }

        private void PnlErrorLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The close link only hides the panel; the panel Tag is left unchanged.
            this.pnlError.SetVisible(false);
        }

        private void TsmiNewFolderClick(object sender, EventArgs e)
        {
            // The command gets the current folder as parent, a name-exists check against the
            // browser, and a refresh callback; it does its own prompting and error reporting.
            IOfficeAddInCommand command = new CreateFolderCommand(DesignTime.TranslationService, this, DependencyContainer.Instance.GetInstance<ICacheEventAggregator>(), this.statusPanelService, this.CheckIfCacheHasItemName, this.RefreshPaneAfterFolderCreation, this.lastSelectedItem.GetTag());
            command.Execute();
        }

        private void DataroomBrowserClipboardPaste(object sender, EventArgs e)
        {
            // Pasting via the browser's shortcut and via the context menu share the same handling.
            this.HandleClipboardPaste();
        }

        private void TsmiPasteClick(object sender, EventArgs e)
        {
            this.HandleClipboardPaste();
        }

        private void TsmiDeleteClick(object sender, EventArgs e)
        {
            // Delete works on the whole current selection; with none, nothing happens.
            if (this.selectedItems == null || this.selectedItems.Count < 1)
            {
                return;
            }

            var itemsToDelete = new List<ItemTag>();
            foreach (ListViewItem item in this.selectedItems)
            {
                ItemTag tag = item.GetTag();
                // Only documents, brainmarks and doc collections are deleted; other selected items
                // are skipped without notice.
                if (tag.ItemType == ItemType.Brainmark ||
                    tag.ItemType == ItemType.Document ||
                    tag.ItemType == ItemType.DocCollection)
                {
                    itemsToDelete.Add(tag);
                }
            }

            if (!itemsToDelete.Any())
            {
                return;
            }

            // The single-item prompt names the item, and two or more get the generic multiple-item
            // text; deletion goes ahead only on Yes.
            string deleteMessage = DesignTime.TranslationService.Translate("MsgText_DeleteMultipleConfirm");
            if (itemsToDelete.Count == 1)
            {
                deleteMessage = string.Format(DesignTime.TranslationService.Translate("MsgText_DeleteConfirm"), itemsToDelete[0].Name);
            }

            if (UserInteractionHelper.Instance.AskQuestionYesNo(new WindowWrapper(this), deleteMessage, DesignTime.TranslationService.Translate("MsgTitle_AreYouSure"), UserInteractionResult.Yes, false) != UserInteractionResult.Yes)
            {
                return;
            }

            // Deletes run one after another on a long-running worker and stop at the first
            // failure, which sets the error panel Tag so the refresh's navigation does not hide
            // the error.
            Task.Factory.StartNew(
                () =>
                {
                    foreach (ItemTag item in itemsToDelete)
                    {
                        this.ShowTransferProgress(string.Format(DesignTime.TranslationService.Translate("lbl_ProgressDelete"), item.Name), -1);
                        IServerRequestResult<bool> result = item.Server.DeleteItem(item.ObjectID);

                        if (result.Result != RequestResultCode.Success)
                        {
                            this.pnlError.Tag = true;
                            this.HandleRequestError(result.Error);
                            break;
                        }
                    }

                    // Runs whether or not every delete succeeded: it clears progress, drops the
                    // current folder's tree from the cache, clears the whole cache and reloads the
                    // browser.
                    this.HideTransferProgress();
                    this.CacheEventAggregator.Publish(new RemoveTreeFromCacheMessage(this.lastSelectedItem.GetTag().Server.Hash, this.lastSelectedItem.GetTag().ObjectID));
                    Cache.Instance.Clear();
                    this.dataroomBrowser.RefreshBrowser();
                },
                CancellationToken.None,
                TaskCreationOptions.LongRunning,
                TaskScheduler.Default);
        }

        /// <summary>
        /// Asks for a save location and queues a download whose completion handler opens the file.
        /// Only documents and brainmarks qualify.
        /// </summary>
        private void DownloadItem(ListViewItem listItem, bool asBrainmark)
        {
            if (listItem == null)
            {
                return;
            }

            ItemTag tag = listItem.GetTag();
            if (tag == null || (tag.ItemType != ItemType.Document && tag.ItemType != ItemType.Brainmark))
            {
                return;
            }

            string fileName = tag.Name;
            if (asBrainmark)
            {
                // Brainmark downloads are suggested as the name plus a suffix, so "plan.docx"
                // becomes "plan.docx_brainmark.pdf".
                fileName += "_brainmark.pdf";
            }

            ISaveLocationService saveLocationService = new SaveLocationService(new SaveFileDialogService(), DesignTime.SettingsService);
            string location = saveLocationService.GetSaveLocation(fileName);
            // A cancelled or empty location ends the download before any transfer is created.
            if (string.IsNullOrWhiteSpace(location))
            {
                return;
            }

            // The transfer is named after the chosen file name, not the server name, so progress
            // text shows what the user picked.
            var transfer = new TransferDownload(location, Path.GetFileName(location), tag.Server, tag.ObjectID);
            transfer.DownloadType = asBrainmark ? DownloadType.Brainmark : DownloadType.Original;
            // Brainmark downloads set SaveEnumeratedName, while original downloads overwrite an
            // existing file at the chosen path.
            if (asBrainmark)
            {
                transfer.SaveEnumeratedName = true;
            }
            else
            {
                transfer.OverwriteExistingFile = true;
            }

            // Downloads use their own handlers, so upload batching never waits on them.
            transfer.ProgressHandler += this.DownloadOnTransferProgress;
            transfer.TransferComplete += this.DownloadOnTransferComplete;

            Logger.Write("BrowseControl.DownloadItem(): Created transfer [ " + transfer.ID + " ] Name [ " + StringUtil.SanitizeFilename(transfer.Name) + " ]");

            lock (this.syncLock)
            {
                this.pendingTransfers.Add(transfer.ID, transfer);
            }

            this.transferManager.AddToQueue(transfer);
            this.SetTransferProgress();
        }

        private void DownloadOnTransferProgress(object sender, EventArgs e)
        {
            this.SetTransferProgress();
        }

        private void DownloadOnTransferComplete(object sender, TransferCompleteEventArgs e)
        {
            Logger.Write("DownloadTransferComplete() transfer completed [ " + e.ID + " ]");
            // Removed from the manager and from tracking before the progress refresh, so a last
            // download hides the strip.
            this.transferManager.Remove(e.ID);
            lock (this.syncLock)
            {
                this.pendingTransfers.Remove(e.ID);
            }

            this.SetTransferProgress();

            // A failed download is reported and nothing is opened.
            if (e.Transfer.Status != TransferStatus.Success)
            {
                this.HandleRequestError(e.Exception);
                return;
            }

            // Downloads with an Office extension are recorded as sent items for this server and
            // item ID. Other files are marked read-only instead.
            string extension = Path.GetExtension(e.Filename);
            if (extension != null && FileExtensions.AllOfficeExtensions.Any(c => c.ToLower() == extension))
            {
                Logger.Write(string.Format("DownloadTransferComplete() Found Office Extension [ {0} ] Adding sent item entry [ {1} ]", extension, StringUtil.SanitizeFilename(e.Filename)));
                e.Server.GetItem(e.ItemID, 0);
                DesignTime.SettingsService.AddSentItem(new SentItem(e.Filename, e.ItemID, e.Server.URLWithoutProtocol, 0));
            }
            else
            {
                File.SetAttributes(e.Transfer.LocalFileLocation, FileAttributes.ReadOnly);
            }

            string localFile = e.Transfer.LocalFileLocation;
            // For .exe files the user is asked first. No is the default, and it selects the file
            // in Explorer instead of running it; Yes falls through to Process.Start.
            if (new List<string> { ".exe" }.Any(c => localFile.ToLower().EndsWith(c)) &&
                UserInteractionHelper.Instance.AskQuestionYesNo(
                    new WindowWrapper(Process.GetCurrentProcess()),
                    "YES_NO_QUESTION_Text_YesExecuteTheExecutable_NoOpenOnlyTheFolder",
                    "YES_NO_QUESTION_Title_YesExecuteTheExecutable_NoOpenOnlyTheFolder",
                    UserInteractionResult.No,
                    true) == UserInteractionResult.No)
            {
                ShowInExplorer(localFile);
                return;
            }

            var startInfo = new ProcessStartInfo(localFile);
            // The Edit verb makes the shell open .reg and .bat files in an editor instead of
            // importing or running them.
            if (localFile.ToLower().EndsWith(".reg") || localFile.ToLower().EndsWith(".bat"))
            {
                startInfo.Verb = "Edit";
            }

            Process.Start(startInfo);
        }

        private static Process ShowInExplorer(string path)
        {
            // Explorer's /select switch opens the containing folder with the file highlighted.
            return Process.Start("explorer.exe", string.Format("/select,\"{0}\"", path));
        }

        private void ShowInsertLinkPaneOnActionPaneRendered()
        {
            // Called asynchronously through UIThread, so the control may already be disposed when
            // it runs.
            if (this.IsDisposed)
            {
                return;
            }

            // Only when composing with an injected inspector; the pane is shown only if hidden, so
            // repeated progress updates do not reopen it.
            if (!this.isBrowseMode && this.wrappedInspector != null)
            {
                if (!this.activeWrappedInspector.InsertLinkPane.Visible)
                {
                    this.activeWrappedInspector.ShowInsertLinkPane();
                }
            }
        }

        private bool CheckIfCacheHasItemName(string name)
        {
            // Passed to CreateFolderCommand to detect a name clash with items already listed.
            return this.dataroomBrowser.Contains(name);
        }

        private void RefreshPaneAfterFolderCreation()
        {
            // Callback for CreateFolderCommand to reload the browser once the folder exists.
            this.dataroomBrowser.RefreshBrowser();
        }

        /// <summary>
        /// The refresh button clears the whole cache and resets each server's remembered choice to
        /// cancel proxy credentials. Action buttons are disabled until the reload navigates again.
        /// </summary>
        private void BtnResetConfigurationClick(object sender, EventArgs e)
        {
            Cache.Instance.Clear();
            ServerHelper.ResetUserDecisionRememberCancelOfProxyCredentialsForAllServers(DesignTime.ServiceLocator);
            this.ActivateActionButtons(false);
            this.dataroomBrowser.RefreshBrowser();
        }

        private void TsmiRenameClick(object sender, EventArgs e)
        {
            if (this.selectedItems == null || this.selectedItems.Count < 1)
            {
                return;
            }

            // Only the first selected item is renamed, and only if it is a document or doc
            // collection.
            ItemTag item = this.selectedItems[0].GetTag();
            if (item.ItemType != ItemType.DocCollection && item.ItemType != ItemType.Document)
            {
                return;
            }

            string renamedItem;
            // The dialog is disposed before the server call; a false result means the user
            // cancelled.
            using (IRenameItemDialog dialog = new RenameItemDialog())
            {
                RenameItemDialogReturnValue result = dialog.ShowDialog(this, item.Name, item.ItemType);
                if (!result.Result)
                {
                    return;
                }

                renamedItem = result.Name;
            }

            this.ShowTransferProgress(string.Format(DesignTime.TranslationService.Translate("lbl_ProgressRenaming"), item.Name), -1);

            // The rename call runs on the thread pool, and so does its continuation, so the UI
            // updates inside go through the marshalling helpers.
            Task<IServerRequestResult<bool>> task = Task.Factory.StartNew(
                () => item.Server.RenameItem(item.ObjectID, renamedItem),
                CancellationToken.None,
                TaskCreationOptions.None,
                TaskScheduler.Default);

            task.ContinueWith(
                result =>
                {
                    this.HideTransferProgress();
                    IServerRequestResult<bool> newResult = task.Result;

                    if (newResult.Result != RequestResultCode.Success)
                    {
                        this.HandleRequestError(newResult.Error);
                        return;
                    }

                    // The server reported success but returned false; nothing more happens and no
                    // message is shown.
                    if (!newResult.Data)
                    {
                        return;
                    }

                    // Invalidates the current folder's cached tree, preselects the renamed item so
                    // the refresh highlights it, then reloads and focuses the list.
                    this.CacheEventAggregator.Publish(new RemoveTreeFromCacheMessage(item.Server.Hash, this.lastSelectedItem.GetTag().ObjectID));
                    this.OnSuccess(string.Empty, DesignTime.TranslationService.Translate("MsgText_SuccessfullyRenamedDesc"), true);
                    this.dataroomBrowser.PreSelectItemIDs.Add(item.ObjectID);
                    this.dataroomBrowser.RefreshBrowser();
                    this.dataroomBrowser.TryFocusAndSelectFirstItem();
                },
                CancellationToken.None,
                TaskContinuationOptions.None,
                TaskScheduler.Default);
        }

        private void ShowSearch(object sender, EventArgs e)
        {
            // The search button toggles the panel; showing it re-enables the start button, clears
            // the term and focuses the box.
            this.pnlSearch.Visible = !this.pnlSearch.Visible;
            if (!this.pnlSearch.Visible)
            {
                return;
            }

            this.btnStartSearch.Enabled = true;
            this.tbSearchTerm.Text = string.Empty;
            this.tbSearchTerm.Focus();
        }

        private void TbSearchTermKeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the search box clicks the start button.
            if (e.KeyCode == Keys.Return)
            {
                this.btnStartSearch.PerformClick();
            }
        }

        private void BtnConfigureServerClick(object sender, EventArgs e)
        {
            Globals.AddIn.ShowOptionsDialog(true);
        }

        /// <summary>
        /// Groups the three buttons that need a container target; they are switched together
        /// whenever the browser's location changes.
        /// </summary>
        private void ActivateActionButtons(bool v)
        {
            this.btnCreateFolder.SetEnabled(v);
            this.btnUpload.SetEnabled(v);
            this.btnSearch.SetEnabled(v);
        }

        private void BtnRecentsButtonClick(object sender, EventArgs e)
        {
            // The recents view has no target folder, so the container actions are disabled before
            // it is shown.
            this.ActivateActionButtons(false);
            this.dataroomBrowser.DisplayRecentItems();
        }

        private void BtnStartSearchClick(object sender, EventArgs e)
        {
            var searchTerm = this.tbSearchTerm.Text;
            // Empty or whitespace terms are ignored; otherwise the start button is disabled until
            // results arrive.
            if (string.IsNullOrWhiteSpace(searchTerm))
            {
                return;
            }

            this.btnStartSearch.SetEnabled(false);
            this.ShowTransferProgress(string.Format(DesignTime.TranslationService.Translate("lbl_ProgressSearchingFor"), searchTerm), -1);

            var task = Task.Factory.StartNew(
                () =>
                {
                    // Search is scoped to the data room of the last navigated item, with full-text
                    // matching and current versions only.
                    ItemTag tag = this.lastSelectedItem.GetTag();
                    IServer server = tag.Server;
                    var criterias = new List<SearchCriteria>();

                    var textCriteria = new SearchFulltextCriteria();
                    textCriteria.SearchString = searchTerm;
                    criterias.Add(textCriteria);

                    var locationCriteria = new SearchLocationCriteria();
                    locationCriteria.ObjectID = tag.Dataroom.ID;
                    locationCriteria.ObjectType = SearchLocationType.Dataroom;
                    criterias.Add(locationCriteria);

                    var versionCriteria = new SearchVersionCriteria();
                    versionCriteria.CurrentVersionOnly = true;
                    criterias.Add(versionCriteria);

                    return server.ExecuteAdHocSearch(criterias.ToArray());
                },
                CancellationToken.None,
                TaskCreationOptions.None,
                TaskScheduler.Default);

            // This continuation runs on the synchronization context captured here, so it must be
            // scheduled from the UI thread and may touch controls directly.
            task.ContinueWith(
                result =>
                {
                    this.HideTransferProgress();

                    if (task.Result.Result != RequestResultCode.Success)
                    {
                        UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), DesignTime.TranslationService.Translate("MsgText_SearchResultsProblem"), DesignTime.TranslationService.Translate("MsgTitle_Search"), false);
                        return;
                    }

                    UserInteractionHelper.Instance.NotifyInformation(new WindowWrapper(this), DesignTime.TranslationService.Translate("Msg_ActionPaneControl_Text_Search"), DesignTime.TranslationService.Translate("Msg_ActionPaneControl_Title_Search"), false);

                    SearchResultCollection searchResults = task.Result.Data;
                    this.dataroomBrowser.DisplaySearchResults(searchResults);
                    // Search results are not a folder, so the container actions are disabled while
                    // they are shown.
                    this.ActivateActionButtons(false);
                    this.btnStartSearch.SetEnabled(true);
                },
                CancellationToken.None,
                TaskContinuationOptions.None,
                TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void SetVisible(ToolStripItem item, bool value)
        {
            // Menu visibility is set through UIThread because selection events and workers may
            // call in from other threads.
            this.UIThread(() => { item.Visible = value; });
        }

        private void TsmiUploadFileClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Files picked in the dialog are uploaded without deleting the source or
                    // removing attachments.
                    this.UploadFile(dlg.FileName, false, false);
                }
            }
        }

        /// <summary>
        /// Queues one file for upload into the current folder. A document with the same name in the
        /// current view is refused with a message. Any other existing item with that name is
        /// overwritten by ID instead of creating a new item.
        /// </summary>
        private void UploadFile(string filename, bool deleteSourceAfterUpload, bool outlookAttachmentToBeRemoved)
        {
            ItemTag existingItem = this.dataroomBrowser.GetItemTag(new FileInfo(filename).Name);

            if (existingItem != null && existingItem.ItemType == ItemType.Document)
            {
                UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), "MsgText_ObjectAlreadyExists", null, true);
                return;
            }

            ItemTag tag = this.lastSelectedItem.GetTag();

            try
            {
                // Recording the folder as recent is best-effort; any failure is ignored so it
                // cannot stop the upload.
                DesignTime.SettingsService.AddRecent(
                    new Recent(tag.ItemTagConvert(), Globals.AddIn.ApplicationInfo.Application, RecentObjectType.Folder),
                    Globals.AddIn.ApplicationInfo.Application);

                Globals.AddIn.AddInRibbon.InvalidateRecentsButtons();
            }
            catch
            {
            }

            // The item ID starts at -1, meaning no server item yet; completion treats an ID above
            // -1 as a real item.
            var transfer = new BoaTransferUpload(DesignTime.SettingsService, filename, Path.GetFileName(filename), tag.Server, -1, tag.ObjectID);
            transfer.DeleteSourceAfterUpload = deleteSourceAfterUpload;
            transfer.RemoveAttachmentAfterUpload = outlookAttachmentToBeRemoved;

            // An existing match switches to overwrite mode against its ID. When its tree item is a
            // Document, its CRC is also passed for comparison.
            if (existingItem != null)
            {
                transfer.ItemID = existingItem.TreeItem.ID;
                if (existingItem.TreeItem is Document doc)
                {
                    transfer.CheckCRC = true;
                    transfer.CRC = doc.CRC;
                }

                transfer.Mode = TransferUploadMode.Overwrite;
            }
            else
            {
                transfer.Mode = TransferUploadMode.New;
            }

            transfer.ProgressHandler += this.OnTransferProgress;
            transfer.TransferComplete += this.UploadOnTransferComplete;

            Logger.Write("BrowseControl.UploadFile(): Created transfer [ " + transfer.ID + " ] Name [ " + StringUtil.SanitizeFilename(transfer.Name) + " ]");

            lock (this.syncLock)
            {
                this.pendingTransfers.Add(transfer.ID, transfer);
            }

            this.transferManager.AddToQueue(transfer);
            this.SetTransferProgress();
        }

        private void OnTransferProgress(object sender, EventArgs e)
        {
            // Upload progress events only refresh the combined strip, which throttles itself.
            this.SetTransferProgress();
        }

        /// <summary>
        /// Handles each upload completion, and the batch work runs only once no upload is pending
        /// or in progress. In compose mode, a missing inspector or mail item makes it return before
        /// any cleanup.
        /// </summary>
        private void UploadOnTransferComplete(object sender, TransferCompleteEventArgs e)
        {
            Logger.Write("UploadOnTransferComplete() transfer completed [ " + e.ID + " ]");

            if (!this.isBrowseMode && (this.wrappedInspector == null || this.wrappedInspector.InspectorMailItem == null))
            {
                return;
            }

            // A success with a real item ID fetches its send options and preselects it. The ID is
            // stored on the upload so the batch step can build links from it.
            if (e.ItemID > -1 && e.Transfer.Status == TransferStatus.Success)
            {
                e.Transfer.Server.GetSendOptions(e.ItemID);
                this.dataroomBrowser.PreSelectItemIDs.Add(e.ItemID);

                if (e.Transfer is BoaTransferUpload upload)
                {
                    upload.ItemID = e.ItemID;

                    if (upload.InsertLinkAfterUpload)
                    {
                        IServerRequestResult<BLItem> item = e.Transfer.Server.GetItem(e.ItemID, 0);
                        if (item.Result == RequestResultCode.Success)
                        {
                            e.Transfer.Server.GetDataroom(item.Data.DataroomID);
                        }
                    }
                }
            }
            else
            {
                // Failures go to the status panel and a dialog naming the file; a server error
                // adds its message on one line, and any other error after a blank line.
                this.HandleRequestError(e.Exception);

                string message = DesignTime.TranslationService.Translate("MsgText_ProblemUploading") + " " + Environment.NewLine;
                message += e.Transfer.Name;
                var serverException = e.Exception as ServerException;
                if (serverException != null)
                {
                    message += Environment.NewLine + serverException.Message;
                }
                else
                {
                    message += Environment.NewLine + Environment.NewLine + e.Exception.Message;
                }

                this.UIThread(() => UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), message, null, false));
            }

            // Leaves the transfer manager now but stays in pendingTransfers until the batch step
            // below.
            this.transferManager.Remove(e.ID);
            bool hasPendingTransfers;
            lock (this.syncLock)
            {
                // Only unfinished uploads hold back the batch; downloads are ignored. For example,
                // with three queued uploads, the first two completions see others pending and skip
                // to the progress update, and the third processes all three.
                hasPendingTransfers = this.pendingTransfers.Values
                    .Where(c => (c.Status == TransferStatus.InProgress || c.Status == TransferStatus.Pending) && c is BoaTransferUpload)
                    .Any();
                Logger.Write("UploadOnTransferComplete() hasPendingTransers [ " + hasPendingTransfers + " ]");
            }

            if (!hasPendingTransfers)
            {
                var attachmentsToRemove = new List<Attachment>();

                ITransfer[] uploads;
                lock (this.syncLock)
                {
                    // Every tracked upload, failed ones included, is taken out of tracking in one
                    // locked step.
                    uploads = this.pendingTransfers.Values.Where(c => c is BoaTransferUpload).ToArray();
                    Logger.Write("UploadOnTransferComplete() Going to check [ " + uploads.Length + " ] transfers");
                    foreach (TransferBase transfer in uploads)
                    {
                        this.pendingTransfers.Remove(transfer.ID);
                    }
                }

                var linkItems = new List<ItemTag>();
                string uploadedNames = string.Empty;
                int count = 0;
                foreach (TransferBase transfer in uploads)
                {
                    var upload = transfer as BoaTransferUpload;

                    if (upload != null && upload.Status == TransferStatus.Success && upload.RemoveAttachmentAfterUpload)
                    {
                        if (upload.Attachment != null)
                        {
                            attachmentsToRemove.Add(upload.Attachment);
                        }
                        else
                        {
                            // Without a stored attachment, the attachment is looked up by upload
                            // name on the dispatcher thread, where the Outlook object model is
                            // called.
                            Globals.AddIn.ThreadDispatcherService.Invoke(() =>
                            {
                                Attachment attachment = this.activeWrappedInspector.FindAttachment(upload.Name);
                                if (attachment != null)
                                {
                                    attachmentsToRemove.Add(attachment);
                                }
                            });
                        }
                    }

                    // Links are built only for successful uploads flagged for it, by fetching the
                    // item and then its data room; if either fetch fails, that upload gets no
                    // link.
                    if (upload != null && upload.Status == TransferStatus.Success && upload.InsertLinkAfterUpload)
                    {
                        IServerRequestResult<BLItem> itemResult = upload.Server.GetItem(upload.ItemID, 0);
                        if (itemResult.Result == RequestResultCode.Success)
                        {
                            var dataroomResult = upload.Server.GetDataroom(itemResult.Data.DataroomID);
                            if (dataroomResult.Result == RequestResultCode.Success)
                            {
                                Logger.Write("UploadOnTransferComplete(): Adding Link for [ " + upload.ID + " ] Name [ " + StringUtil.SanitizeFilename(upload.Name) + " ]");
                                linkItems.Add(new ItemTag(upload.Server, dataroomResult.Data, (TreeItem)itemResult.Data, null));
                            }
                        }
                    }

                    // The success message lists at most five names and then one "..." line. For
                    // example, seven successful uploads show five names and "...".
                    if (upload != null && upload.Status == TransferStatus.Success)
                    {
                        count++;
                        if (count == 6)
                        {
                            uploadedNames += "..." + Environment.NewLine;
                        }
                        else if (count < 6)
                        {
                            uploadedNames += upload.Name + Environment.NewLine;
                        }
                    }
                }

                if (!string.IsNullOrWhiteSpace(uploadedNames))
                {
                    this.OnSuccess(DesignTime.TranslationService.Translate("MsgText_SuccessfullyUploaded"), uploadedNames, true);
                }

                // Uploads started by sending the mail send it when they are done, after their links are in.
                bool sendMail = uploads.OfType<BoaTransferUpload>().Any(upload => upload.Status == TransferStatus.Success && upload.SendMailOnCompletion);
                // With links to insert, sending waits for LinksInserted; SendMailOnLinksInserted
                // sends only when insertion succeeds.
                if (linkItems.Count > 0)
                {
                    this.activeWrappedInspector.LinksInserted += this.InsertLinksOnLinksInserted;
                    if (sendMail)
                    {
                        this.activeWrappedInspector.LinksInserted += this.SendMailOnLinksInserted;
                    }
                    this.activeWrappedInspector.InsertLink(linkItems.ToArray(), true);
                }

                // Uploaded attachments are removed on the dispatcher thread, where the Outlook
                // object model is called.
                Globals.AddIn.ThreadDispatcherService.Invoke(() => this.RemoveUploadedAttachments(attachmentsToRemove));
                // With nothing to link, a requested send goes out right away.
                if (sendMail && linkItems.Count == 0)
                {
                    Globals.AddIn.ThreadDispatcherService.Invoke(this.activeWrappedInspector.SendMail);
                }
                Cache.Instance.Clear();
                this.dataroomBrowser.RefreshBrowser();

                // Focus moves to the first item only when auto upload is off.
                if (!DesignTime.SettingsService.AutoUploadEnabled)
                {
                    this.dataroomBrowser.TryFocusAndSelectFirstItem();
                }

                try
                {
                    if (this.lastSelectedItem != null)
                    {
                        DesignTime.SettingsService.AddRecent(this.lastSelectedItem.GetTag().GetRecentFolderRepresentation(Globals.AddIn.ApplicationInfo), Globals.AddIn.ApplicationInfo.Application);

                        Globals.AddIn.AddInRibbon.InvalidateRecentsButtons();
                    }
                }
                catch
                {
                }
            }

            // Final refresh hides the strip when all tracked transfers are gone.
            this.SetTransferProgress();
        }

        private void RemoveUploadedAttachments(List<Attachment> attachments)
        {
            // Deleting attachments can change the mail body, so the body from before is put back
            // when it differs. For protected mails, images are also removed from that earlier
            // body.
            if (attachments.Count > 0)
            {
                string bodyBefore = ItemHelper.GetBody(this.wrappedInspector.InspectorMailItem);
                foreach (Attachment attachment in attachments)
                {
                    attachment.Delete();
                }

                string bodyAfter = ItemHelper.GetBody(this.wrappedInspector.InspectorMailItem);
                if (bodyBefore != bodyAfter)
                {
                    ItemHelper.SetBody(this.wrappedInspector.InspectorMailItem, bodyBefore);
                }

                if (this.wrappedInspector.MailParameters.Protect)
                {
                    var mailHtml = new MailHtmlWrapper(bodyBefore);
                    if (mailHtml.RemoveImages())
                    {
                        ItemHelper.SetBody(this.wrappedInspector.InspectorMailItem, mailHtml.Html);
                    }
                }
            }
        }

        private void TsmiViewInWebBrowserClick(object sender, EventArgs e)
        {
            // Opens the first selected item in the web interface.
            if (this.selectedItems == null || this.selectedItems.Count < 1)
            {
                return;
            }

            ItemTag item = this.selectedItems[0].GetTag();
            DependencyContainer.Instance.GetInstance<IObjectHelper>().OpenObjectInWebInterface(item.Server, item.ObjectID);
        }

        private void SendMailOnLinksInserted(object sender, DataLoadEventArgs<bool> e)
        {
            // Unsubscribes at once so each subscription sends at most one mail; sending happens
            // only when links were inserted.
            this.activeWrappedInspector.LinksInserted -= this.SendMailOnLinksInserted;
            if (e.Data)
            {
                Globals.AddIn.ThreadDispatcherService.Invoke(this.activeWrappedInspector.SendMail);
            }
        }

        private void InsertLinksOnLinksInserted(object sender, DataLoadEventArgs<bool> e)
        {
            // One-shot handler: it unsubscribes itself, so each InsertLink needs a fresh
            // subscription, as every caller here makes.
            this.activeWrappedInspector.LinksInserted -= this.InsertLinksOnLinksInserted;
            this.HideTransferProgress();

            // Recording the current folder as recent is best-effort and never blocks the rest.
            try
            {
                if (this.lastSelectedItem != null)
                {
                    DesignTime.SettingsService.AddRecent(this.lastSelectedItem.GetTag().GetRecentFolderRepresentation(Globals.AddIn.ApplicationInfo), Globals.AddIn.ApplicationInfo.Application);

                    Globals.AddIn.AddInRibbon.InvalidateRecentsButtons();
                }
            }
            catch
            {
            }

            // A false result means insertion failed and is reported; focus returns to the editor
            // either way.
            if (!e.Data)
            {
                this.HandleRequestError(e.Exception);
            }

            this.activeWrappedInspector.SetFocusToEditor(true);
        }

        private void TsmiOpenClick(object sender, EventArgs e)
        {
            if (this.selectedItems == null || this.selectedItems.Count < 1)
            {
                return;
            }

            // Open downloads the original of the first selected item and starts it on completion.
            this.DownloadItem(this.selectedItems[0], false);
        }

        private void TsmiOpenBrainmarkClick(object sender, EventArgs e)
        {
            if (this.selectedItems == null || this.selectedItems.Count < 1)
            {
                return;
            }

            // Open Brainmark downloads the brainmark rendering of the first selected item.
            this.DownloadItem(this.selectedItems[0], true);
        }

        /// <summary>
        /// Shared by the insert-link button and menu item; it sends every selected item's tag in
        /// one request.
        /// </summary>
        private void TsmiInsertLinkClick(object sender, EventArgs e)
        {
            var items = new List<ItemTag>();
            foreach (ListViewItem item in this.selectedItems)
            {
                items.Add(item.GetTag());
            }

            this.activeWrappedInspector.LinksInserted += this.InsertLinksOnLinksInserted;
            this.ShowTransferProgress(DesignTime.TranslationService.Translate("lbl_ProgressInsertingLinks"), -1);
            this.activeWrappedInspector.InsertLink(items.ToArray(), true);
        }

        private void TsmiSendClick(object sender, EventArgs e)
        {
            if (this.selectedItems == null || this.selectedItems.Count < 1)
            {
                return;
            }

            var items = new List<ItemTag>();
            foreach (ListViewItem listItem in this.selectedItems)
            {
                ItemTag tag = listItem.GetTag();
                // Only documents, brainmarks and doc collections are passed to the send helper;
                // with none, nothing happens.
                if (tag.ItemType == ItemType.Document || tag.ItemType == ItemType.Brainmark || tag.ItemType == ItemType.DocCollection)
                {
                    items.Add(tag);
                }
            }

            if (!items.Any())
            {
                return;
            }

            SendItemHelper.SendItem(items.ToArray());
        }

        private void ContextMenuStripOpening(object sender, CancelEventArgs e)
        {
            // Paste is offered only when the clipboard holds files and uploads are enabled;
            // otherwise the item and its separator are hidden.
            if (!Clipboard.ContainsFileDropList() || !this.btnUpload.Enabled)
            {
                this.tsmiPaste.Enabled = false;
                this.tsmiPaste.Visible = false;
                this.toolStripSplitNewFolderPasteSeparator2.Visible = false;

                return;
            }

            // The paste text names the current folder, and the separator follows Delete's
            // visibility so it appears only between two shown groups.
            this.tsmiPaste.Text = DesignTime.TranslationService.Translate("btn_PasteFiles") + " \"" + this.lastSelectedItem.GetTag().Name + "\"";
            this.toolStripSplitNewFolderPasteSeparator2.Visible = this.tsmiDelete.Visible;

            this.tsmiPaste.Enabled = true;
            this.tsmiPaste.Visible = true;
            e.Cancel = false;
        }

        /// <summary>
        /// Localizes the texts, tooltips and accessible names of the control.
        /// </summary>
        public void LocalizeAndSetAccessible()
        {
            this.btnUpload.LocalizeButton(string.Empty, "Tooltip_Upload", this.toolTip1);
            this.btnInsertLink.LocalizeButton(string.Empty, "Tooltip_InsertLink", this.toolTip1);
            this.btnCreateFolder.LocalizeButton(string.Empty, "Tooltip_CreateFolder", this.toolTip1);
            this.btnSearch.LocalizeButton(string.Empty, "Tooltip_Search", this.toolTip1);
            this.btnShowRecent.LocalizeButton(string.Empty, "Tooltip_Recent", this.toolTip1);
            this.btnRefresh.LocalizeButton(string.Empty, "Tooltip_Refresh", this.toolTip1);
            this.btnSelectFolder.LocalizeButton(string.Empty, "Tooltip_ViewTree", this.toolTip1);
            this.lblSearchTerm.SetTranslatedText("lbl_SearchTerm");
            this.tbSearchTerm.SetTranslatedAccessibleName("Txt_ActionPaneControl_SearchTerm_AccessibleName");
            this.btnStartSearch.LocalizeButton("Btn_StartSearch", "Tooltip_StartSearch", this.toolTip1);
            this.lblErrorDescription.SetTranslatedText("lbl_ErrorDescription");
            this.closeLabel.SetTranslatedText("lbl_Close");
            this.btnServers.LocalizeButton(string.Empty, "Tooltip_ConfigureServers", this.toolTip1);
            this.dataroomBrowser.SetInnerListViewAccessibleName(TranslationExtension.TranslateKey("Lv_ActionPaneControl_Dataroom_AccessibleName"));
            this.dataroomBrowser.SetTranslatedAccessibleName("Lv_ActionPaneControl_Dataroom_AccessibleName");
            this.tsmiViewInWebBrowser.Text = DesignTime.TranslationService.Translate("Menu_ViewInWebBrowser");
            this.tsmiOpen.Text = DesignTime.TranslationService.Translate("Menu_Open");
            this.tsmiOpenBrainmark.Text = DesignTime.TranslationService.Translate("Menu_OpenBrainmark");
            this.tsmiSend.Text = DesignTime.TranslationService.Translate("Menu_Send");
            this.tsmiInsertLink.Text = DesignTime.TranslationService.Translate("Menu_BrowseControl_InsertLink");
            this.tsmiDelete.Text = DesignTime.TranslationService.Translate("Menu_Delete");
            this.tsmiRename.Text = DesignTime.TranslationService.Translate("Menu_Rename");
            this.tsmiPaste.Text = DesignTime.TranslationService.Translate("Menu_Paste");
        }

        private DragAction GetDragType(DragEventArgs e)
        {
            // A drop is accepted only when the source allows copying. Real files are checked
            // before virtual Outlook files, so a drag carrying both is treated as files.
            if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    return DragAction.FileDrop;
                }

                if (e.Data.GetDataPresent("FileGroupDescriptorW"))
                {
                    try
                    {
                        // Parsing the descriptor is the test; if construction throws, the data is
                        // treated as Nothing.
                        new OutlookDataObject(e.Data); // here is additional test to determine if this is really a mail item
                        return DragAction.OutlookItem;
                    }
                    catch
                    {
                    }
                }
            }

            return DragAction.Nothing;
        }

        /// <summary>
        /// Uploads each path of a file drop separately; null data, disabled uploads and empty lists
        /// do nothing.
        /// </summary>
        private void UploadFile(IDataObject dataObject)
        {
            if (dataObject == null)
            {
                return;
            }

            if (!this.btnUpload.Enabled)
            {
                return;
            }

            var files = (string[])dataObject.GetData(DataFormats.FileDrop, true);

            if (files == null)
            {
                return;
            }

            if (files.Length == 0)
            {
                return;
            }

            foreach (string fname in files)
            {
                var file = new FileInfo(fname);
                this.UploadFile(file.FullName, false, false);
            }
        }

        /// <summary>
        /// Writes each virtual Outlook file to the temp folder and uploads it with source deletion.
        /// Names from FileGroupDescriptorW and streams from FileContents are paired by index.
        /// </summary>
        private void UploadOutlookItem(OutlookDataObject outlookDataObject)
        {
            if (outlookDataObject == null)
            {
                return;
            }

            if (!this.btnUpload.Enabled)
            {
                return;
            }

            string[] filenames = (string[])outlookDataObject.GetData("FileGroupDescriptorW");

            // Attachments are removed after upload only when composing and the drag data lacks the
            // RenPrivateSourceFolder format.
            var useRemoveAttachment = !this.isBrowseMode && outlookDataObject.GetData("RenPrivateSourceFolder") == null;

            var attachments = (MemoryStream[])outlookDataObject.GetData("FileContents");

            for (int i = 0; i < filenames.Length; i++)
            {
                string filename = filenames[i];
                MemoryStream attachment = attachments[i];
                Logger.Write("Outlook item found: " + StringUtil.SanitizeFilename(filename));

                string tempFolder = Environment.GetEnvironmentVariable("temp");
                // Only the file-name part is kept, and names that still resolve outside the temp
                // folder are skipped. For example, ".." resolves to temp's parent and is rejected.
                string path = tempFolder + "\\" + Path.GetFileName(filename);
                if (!IsFileDirectlyInFolder(tempFolder, path))
                {
                    Logger.Write("Outlook item skipped, invalid file name: " + StringUtil.SanitizeFilename(filename));
                    continue;
                }

                // An existing temp file with that name is replaced, and the copy is deleted again
                // after upload.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                using (FileStream file = File.Create(path))
                {
                    attachment.WriteTo(file);
                    file.Close();
                }

                this.UploadFile(path, true, useRemoveAttachment);
            }
        }

        /// <summary>
        /// True when the full path's parent directory equals the folder, ignoring trailing
        /// backslashes and case. For example, "C:\Temp\a.txt" against "c:\temp\" matches. A path
        /// with no parent directory, such as a root, gives false.
        /// </summary>
        private static bool IsFileDirectlyInFolder(string folder, string path)
        {
            string directory = Path.GetDirectoryName(Path.GetFullPath(path));
            if (directory == null)
            {
                return false;
            }

            return string.Equals(
                directory.TrimEnd('\\'),
                Path.GetFullPath(folder).TrimEnd('\\'),
                StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Drop classification produced by GetDragType and used by DragEnter and DragDrop.
        /// </summary>
        private enum DragAction
        {
            Nothing,
            FileDrop,
            OutlookItem,
        }
    }
}
