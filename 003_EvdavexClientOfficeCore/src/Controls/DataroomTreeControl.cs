/*
 * Shows the servers and datarooms from the user's settings as a lazily loaded WinForms tree, with
 * optional checkboxes for picking items. Setup builds one node per server, each with a loading
 * placeholder child. Expanding a node fetches its children on a BackgroundWorker: datarooms for a
 * server, a subtree for a dataroom or folder. Subtrees are merged into the dataroom's shared Tree
 * and copied into nodes on the UI thread by SyncTreeNode. Setup must run first, because it sets
 * the view mode, extension filter, checkbox mode and last location that every later load reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.ServerOperations.Services;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Caching;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Extensions;
using Evdavex.Client.Tools.Wrappers;

namespace Evdavex.Client.Office.Core.Controls
{
    public class DataroomTreeControl : UserControl
    {
        /// <summary>
        /// Allowed document extensions including the dot, such as ".pdf"; null or empty lets every
        /// document through.
        /// </summary>
        private string[] _fileExtensionFilter;
        /// <summary>
        /// Set when Setup found exactly one server, so loaded datarooms go at the top level instead
        /// of under a server node.
        /// </summary>
        private bool _firstServerNodeLoaded;
        /// <summary>
        /// Last location read in Setup; while set, nodes on its server, dataroom or path are
        /// expanded as they load.
        /// </summary>
        private IRecent _gotoLocation;
        /// <summary>
        /// Holds Setup's showCheckBoxes argument; when true, checkboxes are on and the tree shows
        /// and pre-checks ItemsToCheck entries.
        /// </summary>
        private bool _hideCheckBoxes;
        private DataroomTreeViewMode _viewMode;

        private IContainer components;
        private TreeView treeDataroom;
        private ImageList imgLstTreeIcons;
        private ContextMenuStrip ctxMenu;
        private ToolStripMenuItem ctxMenuDelete;
        private ToolStripMenuItem toolStripMenuItem1;

        public DataroomTreeControl()
        {
            InitializeComponent();

            // Starting with empty collections lets AfterCheck and the count lookups run before a
            // caller assigns either property.
            CheckedNodes = new List<TreeNode>();
            ItemsToCheck = new Recent[0];
        }

        public event EventHandler<DataLoadEventArgs<TreeNode>> SelectionDoubleClick;

        public event EventHandler<TreeViewEventArgs> TreeNodeChanged;

        public event EventHandler<DataLoadEventArgs<List<TreeNode>>> TreeNodeCheckedChanged;

        /// <summary>
        /// Kept in step by treeDataroom_AfterCheck; the same list instance is passed to
        /// TreeNodeCheckedChanged handlers.
        /// </summary>
        public List<TreeNode> CheckedNodes { get; set; }

        /// <summary>
        /// Items to pre-check in checkbox mode; entries are matched on ServerUrl, DataroomID and
        /// ObjectID.
        /// </summary>
        public Recent[] ItemsToCheck { get; set; }

        /// <summary>
        /// Fetches the dataroom list for the server in the node's tag on a worker thread;
        /// LoadDatarooms_RunWorkerCompleted turns the result into nodes.
        /// </summary>
        public void LoadDatarooms(TreeNode node)
        {
            var tag = TreeHelper.GetTag(node);

            using (var bw = new BackgroundWorker())
            {
                bw.DoWork += LoadDatarooms_DoWork;
                bw.RunWorkerCompleted += LoadDatarooms_RunWorkerCompleted;
                var args = new DataLoadEventArgs<IServerRequestResult<DataroomCollection>>();
                args.Server = tag.Server;
                args.TreeNode = node;
                bw.RunWorkerAsync(args);
            }
        }

        /// <summary>
        /// Fetches the subtree under a dataroom or folder node on a worker thread, reporting
        /// progress so nodes are synced on the UI thread as data arrives.
        /// </summary>
        public void LoadTree(TreeNode node)
        {
            using (var bw = new BackgroundWorker())
            {
                bw.WorkerReportsProgress = true;
                bw.WorkerSupportsCancellation = true;
                bw.DoWork += LoadTree_DoWork;
                bw.RunWorkerCompleted += LoadTree_RunWorkerCompleted;
                bw.ProgressChanged += LoadTree_ProgressChanged;
                bw.RunWorkerAsync(node);
            }
        }

        /// <summary>
        /// Signature used to marshal RemoveNodeFromTree onto the UI thread.
        /// </summary>
        public delegate void IntParameterDelegate(TreeNode node);

        /// <summary>
        /// Removes a node on the UI thread; called from a worker it re-enters itself through
        /// Invoke, which waits for the removal. A null node or a disposed control does nothing.
        /// </summary>
        public void RemoveNodeFromTree(TreeNode node)
        {
            if (node == null)
            {
                return;
            }

            if (!InvokeRequired)
            {
                if (IsDisposed)
                {
                    return;
                }

                node.Remove();
            }
            else
            {
                Invoke(new IntParameterDelegate(RemoveNodeFromTree), new object[] { node });
            }
        }

        /// <summary>
        /// Signature used to marshal SyncTreeNode onto the UI thread.
        /// </summary>
        public delegate void SyncParameterDelegate(TreeNode oNode, TreeItem item, bool bReset);

        /// <summary>
        /// Clearing the nodes and the shared Cache first makes a repeated Setup start from an empty
        /// tree.
        /// </summary>
        public void Setup(bool gotoLastLocation, DataroomTreeViewMode viewMode, string[] fileExtensionFilter, bool showCheckBoxes, IApplicationInfo applicationInfo)
        {
            treeDataroom.Nodes.Clear();
            Cache.Instance.Clear();

            _viewMode = viewMode;
            _fileExtensionFilter = fileExtensionFilter;
            _hideCheckBoxes = showCheckBoxes;

            if (gotoLastLocation)
            {
                _gotoLocation = DesignTime.SettingsService.GetLastLocation(applicationInfo.Application);
            }

            this.treeDataroom.CheckBoxes = this._hideCheckBoxes;

            var servers = DesignTime.SettingsService.GetServers();

            foreach (var serverConfig in servers)
            {
                var server = ServerHelper.GetServer(serverConfig, DesignTime.ServiceLocator);

                if (server != null)
                {
                    // With a single server, the only top-level node is a placeholder and datarooms
                    // load at once. The method then returns, so no server node is made.
                    if (servers.Count() == 1)
                    {
                        var rootNode = new TreeNode("[ " + DesignTime.TranslationService.Translate("Lbl_Loading") + " ]");
                        TreeHelper.AddTag(rootNode, server);
                        rootNode.ImageKey = "hourglass.png";
                        rootNode.SelectedImageKey = "hourglass.png";
                        AddNodeSynced(this.treeDataroom.Nodes, rootNode, true);
                        _firstServerNodeLoaded = true;
                        LoadDatarooms(rootNode);
                        return;
                    }

                    // In checkbox mode the label shows how many items to check are on this server,
                    // for example three matches give "url (3)".
                    var checkString = string.Empty;

                    if (_hideCheckBoxes)
                    {
                        var count = ItemsToCheck.Count(i => i.ServerUrl == serverConfig.UrlWithoutProtocol);

                        if (count > 0)
                        {
                            checkString = " (" + count + ")";
                        }
                    }

                    var dataroomNode = new TreeNode(serverConfig.URL + checkString);
                    TreeHelper.AddTag(dataroomNode, server);
                    TreeHelper.LoadIcon(dataroomNode, this.imgLstTreeIcons);
                    AddNodeSynced(this.treeDataroom.Nodes, dataroomNode, true);

                    // The placeholder child gives the server node an expander; expanding it calls
                    // TreeDataroomAfterExpand, which loads the datarooms.
                    var dummyNode = new TreeNode("[ " + DesignTime.TranslationService.Translate("Lbl_Loading") + " ]");
                    TreeHelper.AddTag(dummyNode, server);
                    dummyNode.ImageKey = "hourglass.png";
                    dummyNode.SelectedImageKey = "hourglass.png";
                    AddNodeSynced(dataroomNode.Nodes, dummyNode, true);

                    // The saved ServerUrl has its trailing slash trimmed, so "host/" matches a
                    // server whose UrlWithoutProtocol is "host"; expanding here starts that
                    // server's load.
                    if (_gotoLocation != null && _gotoLocation.ServerUrl.TrimEnd('/') == serverConfig.UrlWithoutProtocol)
                    {
                        dataroomNode.Expand();
                    }
                }
            }
        }

        /// <summary>
        /// Adds one item node with its tag, icon and loading placeholder. AddNodeSynced gets false,
        /// so the node keeps its checkbox.
        /// </summary>
        public void AddItem(TreeNodeCollection nodes, ItemTag itemTag, BLItem item)
        {
            var itemNode = new TreeNode(item.Name);
            TreeHelper.SetTag(itemNode, itemTag.Server, itemTag.Dataroom, (TreeItem)item);
            TreeHelper.LoadIcon(itemNode, this.treeDataroom.ImageList);
            TreeHelper.SetLoading(itemNode, this.treeDataroom);
            AddNodeSynced(nodes, itemNode, false);
        }

        /// <summary>
        /// Replaces the contents of a collection with a single error node. Any exception that is
        /// not a ServerException also clears the shared Cache.
        /// </summary>
        public void ShowError(TreeNodeCollection nodes, IServerException exception)
        {
            ClearNodes(nodes);
            var itemNode = new TreeNode();
            TreeHelper.SetError(itemNode);
            var archive = (exception as ServerException);
            if (archive != null)
            {
                itemNode.Text = archive.Message;
            }
            else
            {
                itemNode.Text = exception.Message;
                Cache.Instance.Clear();
            }

            AddNodeSynced(nodes, itemNode, true);
        }

        public void SetInnerTreeViewAccessibleName(string accessibleName)
        {
            this.treeDataroom.AccessibleName = accessibleName;
        }

        /// <summary>
        /// Handles expansion of a node not yet loaded: server nodes load datarooms, dataroom nodes
        /// always load their tree, and other items load only while IsTreeSync is unset.
        /// LoadTree_DoWork sets that flag, which stops a second fetch.
        /// </summary>
        protected void TreeDataroomAfterExpand(object sender, TreeViewEventArgs e)
        {
            var tag = TreeHelper.GetTag(e.Node);
            if (tag != null)
            {
                if (!tag.Loaded)
                {
                    if (tag.IsServer)
                    {
                        LoadDatarooms(e.Node);
                    }
                    else if (tag.IsDataroom)
                    {
                        LoadTree(e.Node);
                    }
                    else if (!tag.IsTreeSync)
                    {
                        LoadTree(e.Node);
                    }
                }
            }
        }

        /// <summary>
        /// Adds through UIThread so worker callbacks can call it. With expand true in checkbox
        /// mode, the checkbox is hidden, so server, dataroom, placeholder and error nodes cannot be
        /// checked.
        /// </summary>
        private void AddNodeSynced(TreeNodeCollection nodes, TreeNode child, bool expand)
        {
            this.UIThread(delegate
            {
                nodes.Add(child);

                if (this._hideCheckBoxes && expand)
                {
                    TreeHelper.HideCheckBox(child, this.treeDataroom);
                }
            });
        }

        private void ClearNodes(TreeNodeCollection nodes)
        {
            this.UIThread(delegate
            {
                if (IsDisposed)
                {
                    return;
                }

                nodes.Clear();
            });
        }

        /// <summary>
        /// Archive mode lists folders only, FileBrowser adds documents, and every other mode also
        /// adds tasks.
        /// </summary>
        private ItemType[] GetIncludedItemTypes()
        {
            switch (this._viewMode)
            {
                case DataroomTreeViewMode.Archive:
                    return new[] { ItemType.Folder };
                case DataroomTreeViewMode.FileBrowser:
                    return new[] { ItemType.Folder, ItemType.Document };
                default:
                    return new[] { ItemType.Folder, ItemType.Document, ItemType.Task };
            }
        }

        private void LoadDatarooms_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            var args = ListViewHelper.Args<IServerRequestResult<DataroomCollection>>(e);
            var data = args.Data;

            // In single-server mode the results go at the top level, so the lone placeholder root
            // is cleared; otherwise they replace the placeholder under the server node.
            var root = _firstServerNodeLoaded ? treeDataroom.Nodes : args.TreeNode.Nodes;

            if (data.Result != RequestResultCode.Success)
            {
                this.ShowError(root, data.Error);
                return;
            }

            var datarooms = data.Data;

            this.ClearNodes(root);

            foreach (var dataroom in datarooms.DataSource)
            {
                var checkString = string.Empty;

                // The count here also matches the dataroom ID, so each dataroom label shows only
                // its own items to check.
                if (_hideCheckBoxes)
                {
                    var count = ItemsToCheck.Count(i => i.ServerUrl == args.Server.URLWithoutProtocol && i.DataroomID == dataroom.ID);

                    if (count > 0)
                    {
                        checkString = " (" + count + ")";
                    }
                }

                var dataroomNode = new TreeNode(dataroom.Name + checkString);

                TreeHelper.AddTag(dataroomNode, args.Server, dataroom);
                AddNodeSynced(root, dataroomNode, true);

                // SetLoading gives the dataroom node a placeholder child so it can be expanded;
                // its tree is fetched on first expansion.
                TreeHelper.LoadIcon(TreeHelper.SetLoading(dataroomNode, this.treeDataroom), this.imgLstTreeIcons);

                // Expanding the dataroom of the saved location starts its LoadTree at once and
                // scrolls it into view.
                if (_gotoLocation != null && _gotoLocation.DataroomID == dataroom.ID)
                {
                    this.UIThread(delegate
                                    {
                                        dataroomNode.Expand();
                                        dataroomNode.EnsureVisible();
                                    });
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread; the server call result is stored back into the same args for
        /// the completed handler.
        /// </summary>
        private void LoadDatarooms_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = ListViewHelper.Args<IServerRequestResult<DataroomCollection>>(e);
            args.Data = args.Server.GetDatarooms();
            ListViewHelper.Args(e, args);
        }

        /// <summary>
        /// Runs on the worker thread, so node changes go through ShowError and the progress report
        /// instead of touching the tree directly.
        /// </summary>
        private void LoadTree_DoWork(object sender, DoWorkEventArgs e)
        {
            var node = e.Argument as TreeNode;
            var tag = TreeHelper.GetTag(node);
            // Setting this before the fetch makes later expansions of a non-dataroom node skip
            // LoadTree.
            tag.IsTreeSync = true;

            int startIndex = 0;
            var result = tag.Dataroom.Tree;
            try
            {
                bool moreData;
                do
                {
                    moreData = false;

                    if ((e.Cancel))
                    {
                        return;
                    }

                    var itemTypes = GetIncludedItemTypes();

                    // A dataroom node has no item of its own, so its subtree starts at the
                    // dataroom's root folder.
                    var rootId = tag.TreeItem.ID;
                    if (tag.IsDataroom)
                    {
                        rootId = tag.Dataroom.RootFolderID;
                    }

                    var treeResult = tag.Server.GetSubTree(rootId, itemTypes);

                    if (treeResult.Result != RequestResultCode.Success)
                    {
                        if (node != null)
                        {
                            // The error node replaces the node's children. e.Result stays null, so
                            // LoadTree_RunWorkerCompleted does nothing.
                            ShowError(node.Nodes, treeResult.Error);
                        }

                        return;
                    }

                    var subResult = treeResult.Data;

                    if (subResult != null)
                    {
                        startIndex += Int32.MaxValue;
                        moreData = startIndex < subResult.TotalRowCount;
                        subResult.Build();

                        // For a folder or item node the tag's item is replaced by the freshly
                        // built root, which carries the fetched children that
                        // LoadTree_ProgressChanged syncs from.
                        if (!tag.IsDataroom)
                        {
                            tag.TreeItem = subResult.Root;
                            if (node != null)
                            {
                                node.Name = subResult.Root.Name;
                            }
                        }

                        // Merging into the dataroom's shared Tree lets every node of that dataroom
                        // see the fetched items.
                        result.MergeTree(subResult);

                        var reporter = sender as BackgroundWorker;
                        if (reporter != null)
                        {
                            // The node goes along as user state so LoadTree_ProgressChanged, on
                            // the UI thread, knows which subtree to sync.
                            reporter.ReportProgress((startIndex * 100) / subResult.TotalRowCount, node);
                        }
                    }
                } while (moreData);
            }
            catch (Exception ex)
            {
                // Failures are logged and shown to the user. Execution then falls through, so
                // e.Result is still set and the completed handler runs.
                DesignTime.ExceptionService.HandleException(ex, "LoadTreeDoWork() Failure: ", new object[0]);
                UserInteractionHelper.Instance.NotifyError(new WindowWrapper(this), ex.Message, null, false);
            }

            e.Result = node;
        }

        /// <summary>
        /// Walks the subtree breadth first from the loaded node, syncing each node with its tag's
        /// item. Nodes whose only child is still a placeholder are left for their own expansion,
        /// and nodes without an item lose their children.
        /// </summary>
        private void LoadTree_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            var node = e.UserState as TreeNode;

            var tag = TreeHelper.GetTag(node);
            TreeItemCollection result = tag.Dataroom.Tree;
            var type = tag.TreeItem.Type;
            var queue = new Queue<TreeNode>();

            queue.Enqueue(node);
            while (queue.Count > 0)
            {
                TreeNode curNode = queue.Dequeue();
                var curTag = TreeHelper.GetTag(curNode);
                var curTreeItem = curTag.TreeItem;

                if (curTreeItem != null)
                {
                    // A full rebuild happens when the node is the tree's root item or the result
                    // starts at row 0. Otherwise only missing children are added.
                    bool reset = (object.Equals(result.Root, curTreeItem) || result.StartRowIndex == 0);
                    SyncTreeNode(curNode, curTreeItem, reset);

                    foreach (TreeNode subNode in curNode.Nodes)
                    {
                        if (!TreeHelper.GetTag(subNode).IsLoading)
                        {
                            queue.Enqueue(subNode);
                        }
                    }
                }
                else
                {
                    curNode.Nodes.Clear();
                }
            }
        }

        /// <summary>
        /// After a successful load, a remaining placeholder at the top of the node's children is
        /// removed. The node is marked synced so that expanding it again does not reload it.
        /// </summary>
        private void LoadTree_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            var node = e.Result as TreeNode;
            if (node != null)
            {
                if (node.Nodes.Count > 0)
                {
                    if (TreeHelper.GetTag(node.FirstNode).IsLoading)
                    {
                        RemoveNodeFromTree(node.FirstNode);

                        TreeHelper.GetTag(node).IsTreeSync = true;
                    }
                }
            }
        }

        /// <summary>
        /// Copies an item's children into a node's child nodes on the UI thread, re-entering itself
        /// through Invoke when called from another thread.
        /// </summary>
        private void SyncTreeNode(TreeNode oNode, TreeItem item, bool bReset)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SyncParameterDelegate(SyncTreeNode), new object[] { oNode, item, bReset });
                return;
            }

            if (this.IsDisposed)
            {
                return;
            }

            var tag = TreeHelper.GetTag(oNode);
            // An item with no children whose node holds only a placeholder is left alone, so the
            // node keeps its expander until its own fetch runs.
            if (item.Children.Count == 0 && oNode.Nodes.Count == 1)
            {
                if (TreeHelper.GetTag(oNode.Nodes[0]).IsLoading)
                {
                    return;
                }
            }

            IEnumerable<TreeItem> subNodes;
            if (bReset)
            {
                oNode.Nodes.Clear();
                subNodes = item.Children;
            }
            else
            {
                // Without a reset, only children not already shown by a loaded node are added,
                // using the equality that TreeItem provides.
                subNodes = item.Children.Except(
                    oNode
                    .Nodes.OfType<TreeNode>()
                    .Select(n => new { Node = n, Tag = TreeHelper.GetTag(n) })
                    .Where(a => !a.Tag.IsLoading && a.Tag.TreeItem != null)
                    .Select(a => a.Tag.TreeItem));
            }

            var toExpand = new List<TreeNode>();

            // BeginUpdate and EndUpdate bracket the batch so the tree redraws once. Expansion
            // waits until after EndUpdate, because expanding can start more loads.
            treeDataroom.BeginUpdate();
            foreach (var c in subNodes)
            {
                // The dataroom's root discussion and task folders and any Site items are never
                // shown.
                if (c.ID != tag.Dataroom.RootDiscussionFolderID && c.ID != tag.Dataroom.RootTaskFolderID)
                {
                    if (c.Type != SydaRel.EvdavexServices.ItemType.Site)
                    {
                        if (c.Type == ItemType.Document)
                        {
                            if (_fileExtensionFilter != null && _fileExtensionFilter.Length > 0)
                            {
                                // Path.GetExtension keeps the dot and the case, so "report.pdf"
                                // gives ".pdf". The filter match is an exact string compare, so it
                                // must hold ".pdf" in the same case.
                                var extension = Path.GetExtension(c.Name);
                                if (string.IsNullOrWhiteSpace(extension) || !_fileExtensionFilter.Contains(extension))
                                {
                                    continue;
                                }
                            }
                        }

                        var node = new TreeNode(c.Name);
                        TreeHelper.SetTag(node, tag.Server, tag.Dataroom, c);
                        TreeHelper.LoadIcon(node, treeDataroom.ImageList);
                        oNode.Nodes.Add(node);

                        // Only folders get a placeholder, because only they can be expanded to
                        // load more.
                        if (c is Folder)
                        {
                            TreeHelper.SetLoading(node, this.treeDataroom);
                        }

                        if (this._hideCheckBoxes)
                        {
                            if (this.ItemsToCheck.Any(i => i.ServerUrl == tag.Server.URLWithoutProtocol && i.DataroomID == tag.Dataroom.ID && i.ObjectID == c.ID))
                            {
                                node.Checked = true;
                                toExpand.Add(node);
                            }
                        }

                        // Any item whose Path occurs inside the saved Directory lies on the way to
                        // the last location, so it is opened.
                        if (_gotoLocation != null && _gotoLocation.Directory.IndexOf(c.Path) != -1)
                        {
                            toExpand.Add(node);
                        }

                        if (c.ID == tag.Dataroom.RootFolderID)
                        {
                            toExpand.Add(node);
                        }
                    }
                }
            }
            treeDataroom.EndUpdate();

            // Each queued node is expanded, scrolled into view and selected in turn, so the last
            // one stays selected. Expanding can trigger TreeDataroomAfterExpand and a further
            // load.
            foreach (var expand in toExpand)
            {
                expand.Expand();
                expand.EnsureVisible();
                treeDataroom.SelectedNode = expand;
            }
        }

        private void treeDataroom_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (TreeNodeChanged != null)
            {
                TreeNodeChanged(sender, e);
            }
        }

        /// <summary>
        /// Only a left-button double-click on a selected node raises SelectionDoubleClick; keyboard
        /// or other buttons do nothing.
        /// </summary>
        private void treeDataroom_DoubleClick(object sender, EventArgs e)
        {
            if (this.treeDataroom.SelectedNode == null)
            {
                return;
            }

            var node = this.treeDataroom.SelectedNode;
            var mouseEvent = e as MouseEventArgs;

            if (SelectionDoubleClick != null)
            {
                if (mouseEvent != null && mouseEvent.Button == MouseButtons.Left)
                {
                    DataLoadEventArgs<TreeNode> args = new DataLoadEventArgs<TreeNode>();
                    args.Data = node;
                    SelectionDoubleClick.Invoke(sender, args);
                }
            }
        }

        /// <summary>
        /// Checking a node adds it once and lets TreeHelper.CheckParents update its ancestors.
        /// Unchecking removes it and unchecks its children through TreeHelper.CheckChildren, which
        /// can raise this handler again for each child.
        /// </summary>
        private void treeDataroom_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                if (!CheckedNodes.Contains(e.Node))
                {
                    CheckedNodes.Add(e.Node);
                }

                TreeHelper.CheckParents(e.Node);
            }
            else
            {
                CheckedNodes.Remove(e.Node);
                TreeHelper.CheckChildren(e.Node, false);
            }

            if (TreeNodeCheckedChanged != null)
            {
                var args = new DataLoadEventArgs<List<TreeNode>>();
                args.Data = CheckedNodes;
                TreeNodeCheckedChanged.Invoke(sender, args);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tree, icon list and context menu. The key names set on the image list, such
        /// as "hourglass.png" for placeholders, are the keys the rest of the control and TreeHelper
        /// use to pick icons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(DataroomTreeControl));
            this.treeDataroom = new TreeView();
            this.imgLstTreeIcons = new ImageList(this.components);
            this.ctxMenu = new ContextMenuStrip(this.components);
            this.ctxMenuDelete = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.ctxMenu.SuspendLayout();
            this.SuspendLayout();

            this.treeDataroom.CheckBoxes = true;
            this.treeDataroom.Dock = DockStyle.Fill;
            this.treeDataroom.Font = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.treeDataroom.HideSelection = false;
            this.treeDataroom.ImageKey = "favicon.ico";
            this.treeDataroom.ImageList = this.imgLstTreeIcons;
            this.treeDataroom.Location = new Point(0, 0);
            this.treeDataroom.Name = "treeDataroom";
            this.treeDataroom.SelectedImageIndex = 0;
            this.treeDataroom.Size = new Size(553, 579);
            this.treeDataroom.TabIndex = 1;
            this.treeDataroom.AfterCheck += new TreeViewEventHandler(this.treeDataroom_AfterCheck);
            this.treeDataroom.AfterExpand += new TreeViewEventHandler(this.TreeDataroomAfterExpand);
            this.treeDataroom.AfterSelect += new TreeViewEventHandler(this.treeDataroom_AfterSelect);
            this.treeDataroom.DoubleClick += new EventHandler(this.treeDataroom_DoubleClick);

            this.imgLstTreeIcons.SetImageStream(resources.GetObject("imgLstTreeIcons.ImageStream"), 32);
            this.imgLstTreeIcons.TransparentColor = Color.Transparent;
            this.imgLstTreeIcons.Images.SetKeyName(0, "folder.png");
            this.imgLstTreeIcons.Images.SetKeyName(1, "article.png");
            this.imgLstTreeIcons.Images.SetKeyName(2, "discussion.png");
            this.imgLstTreeIcons.Images.SetKeyName(3, "doccollection.png");
            this.imgLstTreeIcons.Images.SetKeyName(4, "document.png");
            this.imgLstTreeIcons.Images.SetKeyName(5, "document_doc.gif");
            this.imgLstTreeIcons.Images.SetKeyName(6, "document_docx.gif");
            this.imgLstTreeIcons.Images.SetKeyName(7, "document_htm.png");
            this.imgLstTreeIcons.Images.SetKeyName(8, "document_jpg.gif");
            this.imgLstTreeIcons.Images.SetKeyName(9, "document_mpg.gif");
            this.imgLstTreeIcons.Images.SetKeyName(10, "document_mpp.gif");
            this.imgLstTreeIcons.Images.SetKeyName(11, "document_pdf.gif");
            this.imgLstTreeIcons.Images.SetKeyName(12, "document_ppt.gif");
            this.imgLstTreeIcons.Images.SetKeyName(13, "document_pptx.gif");
            this.imgLstTreeIcons.Images.SetKeyName(14, "document_rms.png");
            this.imgLstTreeIcons.Images.SetKeyName(15, "document_txt.gif");
            this.imgLstTreeIcons.Images.SetKeyName(16, "document_unknown.png");
            this.imgLstTreeIcons.Images.SetKeyName(17, "document_vcf.gif");
            this.imgLstTreeIcons.Images.SetKeyName(18, "document_wav.gif");
            this.imgLstTreeIcons.Images.SetKeyName(19, "document_xls.gif");
            this.imgLstTreeIcons.Images.SetKeyName(20, "document_xlsx.gif");
            this.imgLstTreeIcons.Images.SetKeyName(21, "document_xml.png");
            this.imgLstTreeIcons.Images.SetKeyName(22, "document_xps.gif");
            this.imgLstTreeIcons.Images.SetKeyName(23, "document_xsn.gif");
            this.imgLstTreeIcons.Images.SetKeyName(24, "document_zip.gif");
            this.imgLstTreeIcons.Images.SetKeyName(25, "link.png");
            this.imgLstTreeIcons.Images.SetKeyName(26, "loading.gif");
            this.imgLstTreeIcons.Images.SetKeyName(27, "warning.png");
            this.imgLstTreeIcons.Images.SetKeyName(28, "error.png");
            this.imgLstTreeIcons.Images.SetKeyName(29, "dr.png");
            this.imgLstTreeIcons.Images.SetKeyName(30, "hourglass.png");
            this.imgLstTreeIcons.Images.SetKeyName(31, "server.png");

            this.ctxMenu.Items.AddRange(new ToolStripItem[] { this.ctxMenuDelete, this.toolStripMenuItem1 });
            this.ctxMenu.Name = "ctxMenu";
            this.ctxMenu.Size = new Size(181, 48);

            this.ctxMenuDelete.Name = "ctxMenuDelete";
            this.ctxMenuDelete.Size = new Size(180, 22);
            this.ctxMenuDelete.Text = "toolStripMenuItem1";

            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(180, 22);
            this.toolStripMenuItem1.Text = "New Folder";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.treeDataroom);
            this.Name = "DataroomTreeControl";
            this.Size = new Size(553, 579);
            this.ctxMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
