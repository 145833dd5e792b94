/*
 * Hosts a task pane where the user browses dataroom servers in an embedded DataroomBrowser and
 * then triggers a main action on the chosen location or item. The constructor builds the child
 * controls, the status and progress panel services and a context menu. Load wires the browser's
 * navigation, selection and error events, which keep CurrentLocationTag, SelectedItems, the button
 * states and the error panel in step. Context menu rename and delete, and full-text search, start
 * background work and send their control updates back through the UI thread. Subclasses hook in
 * through the virtual handlers and subscribe to MainAction to do the actual work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Evdavex.Client.Tools.Extensions;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Caching;
using Evdavex.Client.Common.Commands;
using Evdavex.Client.Common.Controls;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.ServerOperations.Services;
using Evdavex.Client.Office.Core.Caching;
using Evdavex.Client.Office.Core.Commands;
using Evdavex.Client.Office.Core.Converters;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Forms;
using Evdavex.Client.Office.Core.Translations;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.ContextMenu;
using Evdavex.Client.Office.Core.Accessibility;

namespace Evdavex.Client.Office.Core.Controls.TaskPane
{
    /// <summary>
    /// Base pane for the add-in's browse-and-act panes; only the constructor taking
    /// IApplicationInfo builds the controls and services, so the parameterless one leaves every
    /// field and control unset.
    /// </summary>
    public class ActionPaneControl : UserControl, IActionPaneControl, ISupportLocalization
    {
        /// <summary>
        /// Builds the browser's context menu, reports clicks before and after the server operation,
        /// and is enabled or disabled by SetActionButtonState.
        /// </summary>
        private readonly IContextMenuHelper _contextMenuHelper;

        /// <summary>
        /// Holds the current ApplicationInfo
        /// </summary>
        protected readonly IApplicationInfo _applicationInfo;

        /// <summary>
        /// Drives the error and success panel (pnlError with its title and description labels);
        /// ShowError, HideError and ShowSuccess all go through it.
        /// </summary>
        private readonly IStatusPanelOnAddInPaneService _statusPanelService;

        /// <summary>
        /// Drives the status strip progress bar and label; ShowProgress and HideProgress are thin
        /// wrappers around it.
        /// </summary>
        private readonly IProgressPanelOnAddInPaneService _progressServiceService;

        public ActionPaneControl()
        {
        }

        /// <summary>
        /// InitializeComponent must run before the browser and the panel controls are handed to the
        /// services below, because it is what creates them.
        /// </summary>
        public ActionPaneControl(IApplicationInfo applicationInfo)
        {
            _applicationInfo = applicationInfo;
            InitializeComponent();
            dataroomBrowser.ApplicationInfo = applicationInfo;

            // The UIThread lambda lets the service marshal its panel updates onto this control's
            // thread when it is called from background work.
            _statusPanelService = new Services.StatusPanelOnAddInPaneService(DependencyContainer.Instance.GetInstance<ICacheEventAggregator>(), code => this.UIThread(code), pnlError, lblErrorTitle, lblErrorDescription);
            _progressServiceService = new Services.ProgressPanelOnAddInPaneService(code => this.UIThread(code), IsDisposed, statusstripProgress, tspbProgress, lblStatus);

            // Delete and rename report progress before the server call and the result after it.
            _contextMenuHelper = new ContextMenuHelper(DesignTime.TranslationService);
            // Only these four items are created; ViewDocument is then hidden, so a subclass has to
            // show it before the user can reach it.
            dataroomBrowser.ContextMenuStrip = _contextMenuHelper.GetContextMenu(new[] { ContextMenuItem.ViewDocument, ContextMenuItem.ViewInWebBrowser, ContextMenuItem.Rename, ContextMenuItem.Delete });
            dataroomBrowser.ContextMenuStrip.Items[ContextMenuItem.ViewDocument.ToString()].Visible = false;
            // The before-click event shows progress text; the after-click event runs the operation
            // and reports its result.
            _contextMenuHelper.BeforeClickHandlerServerOperation += CtxMenuClick;
            _contextMenuHelper.MenuItemClicked += CtxMenuClickHandler;
        }

        private IEnumerable<string> _allowedExtensions;

        /// <summary>
        /// Copied into the browser once in Load, so a value set after Load does not reach it;
        /// search results are also filtered against it.
        /// </summary>
        public IEnumerable<string> AllowedExtensions 
        {
            get { return _allowedExtensions; } 
            set { _allowedExtensions = value; }
        }

        /// <summary>
        /// Set from each navigation and reset to null when navigation yields no item; search,
        /// folder creation and the accessible names all read it.
        /// </summary>
        public ItemTag CurrentLocationTag { get; set; }

        private bool _browserInitiated;

        public bool BrowserInitiated { get { return _browserInitiated; } set { _browserInitiated = value; } }

        private string _nameText = string.Empty;

        /// <summary>
        /// Holds the file name as it was before the Save As PDF swap, so unchecking the box can
        /// restore it.
        /// </summary>
        public string NameText { get { return _nameText; } set { _nameText = value; } }

        private ListView.SelectedListViewItemCollection _selectedItems;

        /// <summary>
        /// The browser's current selection; only the first item is ever read, and it is null after
        /// a selection event that carried no data.
        /// </summary>
        protected ListView.SelectedListViewItemCollection SelectedItems
        {
            get { return _selectedItems; }
            set { _selectedItems = value; }
        }
            

        /// <summary>
        /// A Service.ServerException is reported only in the status panel, while any other
        /// exception also raises an error dialog with its message; both kinds reach the status
        /// panel.
        /// </summary>
        protected void ShowError(IServerException exception)
        {
            var errorMessage = string.Empty;
            var showOwnError = false;

            var exc = exception as Service.ServerException;
            if (exc != null)
            {
                errorMessage = exc.Message;
                showOwnError = true;
            }
            else if (exception != null)
            {
                errorMessage = exception.Message;
            }

            if (!showOwnError)
            {
                this.UIThread(() =>
                {
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), errorMessage, null,
                        false);
                });
            }

            _statusPanelService.ShowError(exception);
        }

        private void HideError()
        {
            _statusPanelService.HideError();
        }

        /// <summary>
        /// Shows the message both as an information dialog and in the status panel; permanent is
        /// passed only to the panel.
        /// </summary>
        private void ShowSuccess(string message, string title, bool permanent)
        {
            this.UIThread(() =>
            {
                UserInteractionHelper.Instance.NotifyInformation(new WindowWrapper(this), title, message,
                    false);
            });

            _statusPanelService.ShowSuccess(message, title, permanent);
        }

        /// <summary>
        /// Appends the extension only when the name has none, e.g. ("Report", ".docx") gives
        /// "Report.docx" but ("Report.txt", ".docx") stays "Report.txt". The checkbox handler is
        /// then rerun so a ticked Save As PDF box swaps the new name too.
        /// </summary>
        public void SetName(string name, string extension)
        {
            if (string.IsNullOrWhiteSpace(Path.GetExtension(name)))
                name = name + extension;
            NameText = name;
            txtName.Text = name;
            chkSaveAsPDF_CheckedChanged(null, null);
        }

        /// <summary>
        /// The configure-server panel is shown exactly when no server is configured; the browser
        /// then loads the given location and focuses its first item.
        /// </summary>
        public virtual void RefreshBrowser(IRecent lastLocation)
        {
            var servers = DesignTime.SettingsService.GetServers();
            configureServerPanel.SetVisible(!servers.Any());
            dataroomBrowser.SetUp(lastLocation);

            dataroomBrowser.TryFocusAndSelectFirstItem();
            CheckSetAccessibleNameForSaveButton();
        }

        /// <summary>
        /// Backing delegate for MainAction, read directly by the main button's click handler.
        /// </summary>
        private EventHandler _mainActionHandler;

        /// <summary>
        /// Will be triggered if the app user has clicked on that button
        /// which representing the main add-in task
        /// </summary>
        public event EventHandler MainAction
        {
            // Lock-free subscribe: if another thread replaced the delegate between the read and
            // CompareExchange, the exchange returns that newer value and the loop retries the
            // combine against it.
            add
            {
                EventHandler handler = _mainActionHandler;
                EventHandler tmpHandler;
                do
                {
                    tmpHandler = handler;
                    EventHandler newHandler = (EventHandler) Delegate.Combine(tmpHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _mainActionHandler, newHandler,
                        tmpHandler);
                } while (handler != tmpHandler);
            }
            // Same retry loop as add, using Delegate.Remove so a concurrent subscribe or
            // unsubscribe is not lost.
            remove
            {
                EventHandler handler = _mainActionHandler;
                EventHandler tmpHandler;
                do
                {
                    tmpHandler = handler;
                    EventHandler newHandler = (EventHandler) Delegate.Remove(tmpHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _mainActionHandler, newHandler,
                        tmpHandler);
                } while (handler != tmpHandler);
            }
        }

        /// <summary>
        /// Raised from SizeChanged with the new width, and only when that width is positive.
        /// </summary>
        public event EventHandler<int> WidthChanged;

        /// <summary>
        /// Also reached from the ViewDocument context menu item through PerformClick, so both paths
        /// run the same subscribers.
        /// </summary>
        private void btnMainAction_Click(object sender, EventArgs e)
        {
            if (_mainActionHandler != null)
            {
                _mainActionHandler.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Virtual so subclasses can switch their own location-bound buttons together with folder
        /// creation, search and recent.
        /// </summary>
        protected virtual void SetLocationButtonsEnabled(bool enabled)
        {
            btnCreateFolder.SetEnabled(enabled);
            btnSearch.SetEnabled(enabled);
            btnShowRecent.SetEnabled(enabled);
        }

        /// <summary>
        /// Set for the passed control the corresponding enabled value on the UI thread
        /// </summary>
        /// <param name="control">The control we want to set the enabled state</param>
        /// <param name="enabled">The enabled value we want to set</param>
        protected void ToggleControl(Control control, bool enabled)
        {
            this.UIThread(() => {
                control.Enabled = enabled;
            });
        }

        /// <summary>
        /// The error panel is kept open only when its Tag is boolean true; any other Tag lets
        /// navigation clear an old error. Location buttons are enabled only when the new location
        /// is a dataroom or a folder.
        /// </summary>
        protected virtual void OnDataroomBrowserNavigated(object sender, DataLoadEventArgs<ListViewItem> dataLoadEventArgs)
        {
            if (!(pnlError.Tag is bool && (bool) pnlError.Tag))
                HideError();

            pnlSearch.SetVisible(false);
            SetActionButtonState();
            // No data means nothing was loaded, so there is no location to act on.
            if (dataLoadEventArgs.Data == null)
            {
                CurrentLocationTag = null;
                SetLocationButtonsEnabled(false);
                return;
            }
            
            //validate if it is a dataroom we navigated to or a folder
            CurrentLocationTag = dataLoadEventArgs.Data.GetTag();
            var currentTag = dataLoadEventArgs.Data.GetTag();
            if (currentTag.IsDataroom || currentTag.ItemType == ItemType.Folder)
            {
                SetLocationButtonsEnabled(true);
                return;
            }
            SetLocationButtonsEnabled(false);
        }

        /// <summary>
        /// Empty hook; subclasses override it to react to double clicks.
        /// </summary>
        protected virtual void OnDataroomBrowserSelectionDoubleClick(object sender, DataLoadEventArgs<ListViewItem> e)
        {
        }

        /// <summary>
        /// Null data marks either a failed load, whose exception is shown, or an empty selection;
        /// either way the old selection is dropped.
        /// </summary>
        protected virtual void OnDataroomBrowserSelectionChanged(object sender,
            DataLoadEventArgs<ListView.SelectedListViewItemCollection> e)
        {
            if (e.Data == null)
            {
                if (e.Exception != null)
                    ShowError(e.Exception);
                SelectedItems = null;
                return;
            }

            SelectedItems = e.Data;
            HideError();
            SetActionButtonState();
            CheckSetAccessibleNameForSaveButton();
        }

        /// <summary>
        /// Only SaveActionPaneControl gets a location-specific name for its main button, built from
        /// the current location's path; nothing changes while there is no location.
        /// </summary>
        protected void CheckSetAccessibleNameForSaveButton()
        {
            //only for saveing
            if (!(this is SaveActionPaneControl)) return;

            var currentDataroomLocation = CurrentLocationTag;
            if (currentDataroomLocation != null)
            {
                btnMainAction.SetTranslatedAccessibleName("Btn_ActionPaneControl_Save_AccessibleName", currentDataroomLocation.Path);
            }
        }

        /// <summary>
        /// Called when the button gains focus so a screen reader announces the folder path it would
        /// create in.
        /// </summary>
        private void SetCreateFolderButtonAccessibleNameAndText()
        {
            var currentDataroomLocation = CurrentLocationTag;
            if (currentDataroomLocation == null) return;
            btnCreateFolder.SetTranslatedAccessibleName("Btn_ActionPaneControl_CreateFolder_AccessibleName", currentDataroomLocation.Path);
        }

        /// <summary>
        /// Only the first selected item counts: the context menu is enabled when it is a dataroom,
        /// folder or document, and disabled with no selection or for any other item type.
        /// </summary>
        private void SetActionButtonState()
        {
            ItemTag selectedItem = null;
            if (SelectedItems != null && SelectedItems.Count > 0)
            {
                selectedItem = SelectedItems[0].Tag as ItemTag;
            }

            _contextMenuHelper.Enabled = selectedItem != null && (selectedItem.IsDataroom
                                       || selectedItem.ItemType == ItemType.Folder
                                       || selectedItem.ItemType == ItemType.Document);
        }

        /// <summary>
        /// Virtual so subclasses can change what the recent button shows.
        /// </summary>
        protected virtual void OnShowRecentClick()
        {
            HideError();
            //Show recent items
            dataroomBrowser.DisplayRecentItems();
        }

        /// <summary>
        /// Runs before the server call: Delete shows progress text formatted with the item's name,
        /// Rename shows a fixed text, and other items show none.
        /// </summary>
        private void CtxMenuClick(object sender, MenuItemClickedEventArgs e)
        {
            this.UIThread(() =>
            {
                if (SelectedItems != null && SelectedItems.Count > 0)
                {
                    ItemTag tag = (ItemTag)SelectedItems[0].Tag;
                    switch (e.MenuItem)
                    {
                        case ContextMenuItem.Delete:
                            ShowProgress(string.Format(DesignTime.TranslationService.Translate("lbl_ProgressDelete"), tag.Name));
                            break;
                        case ContextMenuItem.Rename:
                            ShowProgress(DesignTime.TranslationService.Translate("lbl_ProgressRenaming"));
                            break;
                    }
                }
            });
        }

        /// <summary>
        /// Reads the first selected item before the work starts. The worker body is routed through
        /// UIThread, so the helper's call and every control update happen there. HideProgress in
        /// finally clears the progress started by CtxMenuClick, on success, failure and the
        /// ViewDocument shortcut alike.
        /// </summary>
        private void CtxMenuClickHandler(object sender, MenuItemClickedEventArgs e)
        {
            if (SelectedItems == null || SelectedItems.Count <= 0) return;
            var tag = (ItemTag)SelectedItems[0].Tag;

            var backgroundWorkerService = DependencyContainer.Instance.GetInstance<IBackgroundWorkerService>();
            backgroundWorkerService.DoWork += delegate
            {
                this.UIThread(delegate
                {
                    try
                    {
                        if (e.MenuItem == ContextMenuItem.ViewDocument)
                        {
                            btnMainAction.PerformClick();
                            return;
                        }

                        // The Result flag decides between the success message and the error
                        // display; a failure without an exception shows nothing.
                        var result = _contextMenuHelper.HandleClick(tag, e.MenuItem, this);
                        if (result.Result)
                        {
                            switch (e.MenuItem)
                            {
                                case ContextMenuItem.Delete:
                                    ShowSuccess(string.Empty, DesignTime.TranslationService.Translate("MsgText_InvalidState_ItemDeleted"), true);
                                    break;
                                case ContextMenuItem.Rename:
                                    ShowSuccess(string.Empty, DesignTime.TranslationService.Translate("MsgText_SuccessfullyRenamedDesc"), true);
                                    // Queues the renamed item's ObjectID so the browser can select
                                    // it again after the refresh below reloads the list.
                                    dataroomBrowser.PreSelectItemIDs.Add(tag.ObjectID);
                                    break;
                            }

                            // Both delete and rename change the server's content, so the cache is
                            // cleared before the browser reloads, otherwise it would redisplay
                            // stale entries.
                            switch (e.MenuItem)
                            {
                                case ContextMenuItem.Delete:
                                case ContextMenuItem.Rename:
                                    Cache.Instance.Clear();
                                    dataroomBrowser.RefreshBrowser();
                                    break;
                            }
                        }
                        else
                        {
                            if (result.Exception != null)
                                ShowError(result.Exception);
                        }
                    }
                    finally
                    {
                        HideProgress();
                    }
                });
            };

            backgroundWorkerService.RunWorkerAsync();
        }

        /// <summary>
        /// The options dialog opens on its servers page; the browser is refreshed afterwards so a
        /// server added or removed there updates the configure panel and the listing.
        /// </summary>
        private void btnServers_Click(object sender, EventArgs e)
        {
            IOptionsForm optionsForm = DependencyContainer.Instance.GetInstance<IOptionsForm>();
            try
            {
                optionsForm.ShowServersByDefault = true;
                optionsForm.ShowDialog();
                RefreshBrowser(DesignTime.SettingsService.GetLastLocation(_applicationInfo.Application));
            }
            finally
            {
                if (optionsForm != null)
                {
                    optionsForm.Dispose();
                }
            }
        }

        private void lblErrorClose_Click(object sender, EventArgs e)
        {
            HideError();
        }

        /// <summary>
        /// Browser events are wired here rather than in the constructor. In the designer the method
        /// stops before the settings service is read, while the extensions and WithServer mode are
        /// still applied.
        /// </summary>
        private void ActionPaneControl_Load(object sender, EventArgs e)
        {
            dataroomBrowser.Navigated += OnDataroomBrowserNavigated;
            dataroomBrowser.SelectionChanged += OnDataroomBrowserSelectionChanged;
            dataroomBrowser.SelectionDoubleClick += OnDataroomBrowserSelectionDoubleClick;
            dataroomBrowser.Error += delegate(object o, DataLoadEventArgs<EvdavexFault> d)
            {
                ShowError(d.Exception);
            };
            lblErrorClose.Click += lblErrorClose_Click;
            btnServers.Click += btnServers_Click;
            dataroomBrowser.AllowedExtensions = AllowedExtensions;
            dataroomBrowser.Mode = DataroomBrowserViewMode.WithServer;
            if (DesignMode) return;
            //Get last viewed dataroom
            RefreshBrowser(DesignTime.SettingsService.GetLastLocation(_applicationInfo.Application));
        }

        /// <summary>
        /// Ticking saves the current name, then swaps or appends the extension, e.g. "Plan.docx"
        /// becomes "Plan.pdf" and "Plan" becomes "Plan.pdf". Unticking restores the saved name.
        /// </summary>
        private void chkSaveAsPDF_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSaveAsPDF.Checked)
            {
                NameText = txtName.Text;
                var extension = System.IO.Path.GetExtension(txtName.Text);
                if (!string.IsNullOrWhiteSpace(extension))
                {
                    // Replace swaps every occurrence of the extension text in the name, not only
                    // the trailing one.
                    txtName.Text = txtName.Text.Replace(extension, ".pdf");
                }
                else
                {
                    txtName.Text = txtName.Text + ".pdf";
                }
            }
            else
            {
                txtName.Text = NameText;
            }
        }

        /// <summary>
        /// The cache is cleared first so the reload fetches fresh data from the server instead of
        /// cached entries.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            HideError();
            Cache.Instance.Clear();
            RefreshBrowser(DesignTime.SettingsService.GetLastLocation(_applicationInfo.Application));
        }

        /// <summary>
        /// Toggles the search panel; opening it resets the term, re-enables the start button and
        /// moves focus to the text box.
        /// </summary>
        private void btnSearchMenymi_Click(object sender, EventArgs e)
        {
            pnlSearch.Visible = !pnlSearch.Visible;
            if (!pnlSearch.Visible) return;
            btnStartSearch.Enabled = true;
            txtSearchTerm.Text = string.Empty;
            txtSearchTerm.Focus();
        }

        /// <summary>
        /// Return in the term box starts the search like a click on the start button.
        /// </summary>
        private void txtSearchTerm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnStartSearch.PerformClick();
        }

        /// <summary>
        /// Blank terms are ignored. The button stays disabled while the request runs, and the
        /// continuation is scheduled on the UI synchronization context captured here, so it can
        /// update controls directly.
        /// </summary>
        private void btnStartSearch_Click(object sender, EventArgs e)
        {
            var searchTerm = txtSearchTerm.Text;
            if (string.IsNullOrWhiteSpace(searchTerm)) return;
            btnStartSearch.SetEnabled(false);
            ShowProgress(String.Format(DesignTime.TranslationService.Translate("lbl_ProgressSearchingFor"), searchTerm));

            var search = Task<IServerRequestResult<SearchResultCollection>>.Factory.StartNew(() =>
            {
                // Read on the worker thread; this needs a current location with a server and a
                // dataroom, which the search button's enabled state ties to dataroom or folder
                // navigation.
                var currentDataroomLocation = CurrentLocationTag;

                var serverOperLib = currentDataroomLocation.Server;

                // All four criteria are sent together: the term as full text, scoped to the
                // current dataroom, current versions only, documents and folders only.
                var criterias = new List<SearchCriteria>();
                var search1 = new SearchFulltextCriteria { SearchString = searchTerm };
                var search2 = new SearchLocationCriteria { ObjectID = currentDataroomLocation.Dataroom.ID, ObjectType = SearchLocationType.Dataroom };
                var search3 = new SearchVersionCriteria { CurrentVersionOnly = true };
                var search4 = new SearchObjectTypeCriteria { ItemTypes = new[] { ItemType.Document, ItemType.Folder } };
                criterias.Add(search1);
                criterias.Add(search2);
                criterias.Add(search3);
                criterias.Add(search4);
                return serverOperLib.ExecuteAdHocSearch(criterias.ToArray());
            });
            search.ContinueWith(task =>
            {
                HideProgress();
                // A failed request leaves the start button disabled until the search panel is
                // opened again.
                if (task.Result.Result != RequestResultCode.Success)
                {
                    UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), "MsgText_SearchResultsProblem", "MsgTitle_Search", true);
                    return;
                }
                UserInteractionHelper.Instance.NotifyInformation(new WindowWrapper(this), DesignTime.TranslationService.Translate("Msg_ActionPaneControl_Text_Search"), DesignTime.TranslationService.Translate("Msg_ActionPaneControl_Title_Search"), false);
                var result = search.Result.Data;
                // Folders are always kept and documents only when their extension is allowed, e.g.
                // with ".docx" allowed, "a.docx" stays and "b.pdf" is dropped.
                result.DataSource = result.DataSource.Where(r => r.Type == ItemType.Folder ||
                                                                 (r.Type == ItemType.Document && AllowedExtensions.Contains(Path.GetExtension(r.Name)))
                                                            ).ToArray();
                dataroomBrowser.DisplaySearchResults(result);
                // Search results are not a navigable location, so the location buttons are
                // switched off.
                SetLocationButtonsEnabled(false);
                btnStartSearch.SetEnabled(true);
                dataroomBrowser.TryFocusAndSelectFirstItem();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void btnRecent_Click(object sender, EventArgs e)
        {
            OnShowRecentClick();
        }

        /// <summary>
        /// The percentage is passed through unchanged; -1 is the default when the caller gives
        /// none.
        /// </summary>
        private void ShowProgress(string text, int percentage = -1)
        {
            _progressServiceService.ShowProgress(text, percentage);
        }

        private void HideProgress()
        {
            _progressServiceService.StopProgress();
        }

        /// <summary>
        /// Wired to the tree button: the folder chosen in the dialog is stored as a recent folder
        /// for this application and the browser then opens it.
        /// </summary>
        private void btnCreateFolder_Click(object sender, EventArgs e)
        {
            HideError();

            FolderSelectorForm dialog = new FolderSelectorForm(_applicationInfo);
            try
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    var recentFolder = new Recent(ServerWrappedObjectConverter.ItemTagConvert(dialog.SelectedNode.GetTag()), _applicationInfo.Application,
                        RecentObjectType.Folder);
                    DesignTime.SettingsService.AddRecent(recentFolder, _applicationInfo.Application);
                    RefreshBrowser(recentFolder);
                }
            }
            finally
            {
                if (dialog != null)
                {
                    dialog.Dispose();
                }
            }
        }

        private void btnCreateFolder_Enter(object sender, EventArgs e)
        {
            SetCreateFolderButtonAccessibleNameAndText();
        }

        /// <summary>
        /// Wired to the create-folder button. The command receives a name check against the listed
        /// items, a browser refresh callback and the current location as parent.
        /// </summary>
        private void btnNewFolder_Click(object sender, EventArgs e)
        {
            new CreateFolderCommand(DesignTime.TranslationService, this,
                DependencyContainer.Instance.GetInstance<ICacheEventAggregator>(), _statusPanelService, folderName => dataroomBrowser.Contains(folderName), () => dataroomBrowser.RefreshBrowser(), CurrentLocationTag).Execute();
        }

        /// <summary>
        /// A zero width is not reported to WidthChanged subscribers.
        /// </summary>
        private void ActionPaneControl_SizeChanged(object sender, EventArgs e)
        {
            if (WidthChanged != null && this.Width > 0)
                WidthChanged(this, this.Width);
        }

        /// <summary>
        /// Visible texts and tooltips are skipped in the designer, while the accessible names are
        /// always set.
        /// </summary>
        public void LocalizeAndSetAccessible()
        {
            if (!DesignMode)
            {
                btnRefresh.LocalizeButton(string.Empty, "Tooltip_Refresh", toolTip);
                btnCreateFolder.LocalizeButton(string.Empty, "Tooltip_CreateFolder", toolTip);
                btnDataroomTreeOpen.LocalizeButton(string.Empty, "Tooltip_ViewTree", toolTip);
                btnShowRecent.LocalizeButton(string.Empty, "Tooltip_Recent", toolTip);
                btnStartSearch.LocalizeButton("Btn_StartSearch", "Tooltip_StartSearch", toolTip);
                btnSearch.LocalizeButton(string.Empty, "Tooltip_Search", toolTip);
                btnServers.LocalizeButton("btn_ConfigureServers", "Tooltip_ConfigureServers", toolTip);

                lblName.SetRequiredTranslatedText("Lbl_Name");
                chkSaveAsPDF.SetTranslatedText("Lbl_SaveAsPdf");
                lblSearchTerm.SetTranslatedText("Lbl_SearchTerm");
                lblErrorClose.SetTranslatedText("lbl_Close");
                lblErrorDescription.SetTranslatedText("lbl_ErrorDescription");
            }

            dataroomBrowser.SetInnerListViewAccessibleName("Lv_ActionPaneControl_Dataroom_AccessibleName".TranslateKey());
            txtSearchTerm.SetTranslatedAccessibleName("Txt_ActionPaneControl_SearchTerm_AccessibleName");
            txtName.SetTranslatedAccessibleName("Txt_ActionPaneControl_Name_AccessibleName");
        }

        /// <summary>
        /// While unticked, the checkbox's accessible name includes the current file name.
        /// </summary>
        private void chkSaveAsPDF_Enter(object sender, EventArgs e)
        {
            if (!chkSaveAsPDF.Checked)
                chkSaveAsPDF.SetTranslatedAccessibleName("Chk_ActionPaneControl_SaveAsPdf_AccessibleName", txtName.Text);
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created in InitializeComponent, so disposing it releases
            // that too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Create all form controls and set the necessary settings
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionPaneControl));
            this.pnlSaveOptions = new System.Windows.Forms.Panel();
            this.chkSaveAsPDF = new System.Windows.Forms.CheckBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlError = new System.Windows.Forms.Panel();
            this.lblErrorClose = new System.Windows.Forms.LinkLabel();
            this.lblErrorDescription = new System.Windows.Forms.Label();
            this.lblErrorTitle = new Evdavex.Client.Office.Core.Util.ImageLabel();
            this.configureServerPanel = new System.Windows.Forms.Panel();
            this.btnServers = new Evdavex.Client.Office.Core.Accessibility.EvdavexButton();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.txtSearchTerm = new System.Windows.Forms.TextBox();
            this.lblSearchTerm = new System.Windows.Forms.Label();
            this.btnStartSearch = new Evdavex.Client.Office.Core.Accessibility.EvdavexButton();
            this.statusstripProgress = new System.Windows.Forms.StatusStrip();
            this.tspbProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnRefresh = new Evdavex.Client.Office.Core.Accessibility.EvdavexButton();
            this.btnDataroomTreeOpen = new Evdavex.Client.Office.Core.Accessibility.EvdavexButton();
            this.btnMainAction = new Evdavex.Client.Office.Core.Accessibility.EvdavexButton();
            this.btnCreateFolder = new Evdavex.Client.Office.Core.Accessibility.EvdavexButton();
            this.btnShowRecent = new Evdavex.Client.Office.Core.Accessibility.EvdavexButton();
            this.btnSearch = new Evdavex.Client.Office.Core.Accessibility.EvdavexButton();
            this.dataroomBrowser = new Evdavex.Client.Office.Core.Controls.DataroomBrowser();
            this.pnlSaveOptions.SuspendLayout();
            this.pnlError.SuspendLayout();
            this.configureServerPanel.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.statusstripProgress.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSaveOptions
            // 
            this.pnlSaveOptions.Controls.Add(this.chkSaveAsPDF);
            this.pnlSaveOptions.Controls.Add(this.txtName);
            this.pnlSaveOptions.Controls.Add(this.lblName);
            this.pnlSaveOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSaveOptions.Location = new System.Drawing.Point(0, 112);
            this.pnlSaveOptions.Name = "pnlSaveOptions";
            this.pnlSaveOptions.Size = new System.Drawing.Size(260, 74);
            this.pnlSaveOptions.TabIndex = 1;
            // 
            // chkSaveAsPDF
            // 
            this.chkSaveAsPDF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSaveAsPDF.Location = new System.Drawing.Point(7, 50);
            this.chkSaveAsPDF.Name = "chkSaveAsPDF";
            this.chkSaveAsPDF.Size = new System.Drawing.Size(242, 17);
            this.chkSaveAsPDF.TabIndex = 2;
            this.chkSaveAsPDF.Text = "Save As PDF";
            this.chkSaveAsPDF.UseVisualStyleBackColor = true;
            this.chkSaveAsPDF.CheckedChanged += new System.EventHandler(this.chkSaveAsPDF_CheckedChanged);
            this.chkSaveAsPDF.Enter += new System.EventHandler(this.chkSaveAsPDF_Enter);
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(7, 24);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(242, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Location = new System.Drawing.Point(7, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(242, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // pnlError
            // 
            this.pnlError.BackColor = System.Drawing.SystemColors.Window;
            this.pnlError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlError.Controls.Add(this.lblErrorClose);
            this.pnlError.Controls.Add(this.lblErrorDescription);
            this.pnlError.Controls.Add(this.lblErrorTitle);
            this.pnlError.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlError.Location = new System.Drawing.Point(0, 186);
            this.pnlError.Margin = new System.Windows.Forms.Padding(5);
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new System.Drawing.Size(260, 99);
            this.pnlError.TabIndex = 4;
            this.pnlError.Visible = false;
            // 
            // lblErrorClose
            // 
            this.lblErrorClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblErrorClose.Location = new System.Drawing.Point(166, 3);
            this.lblErrorClose.Name = "closeLabel";
            this.lblErrorClose.Size = new System.Drawing.Size(89, 16);
            this.lblErrorClose.TabIndex = 2;
            this.lblErrorClose.TabStop = true;
            this.lblErrorClose.Text = "Close";
            this.lblErrorClose.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblErrorClose.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // lblErrorDescription
            // 
            this.lblErrorDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblErrorDescription.AutoSize = true;
            this.lblErrorDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorDescription.Location = new System.Drawing.Point(3, 25);
            this.lblErrorDescription.MaximumSize = new System.Drawing.Size(337, 0);
            this.lblErrorDescription.Name = "lblErrorDescription";
            this.lblErrorDescription.Size = new System.Drawing.Size(97, 15);
            this.lblErrorDescription.TabIndex = 1;
            this.lblErrorDescription.Text = "An error occured";
            // 
            // lblErrorTitle
            // 
            this.lblErrorTitle.AutoSize = true;
            this.lblErrorTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblErrorTitle.Image")));
            this.lblErrorTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorTitle.Location = new System.Drawing.Point(2, 3);
            this.lblErrorTitle.Name = "lblErrorTitle";
            this.lblErrorTitle.Size = new System.Drawing.Size(19, 16);
            this.lblErrorTitle.TabIndex = 0;
            this.lblErrorTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // configureServerPanel
            // 
            this.configureServerPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.configureServerPanel.Controls.Add(this.btnServers);
            this.configureServerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.configureServerPanel.Location = new System.Drawing.Point(0, 285);
            this.configureServerPanel.Name = "configureServerPanel";
            this.configureServerPanel.Size = new System.Drawing.Size(260, 90);
            this.configureServerPanel.TabIndex = 5;
            this.configureServerPanel.Visible = false;
            // 
            // btnServers
            // 
            this.btnServers.AccessibleName = "";
            this.btnServers.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnServers.BackColor = System.Drawing.Color.Transparent;
            this.btnServers.FlatAppearance.BorderSize = 0;
            this.btnServers.Image = ((System.Drawing.Image)(resources.GetObject("btnServers.Image")));
            this.btnServers.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnServers.Location = new System.Drawing.Point(73, 6);
            this.btnServers.MaximumSize = new System.Drawing.Size(110, 77);
            this.btnServers.MinimumSize = new System.Drawing.Size(110, 77);
            this.btnServers.Name = "btnServers";
            this.btnServers.Size = new System.Drawing.Size(110, 77);
            this.btnServers.TabIndex = 0;
            this.btnServers.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnServers.TextKeyAccessibleName = "";
            this.btnServers.TextKeyName = "";
            this.btnServers.UseVisualStyleBackColor = false;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.txtSearchTerm);
            this.pnlSearch.Controls.Add(this.lblSearchTerm);
            this.pnlSearch.Controls.Add(this.btnStartSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 60);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(260, 52);
            this.pnlSearch.TabIndex = 0;
            this.pnlSearch.Visible = false;
            // 
            // txtSearchTerm
            // 
            this.txtSearchTerm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchTerm.Location = new System.Drawing.Point(7, 23);
            this.txtSearchTerm.Name = "txtSearchTerm";
            this.txtSearchTerm.Size = new System.Drawing.Size(199, 20);
            this.txtSearchTerm.TabIndex = 1;
            this.txtSearchTerm.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearchTerm_KeyUp);
            // 
            // lblSearchTerm
            // 
            this.lblSearchTerm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearchTerm.Location = new System.Drawing.Point(7, 7);
            this.lblSearchTerm.Name = "lblSearchTerm";
            this.lblSearchTerm.Size = new System.Drawing.Size(242, 13);
            this.lblSearchTerm.TabIndex = 0;
            this.lblSearchTerm.Text = "Search term:";
            // 
            // btnStartSearch
            // 
            this.btnStartSearch.AccessibleName = "";
            this.btnStartSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartSearch.Location = new System.Drawing.Point(212, 21);
            this.btnStartSearch.Name = "btnStartSearch";
            this.btnStartSearch.Size = new System.Drawing.Size(37, 23);
            this.btnStartSearch.TabIndex = 2;
            this.btnStartSearch.TextKeyAccessibleName = "";
            this.btnStartSearch.TextKeyName = "";
            this.btnStartSearch.UseVisualStyleBackColor = true;
            this.btnStartSearch.Click += new System.EventHandler(this.btnStartSearch_Click);
            // 
            // statusstripProgress
            // 
            this.statusstripProgress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.statusstripProgress.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.statusstripProgress.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspbProgress,
            this.lblStatus});
            this.statusstripProgress.Location = new System.Drawing.Point(0, 507);
            this.statusstripProgress.Name = "statusstripProgress";
            this.statusstripProgress.Size = new System.Drawing.Size(260, 22);
            this.statusstripProgress.SizingGrip = false;
            this.statusstripProgress.TabIndex = 20;
            this.statusstripProgress.Visible = false;
            // 
            // tspbProgress
            // 
            this.tspbProgress.MarqueeAnimationSpeed = 0;
            this.tspbProgress.Name = "tspbProgress";
            this.tspbProgress.Size = new System.Drawing.Size(100, 16);
            this.tspbProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // pnlButtons
            // 
            this.pnlButtons.ColumnCount = 6;
            this.pnlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.pnlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.pnlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.pnlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.pnlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.pnlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlButtons.Controls.Add(this.btnRefresh, 5, 0);
            this.pnlButtons.Controls.Add(this.btnDataroomTreeOpen, 5, 1);
            this.pnlButtons.Controls.Add(this.btnMainAction, 0, 0);
            this.pnlButtons.Controls.Add(this.btnCreateFolder, 4, 0);
            this.pnlButtons.Controls.Add(this.btnShowRecent, 2, 0);
            this.pnlButtons.Controls.Add(this.btnSearch, 3, 0);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.RowCount = 2;
            this.pnlButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.pnlButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.pnlButtons.Size = new System.Drawing.Size(260, 60);
            this.pnlButtons.TabIndex = 3;
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleName = "";
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(233, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(24, 24);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.TextKeyAccessibleName = "";
            this.btnRefresh.TextKeyName = "";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnDataroomTreeOpen
            // 
            this.btnDataroomTreeOpen.AccessibleName = "";
            this.btnDataroomTreeOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDataroomTreeOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenTreeBrowser.Image")));
            this.btnDataroomTreeOpen.Location = new System.Drawing.Point(233, 33);
            this.btnDataroomTreeOpen.Name = "btnOpenTreeBrowser";
            this.btnDataroomTreeOpen.Size = new System.Drawing.Size(24, 24);
            this.btnDataroomTreeOpen.TabIndex = 5;
            this.btnDataroomTreeOpen.TextKeyAccessibleName = "";
            this.btnDataroomTreeOpen.TextKeyName = "";
            this.btnDataroomTreeOpen.UseVisualStyleBackColor = true;
            this.btnDataroomTreeOpen.Click += new System.EventHandler(this.btnCreateFolder_Click);
            // 
            // btnMainAction
            // 
            this.btnMainAction.AccessibleName = "";
            this.btnMainAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMainAction.Enabled = false;
            this.btnMainAction.Image = ((System.Drawing.Image)(resources.GetObject("btnMainAction.Image")));
            this.btnMainAction.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMainAction.Location = new System.Drawing.Point(3, 3);
            this.btnMainAction.Name = "btnMainAction";
            this.pnlButtons.SetRowSpan(this.btnMainAction, 2);
            this.btnMainAction.Size = new System.Drawing.Size(94, 54);
            this.btnMainAction.TabIndex = 0;
            this.btnMainAction.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMainAction.TextKeyAccessibleName = "";
            this.btnMainAction.TextKeyName = "";
            this.btnMainAction.UseVisualStyleBackColor = true;
            this.btnMainAction.Click += new System.EventHandler(this.btnMainAction_Click);
            // 
            // btnCreateFolder
            // 
            this.btnCreateFolder.AccessibleName = "";
            this.btnCreateFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateFolder.Enabled = false;
            this.btnCreateFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateFolder.Image")));
            this.btnCreateFolder.Location = new System.Drawing.Point(203, 3);
            this.btnCreateFolder.Name = "btnCreateFolder";
            this.btnCreateFolder.Size = new System.Drawing.Size(24, 23);
            this.btnCreateFolder.TabIndex = 3;
            this.btnCreateFolder.TextKeyAccessibleName = "";
            this.btnCreateFolder.TextKeyName = "";
            this.btnCreateFolder.UseVisualStyleBackColor = true;
            this.btnCreateFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
            this.btnCreateFolder.Enter += new System.EventHandler(this.btnCreateFolder_Enter);
            // 
            // btnShowRecent
            // 
            this.btnShowRecent.AccessibleName = "";
            this.btnShowRecent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowRecent.Image = ((System.Drawing.Image)(resources.GetObject("btnShowRecent.Image")));
            this.btnShowRecent.Location = new System.Drawing.Point(143, 3);
            this.btnShowRecent.Name = "btnShowRecent";
            this.btnShowRecent.Size = new System.Drawing.Size(24, 23);
            this.btnShowRecent.TabIndex = 1;
            this.btnShowRecent.TextKeyAccessibleName = "";
            this.btnShowRecent.TextKeyName = "";
            this.btnShowRecent.UseVisualStyleBackColor = true;
            this.btnShowRecent.Click += new System.EventHandler(this.btnRecent_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleName = "";
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Enabled = false;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(173, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(24, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.TextKeyAccessibleName = "";
            this.btnSearch.TextKeyName = "";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Visible = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearchMenymi_Click);
            // 
            // dataroomBrowser
            // 
            this.dataroomBrowser.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.dataroomBrowser.AllowedExtensions = ((System.Collections.Generic.IEnumerable<string>)(resources.GetObject("dataroomBrowser.AllowedExtensions")));
            this.dataroomBrowser.AllowFolderNavigation = true;
            this.dataroomBrowser.ApplicationInfo = null;
            this.dataroomBrowser.CurrentItem = null;
            this.dataroomBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataroomBrowser.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.dataroomBrowser.Location = new System.Drawing.Point(0, 375);
            this.dataroomBrowser.Margin = new System.Windows.Forms.Padding(4);
            this.dataroomBrowser.Mode = Evdavex.Client.Common.Enums.DataroomBrowserViewMode.ReadOnly;
            this.dataroomBrowser.Name = "dataroomBrowser";
            this.dataroomBrowser.Size = new System.Drawing.Size(260, 154);
            this.dataroomBrowser.TabIndex = 2;
            // 
            // ActionPaneControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.dataroomBrowser);
            this.Controls.Add(this.statusstripProgress);
            this.Controls.Add(this.configureServerPanel);
            this.Controls.Add(this.pnlError);
            this.Controls.Add(this.pnlSaveOptions);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.pnlButtons);
            this.DoubleBuffered = true;
            this.Name = "ActionPaneControl";
            this.Size = new System.Drawing.Size(260, 529);
            this.Load += new System.EventHandler(this.ActionPaneControl_Load);
            this.SizeChanged += new System.EventHandler(this.ActionPaneControl_SizeChanged);
            this.pnlSaveOptions.ResumeLayout(false);
            this.pnlSaveOptions.PerformLayout();
            this.pnlError.ResumeLayout(false);
            this.pnlError.PerformLayout();
            this.configureServerPanel.ResumeLayout(false);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.statusstripProgress.ResumeLayout(false);
            this.statusstripProgress.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container for non-control components, here the tooltip, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected EvdavexButton btnRefresh;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// Its Click runs btnCreateFolder_Click, which opens the folder selector dialog.
        /// </summary>
        private EvdavexButton btnDataroomTreeOpen;
        private System.Windows.Forms.LinkLabel lblErrorClose;
        private ImageLabel lblErrorTitle;
        private EvdavexButton btnServers;
        protected System.Windows.Forms.ToolTip toolTip;
        protected System.Windows.Forms.CheckBox chkSaveAsPDF;
        protected System.Windows.Forms.TextBox txtName;
        /// <summary>
        /// Its Click runs btnNewFolder_Click, and its Enter updates its accessible name.
        /// </summary>
        protected EvdavexButton btnCreateFolder;
        /// <summary>
        /// Hidden and disabled by the designer; SetLocationButtonsEnabled changes only its enabled
        /// state.
        /// </summary>
        protected EvdavexButton btnSearch;
        protected EvdavexButton btnShowRecent;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.TextBox txtSearchTerm;
        private System.Windows.Forms.Label lblSearchTerm;
        private EvdavexButton btnStartSearch;
        protected System.Windows.Forms.Panel pnlSaveOptions;
        protected System.Windows.Forms.Panel pnlError;
        protected System.Windows.Forms.Label lblErrorDescription;
        protected System.Windows.Forms.Panel configureServerPanel;
        /// <summary>
        /// Only its Navigated, SelectionChanged, SelectionDoubleClick and Error events feed this
        /// pane's state, and Load subscribes all four.
        /// </summary>
        protected DataroomBrowser dataroomBrowser;
        private System.Windows.Forms.StatusStrip statusstripProgress;
        /// <summary>
        /// Handed, together with lblStatus and the status strip, to the progress service in the
        /// constructor.
        /// </summary>
        public System.Windows.Forms.ToolStripProgressBar tspbProgress;
        public System.Windows.Forms.ToolStripStatusLabel lblStatus;
        /// <summary>
        /// Created disabled in InitializeComponent; its Click raises MainAction.
        /// </summary>
        protected EvdavexButton btnMainAction;
        protected System.Windows.Forms.TableLayoutPanel pnlButtons;
    }
}
