/*
 * A Windows Forms control that shows a user and group tree for a server and dataroom, and adds the
 * chosen entries as recipients to the mail item in an inspector. Entries are added by
 * double-click, Enter, the context menu or drag and drop. RefreshControl picks the tree's source:
 * the inspector's associated server and dataroom, or the last remembered location when items are
 * associated but no dataroom is known. After the tree reports its groups loaded, a background task
 * checks invite permissions and then shows the add-member button, whose Tag carries the event data
 * for its click handler. The tree's event handlers are attached only in the Load handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using Evdavex.Client.Common.Controls;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.Accessibility;
using Evdavex.Client.Office.Core.Caching;
using Evdavex.Client.Office.Core.Controls;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Forms;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Translations;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Extensions;
using SydaRel.EvdavexServices;
using Task = System.Threading.Tasks.Task;
using DataObject = System.Windows.Forms.DataObject;


namespace Evdavex.Client.Office.Outlook.Controls.AddLink
{
    public class RecipientControl : UserControl, ISupportLocalization
    {
        #region Fields

        /// <summary>
        /// Cached inspector, set through SetWrappedInspector or resolved lazily by InspectorWindow
        /// from the application's active inspector.
        /// </summary>
        private WrappedInspector _referencedWrappedInspector;
        /// <summary>
        /// Set by RefreshControl when a dataroom is known; while false,
        /// UserTreeControlDataroomGroupsLoaded returns without checking permissions, so the
        /// add-member button stays hidden.
        /// </summary>
        private bool _hasDataroomInformation;
        private bool _browserInitiated;

        private IContainer components;
        private UserTreeControl userTreeControl;
        private Panel buttonsDoc;
        private EvdavexButton btnRefresh;
        private EvdavexButton btnAddMember;
        private ToolTip ttToolTip;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmiAddRecipient;

        #endregion

        #region Constructors

        public RecipientControl()
        {
            InitializeComponent();

            LocalizeAndSetAccessible();
        }

        #endregion

        #region Properties

        public bool BrowserInitiated
        {
            get { return this._browserInitiated; }
            set { this._browserInitiated = value; }
        }

        /// <summary>
        /// Any exception from the lookup is swallowed, so this can return null; the field then
        /// stays null and the lookup is tried again on the next access.
        /// </summary>
        private WrappedInspector InspectorWindow
        {
            get
            {
                if (this._referencedWrappedInspector == null)
                {
                    try
                    {
                        this._referencedWrappedInspector = Globals.AddIn.GetWrappedInspector(Globals.AddIn.Application.ActiveInspector());
                    }
                    catch
                    {
                    }
                }

                return this._referencedWrappedInspector;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Hides the add-member button and clears the flag first, so nothing from a previous
        /// dataroom is left over. The button comes back only through the groups-loaded permission
        /// check.
        /// </summary>
        public void RefreshControl(Common.IApplicationInfo applicationInfo)
        {
            this.btnAddMember.Visible = false;
            this._hasDataroomInformation = false;

            Common.Service.IServer server = null;
            Dataroom dataroom = null;
            int count = 0;

            if (this.InspectorWindow != null)
            {
                server = this.InspectorWindow.MailParameters.AssociatedServer;
                dataroom = this.InspectorWindow.MailParameters.AssociatedDataroom;
                count = this.InspectorWindow.MailParameters.AssociatedItemCount;
            }

            if (server != null)
            {
                if (dataroom != null)
                {
                    this._hasDataroomInformation = true;
                }
            }

            // Read on every refresh but used only in the fallback below.
            Common.DataContainer.IRecent recents = DesignTime.SettingsService.GetLastLocation(Globals.AddIn.ApplicationInfo.Application);

            // Fallback example: with 3 associated items, no dataroom and a remembered DataroomID
            // of 42 whose server resolves, the tree is set up for dataroom 42 on that server.
            // Otherwise the general SetUp call below runs.
            if (count > 0)
            {
                if (dataroom == null)
                {
                    if (recents != null)
                    {
                        if (recents.DataroomID > 0)
                        {
                            Common.Service.IServer currentServer = ServerHelper.GetServer(recents, DesignTime.ServiceLocator);

                            if (currentServer != null)
                            {
                                this.userTreeControl.SetUp(currentServer, recents.DataroomID);
                                
                                this._hasDataroomInformation = true;
                                
                                // Returning here skips the general SetUp call, which would set up
                                // the tree a second time with a null dataroom.
                                return;
                            }
                        }
                    }
                }
            }

            // Server and dataroom may be null here when no inspector or no association was found.
            this.userTreeControl.SetUp(server, dataroom, applicationInfo);
        }

        /// <summary>
        /// Replaces any inspector that InspectorWindow resolved lazily.
        /// </summary>
        public void SetWrappedInspector(WrappedInspector referencedWrappedInspector)
        {
            this._referencedWrappedInspector = referencedWrappedInspector;
        }

        private void BtnAddMemberClick(object sender, EventArgs e)
        {
            // The Tag is set only by UserTreeControlDataroomGroupsLoaded after a successful
            // permission check; without it the click does nothing.
            DataLoadEventArgs<Dataroom> dataLoadEventArgs = this.btnAddMember.Tag as DataLoadEventArgs<Dataroom>;

            if (dataLoadEventArgs == null)
            {
                return;
            }

            using (IAddDataroomMemberDialog addDataroomMemberDialog = new AddDataroomMemberDialog())
            {
                // The tree is reloaded only when the dialog reports success, so newly added
                // members appear.
                if (addDataroomMemberDialog.ShowDialog(dataLoadEventArgs.Server, dataLoadEventArgs.Dataroom))
                {
                    this.userTreeControl.SetUp(dataLoadEventArgs.Server, dataLoadEventArgs.Dataroom, Globals.AddIn.ApplicationInfo);
                }
            }
        }

        /// <summary>
        /// A node with a group adds all of the group's addresses, and a node with a user adds that
        /// user's single address; a node with both adds both.
        /// </summary>
        private void AddRecipient(ItemTag nodeTag)
        {
            if (nodeTag.Group != null)
            {
                this.InspectorWindow.AddRecipient(nodeTag.GroupEmailAddresses);
            }
            
            if (nodeTag.User != null)
            {
                this.InspectorWindow.AddRecipient(new string[] {nodeTag.User.Email});
            }
        }

        private void UserTreeControlSelectionDoubleClick(object sender, DataLoadEventArgs<TreeNode> e)
        {
            if (e.Data == null)
            {
                return;
            }

            ItemTag nodeTag = TreeHelper.GetTag(e.Data);

            // Nodes with neither a group nor a user, for example structural nodes, are ignored.
            if (nodeTag == null || (nodeTag.Group == null && nodeTag.User == null))
            {
                return;
            }

            AddRecipient(nodeTag);
        }

        private void RecipientControlLoad(object sender, EventArgs e)
        {
            // Attached on Load rather than in the constructor, so tree events before the control
            // loads are not handled.
            this.userTreeControl.SelectionDoubleClick += this.UserTreeControlSelectionDoubleClick;
            this.userTreeControl.DragItems += this.UserTreeControlDragItems;

            this.userTreeControl.DataroomGroupsLoaded += this.UserTreeControlDataroomGroupsLoaded;
            this.userTreeControl.TreeNodeChanged += this.UserTreeControlTreeNodeChanged;
            this.userTreeControl.SelectionKeyEnter += this.UserTreeControlSelectionKeyEnter;
        }

        private void UserTreeControlSelectionKeyEnter(object sender, DataLoadEventArgs<TreeNode> e)
        {
            if (e.Data == null)
            {
                return;
            }

            ItemTag nodeTag = TreeHelper.GetTag(e.Data);

            if (nodeTag == null || (nodeTag.Group == null && nodeTag.User == null))
            {
                return;
            }

            AddRecipient(nodeTag);
        }

        /// <summary>
        /// Keeps the context-menu item visible only while the selected node is a group or a user.
        /// </summary>
        private void UserTreeControlTreeNodeChanged(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
            {
                UiToggleVisibleAddRecipientMenu(this.tsmiAddRecipient, false);
                return;
            }

            ItemTag nodeTag = TreeHelper.GetTag(e.Node);

            if (nodeTag == null || (nodeTag.Group == null && nodeTag.User == null))
            {
                UiToggleVisibleAddRecipientMenu(this.tsmiAddRecipient, false);
                return;
            }

            UiToggleVisibleAddRecipientMenu(this.tsmiAddRecipient, true);
        }

        private void BtnRefreshClick(object sender, EventArgs e)
        {
            // The shared cache and the remembered proxy-credential decisions are cleared before
            // reloading, so the refresh fetches fresh data instead of reusing cached results.
            Evdavex.Client.Office.Core.Caching.Cache.Instance.Clear();

            ServerHelper.ResetUserDecisionRememberCancelOfProxyCredentialsForAllServers(DesignTime.ServiceLocator);

            this.RefreshControl(Globals.AddIn.ApplicationInfo);
        }

        private void UserTreeControlDragItems(object sender, DataLoadEventArgs<TreeNode> e)
        {
            if (e.Data == null)
            {
                return;
            }

            ItemTag nodeTag = TreeHelper.GetTag(e.Data);

            if (nodeTag == null || (nodeTag.Group == null && nodeTag.User == null))
            {
                return;
            }

            string data = string.Empty;

            if (nodeTag.Group != null)
            {
                data = " " + string.Join("; ", nodeTag.GroupEmailAddresses);
            }

            if (nodeTag.User != null)
            {
                // When a node has both a group and a user, the user's address replaces the group
                // text.
                data = " " + nodeTag.User.Email;
            }

            DataObject dataObject = new DataObject();
            dataObject.SetText(data, TextDataFormat.Text);

            this.DoDragDrop(dataObject, DragDropEffects.Copy);
        }

        private void UserTreeControlDataroomGroupsLoaded(object sender, DataLoadEventArgs<Dataroom> e)
        {
            if (e.Server == null || e.Dataroom == null || this._hasDataroomInformation == false)
            {
                return;
            }

            // The permission request runs on a LongRunning background task so the UI thread is not
            // blocked; UI changes go back through UIThread.
            Task.Factory.StartNew(() =>
            {
                var permission = e.Server.GetDRPermissionsForUser(e.Dataroom.ID, e.Server.UserID);

                if (permission.Result != RequestResultCode.Succeeded)
                {
                    return;
                }

                var serverPermission = permission.Data;

                // Either invite permission is enough, whether for any group or only for the user's
                // own group.
                if (!serverPermission.HasFlag(PermissionBits.DataroomInviteUsersInAnyGroup) && !serverPermission.HasFlag(PermissionBits.DataroomInviteUsersInOwnGroup))
                {
                    return;
                }

                this.UIThread(delegate
                {
                    this.btnAddMember.Visible = true;
                    // The event data is stored so that BtnAddMemberClick knows which server and
                    // dataroom the dialog should target.
                    this.btnAddMember.Tag = e;
                });
            }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Goes through UIThread so the tree event handlers can call this without checking which
        /// thread they are on.
        /// </summary>
        private void UiToggleVisibleAddRecipientMenu(ToolStripItem menuItem, bool visible)
        {
            this.UIThread(delegate
            {
                menuItem.Visible = visible;
            });
        }

        private void TsmiAddRecipientClick(object sender, EventArgs e)
        {
            // The menu item is shown only for group or user nodes, as set in
            // UserTreeControlTreeNodeChanged.
            TreeNode selectedNode = this.userTreeControl.GetSelectedNode();

            this.AddRecipient(TreeHelper.GetTag(selectedNode));
        }

        /// <summary>
        /// Called from the constructor after InitializeComponent, because it needs the
        /// designer-created controls; it is public so the texts can be applied again.
        /// </summary>
        public void LocalizeAndSetAccessible()
        {
            this.btnAddMember.LocalizeButton(string.Empty, "Tooltip_AddMember", this.ttToolTip);
            this.btnRefresh.LocalizeButton(string.Empty, "Tooltip_Refresh", this.ttToolTip);

            this.userTreeControl.SetInnerTreeViewAccessibleName("Tree_RecipientControl_Recipient_AccessibleName".TranslateKey());
            // The inner tree view gets an already translated name, while the outer control gets
            // the translation key.
            this.userTreeControl.SetTranslatedAccessibleName("Tree_RecipientControl_Recipient_AccessibleName");

            this.tsmiAddRecipient.Text = DesignTime.TranslationService.Translate("Menu_RecipientControl_AddRecipient");
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the tooltip and the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-generated layout. The add-member button and the menu item start hidden. The
        /// tree is added before the button panel, so the panel docks first at the top and the tree
        /// fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RecipientControl));
            this.buttonsDoc = new Panel();
            this.btnAddMember = new EvdavexButton();
            this.btnRefresh = new EvdavexButton();
            this.ttToolTip = new ToolTip(this.components);
            this.userTreeControl = new UserTreeControl();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.tsmiAddRecipient = new ToolStripMenuItem();
            this.buttonsDoc.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonsDoc
            // 
            this.buttonsDoc.Controls.Add(this.btnAddMember);
            this.buttonsDoc.Controls.Add(this.btnRefresh);
            this.buttonsDoc.Dock = DockStyle.Top;
            this.buttonsDoc.Location = new Point(0, 0);
            this.buttonsDoc.Name = "buttonsDoc";
            this.buttonsDoc.Size = new Size(307, 31);
            this.buttonsDoc.TabIndex = 1;
            // 
            // btnAddMember
            // 
            this.btnAddMember.AccessibleName = "";
            this.btnAddMember.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAddMember.Image = (Image)resources.GetObject("btnAddMember.Image");
            this.btnAddMember.Location = new Point(246, 3);
            this.btnAddMember.Name = "btnAddMember";
            this.btnAddMember.Size = new Size(26, 23);
            this.btnAddMember.TabIndex = 0;
            this.btnAddMember.TextKeyAccessibleName = "";
            this.btnAddMember.TextKeyName = "";
            this.btnAddMember.UseVisualStyleBackColor = true;
            this.btnAddMember.Visible = false;
            this.btnAddMember.Click += new EventHandler(this.BtnAddMemberClick);
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleName = "";
            this.btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRefresh.Image = (Image)resources.GetObject("btnRefresh.Image");
            this.btnRefresh.Location = new Point(278, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(26, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.TextKeyAccessibleName = "";
            this.btnRefresh.TextKeyName = "";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.BtnRefreshClick);
            // 
            // userTreeControl
            // 
            this.userTreeControl.AccessibleRole = AccessibleRole.List;
            this.userTreeControl.ContextMenuStrip = this.contextMenuStrip1;
            this.userTreeControl.Dock = DockStyle.Fill;
            this.userTreeControl.Location = new Point(0, 31);
            this.userTreeControl.Name = "userTreeControl";
            this.userTreeControl.Size = new Size(307, 419);
            this.userTreeControl.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.tsmiAddRecipient });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(146, 26);
            // 
            // tsmiAddRecipient
            // 
            this.tsmiAddRecipient.Name = "tsmiAddRecipient";
            this.tsmiAddRecipient.Size = new Size(145, 22);
            this.tsmiAddRecipient.Text = "Add recipient";
            this.tsmiAddRecipient.Visible = false;
            this.tsmiAddRecipient.Click += new EventHandler(this.TsmiAddRecipientClick);
            // 
            // RecipientControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.userTreeControl);
            this.Controls.Add(this.buttonsDoc);
            this.Name = "RecipientControl";
            this.Size = new Size(307, 450);
            this.Load += new EventHandler(this.RecipientControlLoad);
            this.buttonsDoc.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
