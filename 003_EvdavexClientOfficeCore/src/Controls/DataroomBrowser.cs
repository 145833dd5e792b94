/*
 * A WinForms user control that lets the user browse configured servers, their datarooms and the
 * folder tree below them in one list, and that reports navigation, selection, drag, paste and
 * errors through events. Server calls run on BackgroundWorker threads: a public method shows a
 * loading row, starts a worker, and the worker's completed handler rebuilds the list through
 * ShowTreeCollection or the dataroom listing. CurrentItem is the shared notion of where the
 * browser stands; NavigateTo dispatches on the clicked row's tag to SetUp, ShowDatarooms,
 * LoadRecent or LoadFolder. Folders and datarooms that are reached are written to the settings
 * service as recents, and a recent can later be reopened directly. Failures go through ShowError,
 * which returns to the start view unless the error is an authentication error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using SydaRel.EvdavexServices;

using Evdavex.Client.Tools.Extensions;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Converters;
using Evdavex.Client.Office.Core.Accessibility;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common; 
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Office.Core.Caching;
using Evdavex.Client.Office.Core.Translations;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.Logging;

namespace Evdavex.Client.Office.Core.Controls
{
    public class DataroomBrowser : System.Windows.Forms.UserControl
    {
        #region Public Members

        #region Fields

        /// <summary>
        /// IDs of items to mark as selected on the next listing. ShowTreeCollection clears the list
        /// after one use, so callers must fill it again before each load that should preselect.
        /// </summary>
        readonly List<int> _preSelectItemIDs = new List<int>();

        #endregion

        #region Properties

        public List<int> PreSelectItemIDs
        {
            get { return _preSelectItemIDs; }
        }

        /// <summary>
        /// Must be set before any listing is shown, because recents and last-location lookups read
        /// its Application value.
        /// </summary>
        private IApplicationInfo _applicationInfo;
        public IApplicationInfo ApplicationInfo
        {
            get { return _applicationInfo; }
            set { _applicationInfo = value; }
        }


        #endregion

        #region Events

        
        /// <summary>
        /// Set to true after a dataroom listing fails, so that SetUp lists the single server
        /// instead of opening its datarooms again, which would start the same failing load once
        /// more. It is reset at the start of every dataroom load completion.
        /// </summary>
        private bool _reLoadLastLocation;

        /// <summary>
        /// Raised after AddRecent has stored the entry, with the entry and the application it was
        /// stored for.
        /// </summary>
        public event Action<IRecent, OneClientComponentType> RecentAdded;
        public event EventHandler ClipboardPaste;
        public event EventHandler<DataLoadEventArgs<ListView.SelectedListViewItemCollection>> DragItems;
        public event EventHandler<DataLoadEventArgs<EvdavexFault>> Error;
        public event EventHandler<DataLoadEventArgs<ListViewItem>> Navigated;
        public event EventHandler<DataLoadEventArgs<ListView.SelectedListViewItemCollection>> SelectionChanged;
        public event EventHandler<DataLoadEventArgs<ListViewItem>> SelectionDoubleClick;

        #endregion

        #region Constructors

        /// <summary>
        /// An empty AllowedExtensions means ShowTreeCollection shows documents of every extension.
        /// DoubleClick and KeyPress are hooked here, while InitializeComponent wires the other list
        /// events.
        /// </summary>
        public DataroomBrowser()
        {
            AllowedExtensions = new List<string>();
            Mode = default(DataroomBrowserViewMode);
            AllowFolderNavigation = true;

            InitializeComponent();

            lvBrowser.DoubleClick += list_DoubleClick;
            lvBrowser.KeyPress += lvBrowser_KeyPress;
        }

        /// <summary>
        /// Runs the default constructor first, then overrides navigation and the inner list's
        /// multi-select setting.
        /// </summary>
        public DataroomBrowser(bool allowFolderNavigation, bool allowMultiSelect) 
            : this()
        {
            AllowFolderNavigation = allowFolderNavigation;
            lvBrowser.MultiSelect = allowMultiSelect;
        }

        #endregion

        #region Properities
        private bool _allowFolderNavigation;
        /// <summary>
        /// When false, NavigateTo does not open datarooms or folders, SetUp ignores a last
        /// location, and the dataroom listing may preselect datarooms from PreSelectItemIDs.
        /// </summary>
        public bool AllowFolderNavigation
        {
            get { return _allowFolderNavigation; }
            set { _allowFolderNavigation = value; }
        }

        private IEnumerable<string> _allowdExtensions;
        /// <summary>
        /// Compared with Path.GetExtension, so entries need a leading dot; the lookup uses default
        /// string equality, so ".docx" does not match "Plan.DOCX".
        /// </summary>
        public IEnumerable<string> AllowedExtensions
        {
            get
            {
                return _allowdExtensions;
            }
            set
            {
                _allowdExtensions = value;
            }
        }

        private ListViewItem _currentItem;
        /// <summary>
        /// The row for the location currently shown. LoadRecent sets it to null on purpose so that
        /// ShowTreeCollection builds it from the loaded folder and raises Navigated.
        /// </summary>
        public ListViewItem CurrentItem
        {
            get { return _currentItem; }
            set { _currentItem = value; }
        }

        private DataroomBrowserViewMode _mode;
        /// <summary>
        /// Chooses through SelectionTypes which item types are requested from the server for each
        /// folder listing.
        /// </summary>
        public DataroomBrowserViewMode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }

        #endregion

        #region Methods

        public void SetInnerListViewAccessibleName(string accessibleName)
        {
            lvBrowser.AccessibleName = accessibleName;
        }

        /// <summary>
        /// Compares row text case-insensitively with the invariant culture, so "Reports" matches a
        /// row named "REPORTS".
        /// </summary>
        public bool Contains(string name)
        {
            return lvBrowser.Items.Cast<ListViewItem>().Any(x => string.Equals(x.Text, name, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Returns the tag of the first row whose text matches case-insensitively, or the default
        /// value when no row matches.
        /// </summary>
        public ItemTag GetItemTag(string name)
        {
            return lvBrowser.Items.Cast<ListViewItem>().Where(x => string.Equals(x.Text, name, StringComparison.InvariantCultureIgnoreCase)).Select(y => y.GetTag()).FirstOrDefault();
        }

        /// <summary>
        /// Shows the recent folders for this application, topped by a back row that returns to the
        /// location shown before, or to a folder-listing tag when nothing was shown yet.
        /// </summary>
        public void DisplayRecentItems()
        {
            this.RemoveAll();

            var previousItem = new ItemTag(ItemTagType.FolderListing);
            if (CurrentItem != null)
            {
                previousItem = CurrentItem.GetTag();
            }

            // A second 25-pixel column holds the delete buttons; with a 308-pixel list the first
            // column becomes 308 - 25 - 25 = 258 pixels.
            var dummyColumnHeader = new ColumnHeader();
            dummyColumnHeader.Width = 25;
            lvBrowser.Columns[0].Width = lvBrowser.Width - 25 - dummyColumnHeader.Width;
            lvBrowser.Columns.Add(dummyColumnHeader);

            var navBackListItem = new ListViewItem();
            navBackListItem.SetNavigateBack(previousItem);
            this.AddItemToList(navBackListItem);

            // Starts at 1 because row 0 is the back row. It is only raised for recents that were
            // actually added, so each button lands on its own recent's row.
            int index = 1;
            foreach (var item in DesignTime.SettingsService.GetRecents(this.ApplicationInfo.Application, RecentObjectType.Folder))
            {
                var toAdd = new ListViewItem(item.Name) { ToolTipText = item.Directory };
                var server = ServerHelper.GetServer(item, DesignTime.ServiceLocator);

                // Recents whose server can no longer be resolved are skipped, without a row or a
                // button.
                if (server != null)
                {
                    toAdd.AddTag(server, item, ItemType.Folder);
                    toAdd.LoadIcon(lvBrowser.SmallImageList);

                    var deleteButton = new EvdavexButton();

                    deleteButton.Image = Evdavex.Client.Common.Properties.Resources.delete;
                    deleteButton.Size = new System.Drawing.Size(22, 22);
                    // The recent is kept on the button so deleteButton_Click knows which entry to
                    // remove.
                    deleteButton.Tag = item;
                    deleteButton.Click += deleteButton_Click;
                    deleteButton.SetTranslatedAccessibleName("Btn_DataroomBrowser_DeleteRecentFolder_AccessibleName", item.Name);

                    this.AddItemToList(toAdd);

                    lvBrowser.AddEmbeddedControl(deleteButton, 1, index, DockStyle.None);
                    index++;
                }
            }

            SetInnerListViewAccessibleName("Lv_ActionPaneControl_Dataroom_RecentFolders_AccessibleName".TranslateKey());

            TryFocusAndSelectFirstItem();
        }

        /// <summary>
        /// Lists search hits under the current location; CurrentItem must be set, since its tag
        /// supplies the server, dataroom and back target for every hit.
        /// </summary>
        public void DisplaySearchResults(SearchResultCollection searchResultCollection)
        {
            this.RemoveAll();
            SetInnerListViewAccessibleName("Lv_ActionPaneControl_Dataroom_AccessibleName".TranslateKey());
            var treeItemCollection = CurrentItem.GetTag();
            var toAdd = new List<ListViewItem>();
            var navBackListItem = new ListViewItem();
            navBackListItem.SetNavigateBack(treeItemCollection);
            toAdd.Add(navBackListItem);

            if (searchResultCollection.TotalRowCount > 0)
            {
                // The counter is raised before the check, so the 30th hit breaks the loop and at
                // most 29 hits are listed even when TotalRowCount is larger.
                int resultCount = 0;
                foreach (SearchResult searchResult in searchResultCollection.DataSource)
                {
                    resultCount++;
                    if (resultCount >= 30) break;

                    var toAdd2 = new ListViewItem(searchResult.Name) { ToolTipText = GetTreeItemToolTip(treeItemCollection.Server, searchResult) };
                    // Each hit keeps the current location's tag as its parent, so navigating up
                    // from an opened hit returns to where the search started.
                    toAdd2.AddTag(treeItemCollection.Server, treeItemCollection.Dataroom, searchResult, treeItemCollection);
                    toAdd2.LoadIcon(lvBrowser.SmallImageList);
                    toAdd.Add(toAdd2);
                }
            }
            else
            {
                // A zero TotalRowCount produces a single no-hits row below the back row.
                var noSearchResults = new ListViewItem();
                noSearchResults.SetNoHits();
                toAdd.Add(noSearchResults);
                
            }


            // All rows are added in one batch so the list is redrawn once.
            AddItemsInRange(toAdd);
            TryFocusAndSelectFirstItem();
        }
        /// <summary>
        /// Opens the dataroom list of the server stored in the row's tag.
        /// </summary>
        public void LoadDatarooms(ListViewItem listViewItem)
        {
            var treeItemCollection = listViewItem.GetTag();
            ShowDatarooms(treeItemCollection.Server, this.ApplicationInfo);
        }

        /// <summary>
        /// Shows the loading row and raises Navigated before the fetch starts; LoadFolderDoWork
        /// fetches the children and LoadFolderRunWorkerCompleted draws them.
        /// </summary>
        public void LoadFolder(ListViewItem listViewItem)
        {
            this.SetLoading();
            CurrentItem = listViewItem;
            LoadFolderSelectionChanged();
            var treeItemCollection = listViewItem.GetTag();

            using (var bw = new BackgroundWorker())
            {
                bw.DoWork += LoadFolderDoWork;
                bw.RunWorkerCompleted += LoadFolderRunWorkerCompleted;
                // The row is passed along because the worker reads the folder's tag from it and
                // the completed handler needs the same tag for the nav-up row and recents.
                var args = new DataLoadEventArgs<IServerRequestResult<TreeItemCollection>> { Server = treeItemCollection.Server, ListViewItem = listViewItem };
                bw.RunWorkerAsync(args);
            }
        }

        /// <summary>
        /// Reloads whatever CurrentItem points at by navigating to it again; does nothing before
        /// any location is set.
        /// </summary>
        public void RefreshBrowser()
        {
            this.UIThread(() => { if (CurrentItem == null) return; NavigateTo(CurrentItem); this.TryFocusAndSelectFirstItem(); });
        }

        public void SelectAndFocus()
        {
            this.UIThread(() =>
                {
                    lvBrowser.Focus();
                });
        }

        /// <summary>
        /// The item count is read before the call, so an empty list only receives focus and nothing
        /// is selected.
        /// </summary>
        public void TryFocusAndSelectFirstItem()
        {
            this.SelectAndFocus();
            if (lvBrowser.Items.Count > 0)
            {
                this.UIThread(() =>
                    {
                        lvBrowser.Items[0].Focused = true;
                        lvBrowser.Items[0].Selected = true;
                    });
            }
        }

        /// <summary>
        /// Resets to the start view. With a last location and navigation allowed it reopens that
        /// location with authentication prompts blocked; otherwise it lists servers, or opens a
        /// sole server's datarooms directly.
        /// </summary>
        public void SetUp(IRecent lastLocation = null)
        {
            this.RemoveAll();

            CurrentItem = null;
            SetInnerListViewAccessibleName("Lv_ActionPaneControl_Dataroom_AccessibleName".TranslateKey());

            if (AllowFolderNavigation && lastLocation != null)
            {
                // The true argument makes LoadRecentDoWork block authentication prompts for this
                // automatic reload.
                LoadRecent(lastLocation, true);
                return;
            }

            var servers = DesignTime.SettingsService.GetServers();
            foreach (var serverConfig in servers)
            {
                var server = ServerHelper.GetServer(serverConfig, DesignTime.ServiceLocator);
                if (server != null)
                {
                    var serverLv = new ListViewItem(serverConfig.URL);
                    serverLv.AddTag(server);
                    serverLv.LoadIcon(lvBrowser.SmallImageList);
                    // With exactly one server the server row is skipped and its datarooms open
                    // directly, unless the previous dataroom load failed.
                    if (servers.Count() == 1)
                    {
                        if (!_reLoadLastLocation)
                        {
                            LoadDatarooms(serverLv);
                            return;
                        }
                    }
                    this.AddItemToList(serverLv);
                }
            }
            // Zero configured servers leave one placeholder row with the translated message.
            if (servers.Count() == 0)
            {
                var dummy = new ListViewItem(DesignTime.TranslationService.Translate("Lbl_NoServersConfigured"));
                dummy.SetNoServers();
                this.AddItemToList(dummy);
            }
        }

        #endregion
        #endregion

        #region Private Members

        #region Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imgLstTreeIcons;
        private ListViewEx lvBrowser;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ToolTip toolTip1;

        #endregion

        #region Properties

        #endregion

        #region Methods

        /// <summary>
        /// Writes the entry to the settings service first, so RecentAdded handlers can already read
        /// it from there.
        /// </summary>
        private void AddRecent(IRecent itm)
        {
            var appId = this.ApplicationInfo.Application;
            DesignTime.SettingsService.AddRecent(itm, appId);
            if (RecentAdded != null)
            {
                RecentAdded.Invoke(itm, appId);
            }
        }

        private void AddItemToList(ListViewItem itm)
        {
            this.UIThread(() => { lvBrowser.Items.Add(itm); });
        }

        /// <summary>
        /// Wraps the additions in BeginUpdate and EndUpdate so the list repaints once rather than
        /// for each row.
        /// </summary>
        private void AddItemsInRange(List<ListViewItem> itms)
        {
            this.UIThread(() =>
                {
                    lvBrowser.BeginUpdate();
                    foreach (var itm in itms)
                    {
                        lvBrowser.Items.Add(itm);
                    }
                    lvBrowser.EndUpdate();
                });
        }

        /// <summary>
        /// Raises Navigated with CurrentItem and then focuses the first row; nothing happens,
        /// including the focus, when no handler is attached.
        /// </summary>
        private void LoadFolderSelectionChanged()
        {
            if (Navigated == null)
            {
                return;
            }

            var args = new DataLoadEventArgs<ListViewItem>
                {
                    Data = CurrentItem
                };

            Navigated.Invoke(this, args);
            TryFocusAndSelectFirstItem();
        }

        /// <summary>
        /// Skipped once the control is disposed, since a worker may finish after the control has
        /// gone. Removes embedded buttons and the progress bar, the rows, and the extra column,
        /// then lets the first column fill the width less 25 pixels.
        /// </summary>
        private void RemoveAll()
        {
            this.UIThread(() => { if (this.IsDisposed) { return; } lvBrowser.RemoveAllEmbeddedControls(); lvBrowser.Items.Clear(); if (lvBrowser.Columns.Count > 1) { lvBrowser.Columns.RemoveAt(1); } if (lvBrowser.Columns.Count > 0) { lvBrowser.Columns[0].Width = lvBrowser.Width - 25; } });
        }

        #region Deligates

        /// <summary>
        /// Removes the recent held by the clicked button and redraws the recent list, which also
        /// rebuilds all buttons so their row indexes line up again.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            if (btn.Tag == null || !(btn.Tag is ServerWrappedObject)) { return; }
            var itm = (Recent)btn.Tag;

            DesignTime.SettingsService.RemoveRecent(itm);
            this.DisplayRecentItems();
        }

        /// <summary>
        /// Only scrolls the given row into view; a null row is ignored.
        /// </summary>
        private void selectTreeItem(ListViewItem selectItem)
        {
            this.UIThread(() => {
                if (selectItem == null) {
                    return;
                }
                selectItem.EnsureVisible();
            });
        }

        /// <summary>
        /// Maps Mode to the item types requested from the server: folders only for document
        /// collections, folders and documents for documents, and all three for any other mode.
        /// </summary>
        private ItemType[] SelectionTypes()
        {
            switch (Mode)
            {
                case DataroomBrowserViewMode.DocumentCollections:
                    return new ItemType[] { ItemType.Folder };
                case DataroomBrowserViewMode.Documents:
                    return new ItemType[] { ItemType.Folder, ItemType.Document };
                default:
                    return new ItemType[] { ItemType.Folder, ItemType.Document, ItemType.DocCollection };
            }
        }

        /// <summary>
        /// Builds a multi-line tooltip: the path first, then modification time and, where set and
        /// known to the server, the security category name; documents also show their size when
        /// known.
        /// </summary>
        private string GetTreeItemToolTip(IServer server, TreeItem treeItem)
        {
            if (treeItem == null) return string.Empty;
            var result = string.Empty;

            // Path segments are joined as "Root / Sub" and shown as "Root/Sub".
            result += DesignTime.TranslationService.Translate("Lbl_FilePath") + " " + treeItem.Path.Replace(" / ", @"/");

            switch (treeItem.Type)
            {
                case ItemType.Document:
                    var document = treeItem as Document;
                    if (document != null)
                    {
                        if (document.Size != null)
                        {
                            result += Environment.NewLine + DesignTime.TranslationService.Translate("Lbl_FileSize") + " " + StringUtil.GetFilesizeString(document.Size.Value);
                        }
                        result += Environment.NewLine + DesignTime.TranslationService.Translate("Lbl_FileModified") + " " + document.ContentModified;
                        if (document.SecurityCategoryID != null)
                        {
                            // The category is looked up per item on the server, after
                            // LoadFolderDoWork or LoadRecentDoWork has requested the dataroom's
                            // categories.
                            var securityCategory = server.GetSecurityCategory(treeItem.DataroomID, document.SecurityCategoryID.Value);
                            if (securityCategory != null)
                            {
                                result += Environment.NewLine + DesignTime.TranslationService.Translate("Lbl_SecCatName") + " " + securityCategory.Name;
                            }
                        }
                    }
                    break;
                case ItemType.Folder:
                    result += Environment.NewLine + DesignTime.TranslationService.Translate("Lbl_FileModified") + " " + treeItem.Modified;
                    var folder = treeItem as Folder;
                    if (folder != null)
                    {
                        if (folder.SecurityCategoryID != null)
                        {
                            var securityCategory = server.GetSecurityCategory(treeItem.DataroomID, folder.SecurityCategoryID.Value);
                            if (securityCategory != null)
                            {
                                result += Environment.NewLine + DesignTime.TranslationService.Translate("Lbl_SecCatName") + " " + securityCategory.Name;
                            }
                        }
                    }
                    break;
                case ItemType.DocCollection:
                    result += Environment.NewLine + DesignTime.TranslationService.Translate("Lbl_FileModified") + " " + treeItem.Modified;
                    var docCollection = treeItem as DocCollection;
                    if (docCollection != null)
                    {
                        if (docCollection.SecurityCategoryID != null)
                        {
                            var securityCategory = server.GetSecurityCategory(treeItem.DataroomID, docCollection.SecurityCategoryID.Value);
                            if (securityCategory != null)
                            {
                                result += Environment.NewLine + DesignTime.TranslationService.Translate("Lbl_SecCatName") + " " + securityCategory.Name;
                            }
                        }
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Load datarooms
        /// </summary>
        private void ShowDatarooms(IServer server, IApplicationInfo appInfo)
        {
            // Shows the loading row, points CurrentItem at a fresh server row, raises Navigated
            // and records the server as a recent before LoadDatasRoomDoWork fetches the datarooms.
            this.SetLoading();

            var toAdd = new ListViewItem(server.URL);
            toAdd.AddTag(server);
            CurrentItem = toAdd;
            LoadFolderSelectionChanged();

            this.AddRecent(toAdd.GetTag().GetRecentFolderRepresentation(appInfo));

            using (var bw = new BackgroundWorker())
            {
                bw.DoWork += LoadDatasRoomDoWork;
                bw.RunWorkerCompleted += LoadDataRoomRunWorkerCompleted;
                var args = new DataLoadEventArgs<IServerRequestResult<DataroomCollection>> { Server = server };
                bw.RunWorkerAsync(args);
            }
        }

        /// <summary>
        /// Decides what opening a row means from its tag; the checks run in order, so a loading row
        /// is ignored before any other test, and a plain document row falls through without doing
        /// anything.
        /// </summary>
        private void NavigateTo(ListViewItem listViewItem)
        {
            var itemTag = listViewItem.GetTag();
            if (!itemTag.IsRecent)
            {
                SetInnerListViewAccessibleName("Lv_ActionPaneControl_Dataroom_AccessibleName".TranslateKey());
            }

            if (itemTag.IsLoading)
            {
                return;
            }

            // Error rows and the server-listing row return to the start view and report the new
            // location.
            if (itemTag.IsError || itemTag.IsServerListing)
            {
                SetUp();
                LoadFolderSelectionChanged();
                return;
            }

            // A recent that stands for a whole server opens its dataroom list; any other recent
            // reloads through LoadRecent with prompts left as they are.
            if (itemTag.IsRecent)
            {
                if (itemTag.IsServer)
                {
                    ShowDatarooms(itemTag.Server, this.ApplicationInfo);
                    return;
                }
                LoadRecent(itemTag.WrappedObject, false);
                return;
            }

            if (itemTag.IsServer)
            {
                LoadDatarooms(listViewItem);
                return;
            }

            if (AllowFolderNavigation)
            {
                if (itemTag.IsDataroom || itemTag.ItemType == ItemType.Folder)
                {
                    LoadFolder(listViewItem);
                }
            }
        }

        #region Events

        #region Recent LoadDatarooms

        /// <summary>
        /// Runs on the worker thread and only fetches; the result travels back inside the same
        /// argument object for the completed handler.
        /// </summary>
        private void LoadDatasRoomDoWork(object sender, DoWorkEventArgs e)
        {
            var args = ListViewHelper.Args<IServerRequestResult<DataroomCollection>>(e);
            args.Data = args.Server.GetDatarooms();
            ListViewHelper.Args(e, args);
        }

        /// <summary>
        /// The disposed check comes first because the worker may finish after the control was
        /// closed.
        /// </summary>
        private void LoadDataRoomRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            _reLoadLastLocation = false;

            var args = ListViewHelper.Args<IServerRequestResult<DataroomCollection>>(e);
            var result = args.Data;
            if (result.Result != RequestResultCode.OK)
            {
                // When the stored last location points at a server rather than a folder (ObjectID
                // -1), the server's recent entry is removed so the failing server is not reopened
                // automatically.
                var settingsReacentLastLocation = DesignTime.SettingsService.GetLastLocation(ApplicationInfo.Application);
                if (settingsReacentLastLocation != null && settingsReacentLastLocation.ObjectID == -1)
                {
                    DesignTime.SettingsService.RemoveRecent(args.Server.URLWithoutProtocol);
                }

                // Set before ShowError, whose SetUp would otherwise open this single server's
                // datarooms again at once.
                _reLoadLastLocation = true;
                ShowError(result.Error);
                return;
            }

            var dataroomCollection = result.Data;
            this.RemoveAll();

            // navigate up to the server tree
            if (DesignTime.SettingsService.GetServers().Count() > 1)
            {
                var navUp = new ListViewItem();
                var firstItem = new ItemTag(ItemTagType.ServerListing);
                navUp.SetNavigateUp(firstItem);
                this.AddItemToList(navUp);
            }

            ListViewItem firstListViewItem = null;
            foreach (var dataroom in dataroomCollection.DataSource)
            {
                // Locked and read-only datarooms are left out of the list.
                if (dataroom.Status == DataroomStatus.Locked || dataroom.Status == DataroomStatus.ReadOnly) continue;
                
                var toAdd = new ListViewItem(dataroom.Name) { ToolTipText = dataroom.DRCName };
                toAdd.AddTag(args.Server, dataroom, new ItemTag(args.Server));
                toAdd.LoadIcon(lvBrowser.SmallImageList);
                // Datarooms are only preselected when folder navigation is off, as in a pure
                // dataroom picker.
                if (!AllowFolderNavigation)
                {
                    if (PreSelectItemIDs.Contains(dataroom.ID))
                    {
                        toAdd.Selected = true;
                        firstListViewItem = toAdd;
                    }
                }
                this.AddItemToList(toAdd);
            }

            if (firstListViewItem != null)
            {
                selectTreeItem(firstListViewItem);
            }
            // Focuses and selects the first row, which is the nav-up row when one was added.
            TryFocusAndSelectFirstItem();
        }
        #endregion

        #region Recent LoadFolder

        /// <summary>
        /// Runs on the worker thread: fetches the folder's children of the types chosen by Mode
        /// and, on success, prepares data that the listing needs.
        /// </summary>
        private void LoadFolderDoWork(object sender, DoWorkEventArgs e)
        {
            var args = ListViewHelper.Args<IServerRequestResult<TreeItemCollection>>(e);
            var itemTag = args.ListViewItem.GetTag();
            var objectId = itemTag.ObjectID;
            args.Data = itemTag.Server.GetChildItems(objectId, SelectionTypes());
            if (args.Data.Result == RequestResultCode.OK)
            {
                if (itemTag.Dataroom != null)
                {
                    if (itemTag.Dataroom.AllowSecurityCategories != null && itemTag.Dataroom.AllowSecurityCategories.Value)
                    {
                        // Requested only for datarooms that allow security categories; the
                        // returned value is not kept here.
                        itemTag.Server.GetSecurityCategories(itemTag.Dataroom.ID);
                    }
                }

                // The tag may have been built without the folder item, for example from a dataroom
                // row; ShowTreeCollection needs it to name CurrentItem.
                if (itemTag.TreeItem == null)
                {
                    itemTag.TreeItem = (TreeItem)itemTag.Server.GetItem(objectId, 0).Data;
                }
            }

            ListViewHelper.Args(e, args);
        }

        /// <summary>
        /// Runs on the thread that started the worker. On failure it shows the error; on success
        /// ShowTreeCollection draws the children.
        /// </summary>
        private void LoadFolderRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var args = ListViewHelper.Args<IServerRequestResult<TreeItemCollection>>(e);
            IServerRequestResult<TreeItemCollection> result = args.Data;
            var itemTag = args.ListViewItem.GetTag();
            if (result.Result != RequestResultCode.OK)
            {
                if (result.Error.IsAuthenticationError)
                {
                    // After an authentication failure the folder is still recorded as a recent
                    // when a last location exists, so it can be reopened once the user has signed
                    // in.
                    if (DesignTime.SettingsService.GetLastLocation(this.ApplicationInfo.Application) != null)
                    {
                        this.AddRecent(new Common.DataContainer.Recent(ServerWrappedObjectConverter.ItemTagConvert(itemTag), this.ApplicationInfo.Application, RecentObjectType.Folder));
                    }
                }
                ShowError(result.Error);
                return;
            }
            var treeItemCollection = result.Data;
            ShowTreeCollection(treeItemCollection, args.Server, itemTag.Dataroom, itemTag);
        }
        #endregion

        #region Recent LoadRecent
        /// <summary>
        /// Reopens a stored recent; DataroomID -1 means the recent is a server, so its dataroom
        /// list is shown instead of a folder.
        /// </summary>
        private void LoadRecent(IRecent itemTag, bool verboseAuthentication)
        {
            var lastServer = ServerHelper.GetServer(itemTag, DesignTime.ServiceLocator);

            // A recent whose server is no longer configured falls back to the start view.
            if (lastServer == null)
            {
                SetUp();
                return;
            }

            if (itemTag.DataroomID == -1)
            {
                ShowDatarooms(lastServer, this.ApplicationInfo);
                return;
            }

            this.SetLoading();
            // Cleared so ShowTreeCollection builds CurrentItem from the loaded folder and raises
            // Navigated.
            CurrentItem = null;

            using (var bw = new BackgroundWorker())
            {
                bw.DoWork += LoadRecentDoWork;
                bw.RunWorkerCompleted += LoadRecentRunWorkerCompleted;
                // ExtraData carries the prompt flag into the worker, which later replaces it with
                // the dataroom request result for the completed handler.
                var args = new DataLoadEventArgs<IServerRequestResult<TreeItemCollection>> { ItemTag = new ItemTag(lastServer, itemTag), ExtraData = verboseAuthentication };
                bw.RunWorkerAsync(args);
            }
        }

        /// <summary>
        /// Loads the recent folder's children, then checks the dataroom and the folder itself; a
        /// deleted or missing folder is dropped from recents and the dataroom root folder is listed
        /// in its place.
        /// </summary>
        private void LoadRecentDoWork(object sender, DoWorkEventArgs e)
        {
          var args = ListViewHelper.Args<IServerRequestResult<TreeItemCollection>>(e);
          // Read before the try block so the catch block can still restore the prompt level.
          bool verboseAuthentication = (bool)args.ExtraData;
          try
          {
            var currentItemTag = args.ItemTag;

            // The prompt level is changed only for this load and reset further down. An exception
            // raised between these two points is caught below and logged, and the reset is
            // still made there.
            if (verboseAuthentication)
            {
                // disable all verbose messageboxes
                currentItemTag.Server.SetPromptLevel(AuthenticationPrompt.Blocking);
            }

            // If this first request fails, ExtraData still holds the flag, and the completed
            // handler stops at the failed result before reading it.
            args.Data = currentItemTag.Server.GetChildItems(currentItemTag.ObjectID, SelectionTypes());
            if (args.Data.Result == RequestResultCode.OK)
            {
                IServerRequestResult<Dataroom> getDataroomResult = currentItemTag.Server.GetDataroom(currentItemTag.WrappedObject.DataroomID);
                // Stored whether it succeeded or not; LoadRecentRunWorkerCompleted returns to
                // SetUp when it failed.
                args.ExtraData = getDataroomResult;
                if (getDataroomResult.Result == RequestResultCode.OK)
                {
                    if (args.ItemTag.TreeItem == null)
                    {
                        bool itemNotFound = false;
                        // read current folder info (name, guid)
                        IServerRequestResult<BLItem> getItemResult = currentItemTag.Server.GetItem(currentItemTag.WrappedObject.ObjectID, 0);
                        if (getItemResult.Result == RequestResultCode.OK)
                        {
                            args.ItemTag.TreeItem = (TreeItem)getItemResult.Data;
                            if (args.ItemTag.TreeItem.IsDeleted)
                            {
                                // if folder name and guid is equal, but folder is deleted we cannot use this item
                                args.ItemTag.TreeItem = null;
                                itemNotFound = true;
                            }
                            else
                            {
                                if (currentItemTag.Dataroom != null)
                                {
                                    if (currentItemTag.Dataroom.AllowSecurityCategories != null && currentItemTag.Dataroom.AllowSecurityCategories.Value)
                                    {
                                        currentItemTag.Server.GetSecurityCategories(currentItemTag.Dataroom.ID);
                                    }
                                }
                            }
                        }
                        // do not use GetErrorMap (compare the fault code directly)
                        else if (getItemResult.Error.SubCode == EvdavexFaultCode.ItemNotFound)
                        {
                            // ItemNotFound
                            itemNotFound = true;
                        }

                        if (itemNotFound)
                        {
                            // it was a recent folder, but it does not exist anymore
                            if (verboseAuthentication)
                            {
                                // On the automatic reload the server's own recent entry is removed
                                // as well as the folder's.
                                DesignTime.SettingsService.RemoveRecent(currentItemTag.Server.URLWithoutProtocol);
                            }
                            DesignTime.SettingsService.RemoveRecent(currentItemTag.WrappedObject);

                            // take the dataroom folder
                            args.Data = currentItemTag.Server.GetChildItems(getDataroomResult.Data.RootFolderID, SelectionTypes());
                            // and read it's info (name, guid)
                            IServerRequestResult<BLItem> getRootItemResult = currentItemTag.Server.GetItem(getDataroomResult.Data.RootFolderID, 0);
                            if (getRootItemResult.Result == RequestResultCode.OK)
                            {
                                args.ItemTag.TreeItem = (TreeItem)getRootItemResult.Data;
                            }
                        }
                    }
                }
                // do not use GetErrorMap (compare the fault code directly)
                else if (getDataroomResult.Error.SubCode == EvdavexFaultCode.DataroomNotFound)
                {
                    // DataroomNotFound
                    DesignTime.SettingsService.RemoveRecent(currentItemTag.WrappedObject);
                }
            }

            if (verboseAuthentication)
            {
                // reset prompt level
                currentItemTag.Server.SetPromptLevel(AuthenticationPrompt.Prompt);
            }
            ListViewHelper.Args(e, args);
          }
          catch (Exception ex)
          {
            Logger.Write("Error LoadRecentDoWork: " + ex);
            if (verboseAuthentication)
            {
                // reset prompt level
                args.ItemTag.Server.SetPromptLevel(AuthenticationPrompt.Prompt);
            }
            // A null result tells the completed handler the load broke, which then returns to
            // SetUp.
            args.Data = null;
            ListViewHelper.Args(e, args);
          }
        }

        /// <summary>
        /// Checks the outcome in order: a failed child request is shown as an error, a missing or
        /// failed part leads back to SetUp, and only a complete result is drawn.
        /// </summary>
        private void LoadRecentRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
          try
          {
            var args = ListViewHelper.Args<IServerRequestResult<TreeItemCollection>>(e);
              IServerRequestResult<TreeItemCollection> result = args.Data;
              if (result != null && result.Result != RequestResultCode.OK)
              {
                  ShowError(result.Error);
                  // ShowError leaves the view as it is on an authentication error; here that is the loading row.
                  if (result.Error.IsAuthenticationError)
                  {
                      SetUp();
                  }
                  return;
              }

              var dataroomResult = args.ExtraData as IServerRequestResult<Dataroom>;
              // Any other failed step, or a folder that could not be resolved, sends the user back
              // to the start view.
              if (result == null || dataroomResult == null || dataroomResult.Result != RequestResultCode.OK || args.ItemTag.TreeItem == null)
              {
                  // something is corrupted (let the user select from datarooms or a server
                  SetUp();
                  return;
              }
              // The dataroom comes from the separate request, because a recent's tag may not carry
              // one.
              Dataroom dataroom = dataroomResult.Data;
            var currentItemTag = args.ItemTag;

            ShowTreeCollection(result.Data, currentItemTag.Server, dataroom, currentItemTag);
          }
          catch (Exception ex)
          {
            // Exceptions here are only logged, so the list keeps whatever was last drawn.
            Logger.Write("Error LoadRecentRunWorkerCompleted: " + ex);
          }
        }
        #endregion

        #region MouseDownEvents
        /// <summary>
        /// Acts on the first selected row only; with several rows selected the others are ignored.
        /// </summary>
        private void list_DoubleClick(object sender, EventArgs e)
        {
            if (lvBrowser.SelectedItems.Count == 0)
            {
                return;
            }
            var sender2 = lvBrowser.SelectedItems[0];

            // Navigation happens before SelectionDoubleClick is raised, so handlers already see
            // the new CurrentItem once a folder load has started.
            NavigateTo(sender2);

            if (this.SelectionDoubleClick != null)
            {
                var args = new DataLoadEventArgs<ListViewItem>
                {
                    Data = sender2
                };

                // The original sender is passed on, which is null when the Enter key triggered
                // this handler.
                this.SelectionDoubleClick.Invoke(sender, args);
            }
        }


        
        /// <summary>
        /// Hands over the whole current selection rather than only the dragged row, with a null
        /// sender.
        /// </summary>
        private void lvList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }

            if (this.DragItems != null)
            {
                var args = new DataLoadEventArgs<ListView.SelectedListViewItemCollection>
                {
                    Data = lvBrowser.SelectedItems
                };

                this.DragItems.Invoke(null, args);
            }
        }

        /// <summary>
        /// Ctrl+A selects only documents and document collections, leaving folders and navigation
        /// rows unselected.
        /// </summary>
        private void lvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A)
            {
                if (e.Control)
                {
                    foreach (ListViewItem itm in lvBrowser.Items)
                    {
                        if (itm.GetTag().ItemType == ItemType.Document || itm.GetTag().ItemType == ItemType.DocCollection)
                        {
                            itm.Selected = true;
                        }
                    }
                }
            }
            // Both Shift+Insert and Ctrl+V raise ClipboardPaste, with null sender and arguments.
            if ((e.Shift && e.KeyCode == Keys.Insert) || (e.Control && e.KeyCode == Keys.V))
            {
                if (this.ClipboardPaste != null)
                {
                    this.ClipboardPaste.Invoke(null, null);
                }
            }
        }

        /// <summary>
        /// Character 13 is carriage return, so Enter opens the selection the same way a
        /// double-click does.
        /// </summary>
        private void lvBrowser_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                list_DoubleClick(null, null);
            }
        }
        #endregion

        /// <summary>
        /// Keeps the first column filling the list minus 25 pixels, and minus the second column
        /// when one exists: at 308 pixels with a 100-pixel second column it becomes 183.
        /// </summary>
        private void lvBrowser_Resize(object sender, EventArgs e)
        {
            if (lvBrowser.Columns.Count == 1)
            {
                lvBrowser.Columns[0].Width = lvBrowser.Width - 25;
            }
            else
            {
                lvBrowser.Columns[0].Width = lvBrowser.Width - 25 - lvBrowser.Columns[1].Width;
            }
        }

        private void lvBrowser_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectionChanged == null)
            {
                return;
            }

            // An empty selection is reported as null data rather than as an empty collection.
            var args = new DataLoadEventArgs<ListView.SelectedListViewItemCollection>
            {
                Data = lvBrowser.SelectedItems.Count == 0 ? null : lvBrowser.SelectedItems
            };

            this.SelectionChanged.Invoke(sender, args);
        }


        #endregion
        #endregion
        /// <summary>
        /// Replaces the rows with one loading row and a marquee progress bar in a 100-pixel second
        /// column; RemoveAll later removes that column again.
        /// </summary>
        private void SetLoading()
        {
            this.UIThread(() =>
                {
                    if (this.IsDisposed)
                    {
                        return;
                    }
                    lvBrowser.Items.Clear();
                    var dummyColumnHeader = new ColumnHeader();
                    dummyColumnHeader.Width = 100;
                    lvBrowser.Columns[0].Width = lvBrowser.Width - 25 - dummyColumnHeader.Width;
                    lvBrowser.Columns.Add(dummyColumnHeader);
                    lvBrowser.Items.Add(new ListViewItem().SetLoading());
                    var progressBar = new ProgressBar { Style = ProgressBarStyle.Marquee };
                    lvBrowser.AddEmbeddedControl(progressBar, 1, 0, DockStyle.Fill);
                }
            );
        }

        /// <summary>
        /// Returns to the start view for every error except an authentication ServerException,
        /// where the view is left as it is, then raises Error with the fault and a null sender.
        /// </summary>
        private void ShowError(Common.ServerOperations.Services.IServerException error)
        {
            // handle cached credentials
            bool doSetUp = true;

            var serverException = error as ServerException;
            if (serverException != null)
            {
                if (serverException.IsAuthenticationError)
                {
                    doSetUp = false;
                }
            }
            if (doSetUp)
            {
                this.SetUp();
            }

            if (Error != null)
            {
                var args = new DataLoadEventArgs<EvdavexFault>
                {
                    Exception = error
                };

                this.Error.Invoke(null, args);
            }
        }

        /// <summary>
        /// Draws a folder listing: a nav-up row, then the children filtered by AllowedExtensions,
        /// then sets CurrentItem when it is still null, records the folder as a recent and focuses
        /// the first row.
        /// </summary>
        private void ShowTreeCollection(TreeItemCollection data, IServer server, Dataroom dataroom, IItemTag currentItemTag)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }
                this.RemoveAll();
                // The shared cache is emptied on every listing before the new data is built.
                Cache.Instance.Clear();

                data.Build();
                var toBeAdded = new List<ListViewItem>();
                var navUp = new ListViewItem();
                // A known parent tag is the usual way up. A reopened recent has none, so the way
                // up is built from its item's parent ID, or leads to the server's dataroom list
                // when the item has no parent (ParentID -1).
                if (currentItemTag.ParentTag != null)
                {
                    navUp.SetNavigateUp(currentItemTag.ParentTag);
                }
                else if (currentItemTag.IsRecent)
                {
                    ItemTag goUpItem = null;
                    if (currentItemTag.TreeItem != null && currentItemTag.TreeItem.ParentID != -1)
                    {
                        goUpItem = new ItemTag(server, new Common.DataContainer.Recent(ServerWrappedObjectConverter.TreeItemConvert(currentItemTag.TreeItem.ParentID, currentItemTag.Server), this.ApplicationInfo.Application, RecentObjectType.Folder));
                    }
                    else
                    {
                        goUpItem = new ItemTag(currentItemTag.Server) { IsServer = true };
                    }
                    navUp.SetNavigateUp(goUpItem);
                }
                else
                {
                    navUp.SetNavigateUp(currentItemTag.ParentTag);
                }
                toBeAdded.Add(navUp);

                ListViewItem postSelect = null;
                foreach (var treeItem in data.DataSource)
                {
                    // Only documents are filtered; folders and document collections are always
                    // listed.
                    if (AllowedExtensions.Any())
                    {
                        if (treeItem.Type == ItemType.Document)
                        {
                            if (!AllowedExtensions.Contains(Path.GetExtension(treeItem.Name)))
                            {
                                continue;
                            }
                        }
                    }

                    var toAdd = new ListViewItem(treeItem.Name) { ToolTipText = GetTreeItemToolTip(server, treeItem) };
                    toAdd.AddTag(server, dataroom, treeItem, currentItemTag);
                    toAdd.LoadIcon(lvBrowser.SmallImageList);

                    // Every preselected row is marked, but only the first is scrolled into view.
                    if (PreSelectItemIDs.Contains(treeItem.ID))
                    {
                        toAdd.Selected = true;
                        if (postSelect == null)
                        {
                            postSelect = toAdd;
                        }
                    }
                    toBeAdded.Add(toAdd);
                }

                AddItemsInRange(toBeAdded);
                selectTreeItem(postSelect);

                // Set only when the listing came from a recent, since LoadFolder sets CurrentItem
                // before loading; this requires TreeItem, which LoadRecentRunWorkerCompleted
                // checks.
                if (CurrentItem == null)
                {
                    var currentItemTag2 = new ListViewItem(currentItemTag.TreeItem.Name) { ToolTipText = GetTreeItemToolTip(server, currentItemTag.TreeItem) };
                    currentItemTag2.AddTag(server, dataroom, currentItemTag.TreeItem, currentItemTag);
                    currentItemTag2.LoadIcon(lvBrowser.SmallImageList);

                    CurrentItem = currentItemTag2;
                    LoadFolderSelectionChanged();
                }


                // clear preselect
                PreSelectItemIDs.Clear();

                // dont add server to recents
                if (!currentItemTag.IsServer)
                {
                    // Only folders and datarooms become recents; reopening an existing recent
                    // stores that same entry again.
                    if (currentItemTag.ItemType == ItemType.Folder || currentItemTag.IsDataroom)
                    {
                        if (currentItemTag.IsRecent)
                        {
                            // reset last used time
                            this.AddRecent(currentItemTag.WrappedObject);
                        }
                        else
                        {
                            this.AddRecent(new Common.DataContainer.Recent(ServerWrappedObjectConverter.ItemTagConvert(currentItemTag), this.ApplicationInfo.Application, RecentObjectType.Folder));
                        }
                    }
                }

                TryFocusAndSelectFirstItem();
            }
            catch (Exception ex)
            {
                // Any exception while drawing is logged and reported as a ServerException, which
                // is not an authentication error, so ShowError returns to the start view.
                Logger.Write("ShowTreeCollection(): Error : " + ex);
                ShowError(new ServerException(ex));
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the image list and tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-column list with no header in detail view, with item tooltips and an image
        /// list, and wires drag, selection, key-down and resize handlers; DoubleClick and KeyPress
        /// are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataroomBrowser));
            this.imgLstTreeIcons = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lvBrowser = new ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // imgLstTreeIcons
            // 
            this.imgLstTreeIcons.SetImageStream(resources.GetObject("imgLstTreeIcons.ImageStream"), 17);
            this.imgLstTreeIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLstTreeIcons.Images.SetKeyName(0, "article.png");
            this.imgLstTreeIcons.Images.SetKeyName(1, "discussion.png");
            this.imgLstTreeIcons.Images.SetKeyName(2, "doccollection.png");
            this.imgLstTreeIcons.Images.SetKeyName(3, "document.png");
            this.imgLstTreeIcons.Images.SetKeyName(4, "document_unknown.png");
            this.imgLstTreeIcons.Images.SetKeyName(5, "favicon.ico");
            this.imgLstTreeIcons.Images.SetKeyName(6, "link.png");
            this.imgLstTreeIcons.Images.SetKeyName(7, "loading.gif");
            this.imgLstTreeIcons.Images.SetKeyName(8, "nothing_found.png");
            this.imgLstTreeIcons.Images.SetKeyName(9, "error.png");
            this.imgLstTreeIcons.Images.SetKeyName(10, "folder.png");
            this.imgLstTreeIcons.Images.SetKeyName(11, "nav_up.png");
            this.imgLstTreeIcons.Images.SetKeyName(12, "nav_back.png");
            this.imgLstTreeIcons.Images.SetKeyName(13, "dr.png");
            this.imgLstTreeIcons.Images.SetKeyName(14, "server.png");
            this.imgLstTreeIcons.Images.SetKeyName(15, "server_edit.png");
            this.imgLstTreeIcons.Images.SetKeyName(16, "hourglass.png");
            // 
            // lvBrowser
            // 
            this.lvBrowser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBrowser.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvBrowser.HideSelection = false;
            this.lvBrowser.Location = new System.Drawing.Point(0, 0);
            this.lvBrowser.Name = "lvBrowser";
            this.lvBrowser.ShowItemToolTips = true;
            this.lvBrowser.Size = new System.Drawing.Size(308, 457);
            this.lvBrowser.SmallImageList = this.imgLstTreeIcons;
            this.lvBrowser.TabIndex = 1;
            this.lvBrowser.UseCompatibleStateImageBehavior = false;
            this.lvBrowser.View = System.Windows.Forms.View.Details;
            this.lvBrowser.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvList_ItemDrag);
            this.lvBrowser.SelectedIndexChanged += new System.EventHandler(this.lvBrowser_SelectedIndexChanged);
            this.lvBrowser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvList_KeyDown);
            this.lvBrowser.Resize += new System.EventHandler(this.lvBrowser_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 308;
            // 
            // DataroomBrowser
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvBrowser);
            this.Name = "DataroomBrowser";
            this.Size = new System.Drawing.Size(308, 457);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
