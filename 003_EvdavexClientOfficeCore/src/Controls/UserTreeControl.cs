/*
 * Shows a WinForms tree of configured servers, their datarooms, and the member groups and users of
 * a dataroom, loading each level from the server in a BackgroundWorker and then adding the nodes
 * on the UI thread. The three-argument SetUp is the entry point: with a dataroom it builds that
 * dataroom's group and user list at the root; without one it lists servers (or, with exactly one
 * configured entry, that server's datarooms at the root). Expanding a node that is not yet loaded
 * calls LoadDatarooms or LoadGroups, and failures replace the target list with a single error
 * node. The two private flags set by SetUp decide whether later results go to the root or under
 * the expanded node. Selection, double-click, Enter and drag are forwarded to subscribers as
 * events carrying the tree node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using SydaRel.EvdavexServices;

using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Tools.Extensions;
using Evdavex.Client.Common.ServerOperations.Services;

namespace Evdavex.Client.Office.Core.Controls {
   
   /// <summary>
   /// Tree of servers, datarooms and the groups and users of a dataroom.
   /// </summary>
   public class UserTreeControl : UserControl {

      #region Events

      /// <summary>
      /// Raised from the tree's ItemDrag with the dragged node as Data and a null sender; drags
      /// with no item raise nothing.
      /// </summary>
      public event EventHandler<DataLoadEventArgs<TreeNode>> DragItems;
      
      /// <summary>
      /// Raised on a double-click with the currently selected node, which may differ from the node
      /// under the pointer.
      /// </summary>
      public event EventHandler<DataLoadEventArgs<TreeNode>> SelectionDoubleClick;

      /// <summary>
      /// Raised when Enter ('\r') is pressed while a node is selected.
      /// </summary>
      public event EventHandler<DataLoadEventArgs<TreeNode>> SelectionKeyEnter;

      /// <summary>
      /// Forwards the inner tree's AfterSelect unchanged, with the original sender and arguments.
      /// </summary>
      public event EventHandler<TreeViewEventArgs> TreeNodeChanged;

      /// <summary>
      /// Raised with a null sender after LoadGroups has added a dataroom's groups and users,
      /// carrying that dataroom and its server.
      /// </summary>
      public event EventHandler<DataLoadEventArgs<Dataroom>> DataroomGroupsLoaded; 

      #endregion Events

      #region Constructor

      public UserTreeControl () {
         InitializeComponent();
      }
     
      #endregion Constructor  

      public void SetInnerTreeViewAccessibleName(string accessibleName)
      {
          // Sets the name on the inner TreeView rather than on this UserControl, so assistive
          // tools announce the tree itself.
          treeObjects.AccessibleName = accessibleName;
      }

      /// <summary>
       /// Get the selected tree node.
       /// </summary>
       /// <returns></returns>
       public TreeNode GetSelectedNode() {
           return treeObjects.SelectedNode;
       }

       #region Data load

      /// <summary>
      /// Loads a single dataroom for which we know the ID, for example because it was sent
      /// by a container.
      /// </summary>
      /// <param name="server">Server.</param>
      /// <param name="dataroomId">ID of dataroom.</param>
       public void LoadDataroom (IServer server, int dataroomId) {
          // The worker runs GetDataroom off the UI thread; the completed handler then rebuilds the
          // tree through SetUp or shows an error node.
          using (BackgroundWorker backgroundWorker = new BackgroundWorker()) {
          
            backgroundWorker.DoWork += delegate(object sender, DoWorkEventArgs args) {
               DataLoadEventArgs<IServerRequestResult<Dataroom>> eventArgs = args.Args<IServerRequestResult<Dataroom>>();

               // Only this call may show an authentication prompt; the level goes back to
               // DontPrompt as soon as the result is in.
               eventArgs.Server.SetPromptLevel(AuthenticationPrompt.User);
               // ExtraData holds the boxed dataroom ID set before the worker starts.
               eventArgs.Data = eventArgs.Server.GetDataroom(Convert.ToInt32(eventArgs.ExtraData));
               eventArgs.Server.SetPromptLevel(AuthenticationPrompt.DontPrompt);

               // Stores the filled event data back on args so the RunWorkerCompleted handler can
               // read Server, ExtraData and the result.
               args.Args<IServerRequestResult<Dataroom>>(eventArgs);
            };

            backgroundWorker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs args) {
               
               DataLoadEventArgs<IServerRequestResult<Dataroom>> eventArgs = args.Args<IServerRequestResult<Dataroom>>();
               IServerRequestResult<Dataroom> requestResult = eventArgs.Data;

               TreeNodeCollection nodes = treeObjects.Nodes;

               if (requestResult.Result != RequestResultCode.OK) {
                  // For security reasons we restore the user interface to its initial state 
                  // after an authentication process failed.
                  if (requestResult.Error.IsAuthenticationError) {
                     // Rebuilding with a null dataroom lists the configured servers again, reusing
                     // the application info kept by the last SetUp.
                     SetUp(eventArgs.Server, null, _applicationInfo);
                  }

                  if (requestResult.Error.SubCode == EvdavexFaultCode.DataroomNotFound) {
                     // A dataroom the server reports as not found is dropped from the recent list
                     // in settings.
                     DesignTime.SettingsService.RemoveRecent(Convert.ToInt32(eventArgs.ExtraData));
                  }

                  // Clears the root and shows the error message there.
                  LoadDataroomError(nodes, requestResult.Error);
                  return;
               }

               // Success hands the loaded dataroom to the three-argument SetUp, which clears the
               // root and starts LoadGroups for it.
               this.SetUp(eventArgs.Server, requestResult.Data, _applicationInfo);
            };

            DataLoadEventArgs<IServerRequestResult<Dataroom>> eventData = new DataLoadEventArgs<IServerRequestResult<Dataroom>>();

            eventData.Server = server;
            eventData.ExtraData = dataroomId;

            backgroundWorker.RunWorkerAsync(eventData);
         }
      }

       /// <summary>
       /// Fetches the datarooms of the server tagged on the node and adds one node per dataroom,
       /// each tagged with server and dataroom and prepared with the loading helpers so it can be
       /// expanded later.
       /// </summary>
       public void LoadDatarooms (TreeNode node) {
          ItemTag tag = node.GetTag();
          using (BackgroundWorker backgroundWorker = new BackgroundWorker()) {
          
            backgroundWorker.DoWork += delegate(object sender, DoWorkEventArgs args) {
               DataLoadEventArgs<IServerRequestResult<DataroomCollection>> eventArgs = args.Args<IServerRequestResult<DataroomCollection>>();

               eventArgs.Data = eventArgs.Server.GetDatarooms();

               args.Args<IServerRequestResult<DataroomCollection>>(eventArgs);
            };

            backgroundWorker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs args) {
               DataLoadEventArgs<IServerRequestResult<DataroomCollection>> eventArgs = args.Args<IServerRequestResult<DataroomCollection>>();
               IServerRequestResult<DataroomCollection> requestResult = eventArgs.Data;

               // With a single configured server the datarooms are the top level of the tree;
               // otherwise they replace the children of the expanded server node, including its
               // loading placeholder.
               TreeNodeCollection nodes = _hasAlwaysOnOrPrivate ? treeObjects.Nodes : eventArgs.TreeNode.Nodes;

               if (requestResult.Result != RequestResultCode.OK) {
                  // On failure the target list holds only an error node, so the datarooms are
                  // fetched again only through a new call.
                  LoadDataroomError(nodes, requestResult.Error);
                  return;
               }

               DataroomCollection datarooms = requestResult.Data;

               // Clearing first drops the loading placeholder before the real entries arrive.
               RemoveTreeNodes(nodes);

               foreach (Dataroom dataroom in datarooms.DataSource) {
                  TreeNode treeNode = new TreeNode(dataroom.Name);

                  treeNode.AddTag(eventArgs.Server, dataroom);
                  treeNode.SetLoading(this.treeObjects).LoadIcon(imgLstTreeIcons);
                  AddTreeNode(nodes, treeNode);
               }
            };

            DataLoadEventArgs<IServerRequestResult<DataroomCollection>> eventData = new DataLoadEventArgs<IServerRequestResult<DataroomCollection>>();

            eventData.Server = tag.Server;
            eventData.TreeNode = node;

            backgroundWorker.RunWorkerAsync(eventData);
         }
      }
    
      /// <summary>
      /// Loads the users and groups of the dataroom tagged on treeNode and lists non-empty groups
      /// first, in server order, then every user sorted by email.
      /// </summary>
      public void LoadGroups (TreeNode treeNode) {
         ItemTag tag = treeNode.GetTag();

         using (BackgroundWorker backgroundWorker = new BackgroundWorker()) {
           
            backgroundWorker.DoWork += delegate(object sender, DoWorkEventArgs args) {
               DataLoadEventArgs<IServerRequestResult<SecurityGroupCollection>> eventArgs = args.Args<IServerRequestResult<SecurityGroupCollection>>();

               // Users are fetched without a prompt; only the group request allows authentication,
               // and the user result travels in ExtraData to the completed handler.
               eventArgs.ExtraData = eventArgs.Server.GetUsers(tag.Dataroom.ID);
               eventArgs.Server.SetPromptLevel(AuthenticationPrompt.User);
               // The closure reads the captured tag from the outer method, so the dataroom ID is
               // the one tagged when LoadGroups was called.
               eventArgs.Data = eventArgs.Server.GetGroups(tag.Dataroom.ID);
               eventArgs.Server.SetPromptLevel(AuthenticationPrompt.DontPrompt);

               args.Args<IServerRequestResult<SecurityGroupCollection>>(eventArgs);
            };

            backgroundWorker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs args) {
               DataLoadEventArgs<IServerRequestResult<SecurityGroupCollection>> eventArgs = args.Args<IServerRequestResult<SecurityGroupCollection>>();

               IServerRequestResult<SecurityGroupCollection> requestResult = eventArgs.Data;
               IServerRequestResult<UserCollection> users = (IServerRequestResult<UserCollection>)eventArgs.ExtraData;
               TreeNode node = eventArgs.TreeNode;

               TreeNodeCollection nodes = node.Nodes;
               // When SetUp started from a chosen dataroom, the node passed in was never added to
               // the tree, so the list goes to the root and replaces the loading node there.
               if (_isDisplayDataroomLoading) {
                  nodes = treeObjects.Nodes;
               }

               // The error node replaces the list when the user request fails; if only the group
               // request fails, the code goes on to build the list.
               if (users.Result != RequestResultCode.OK) {
                  // If both requests failed, the group error's message is shown in preference to
                  // the user error's.
                  LoadDataroomError(nodes, requestResult.Result != RequestResultCode.OK ? requestResult.Error : users.Error);
                  return;
               }
               // Data may be null when only the group request failed; the null check below then
               // skips the groups and lists only users.
               SecurityGroupCollection groups = requestResult.Data;
               UserCollection userCollection = users.Data;

               // The node's tag supplies server and dataroom for every child tag built below.
               ItemTag tag1 = node.GetTag();

               RemoveTreeNodes(nodes);

               List<TreeNode> treeNodes = new List<TreeNode>();

               if (groups != null) {
                  foreach (SecurityGroup securityGroup in groups.DataSource) {
                     // A group with an empty member array gets no node at all.
                     if (securityGroup.Members.Length == 0) // Hide security groups with no members
                        continue;

                     // Copies the loop variable into a local so the lambdas below capture a stable
                     // group.
                     SecurityGroup group = securityGroup;

                     // Member IDs with no matching user in the user collection are left out, so
                     // the email array can be shorter than Members.
                     IEnumerable<string> memberEmails = userCollection.DataSource.Where(delegate(User user) {
                        return group.Members.Contains(user.ID);
                     }).Select(user => user.Email);

                     // Names are sorted by FullName for the tooltip, while the email list keeps
                     // the user collection's order.
                     IOrderedEnumerable<User> usersOrdenedRaw = userCollection.DataSource.Where(delegate(User user) {
                        return group.Members.Contains(user.ID);
                     }).OrderBy(user => user.FullName);

                     IEnumerable<string> memberNames = usersOrdenedRaw.Select(user => user.FullName);

                     TreeNode treeNode = new TreeNode(group.Name);

                     string memberList = string.Empty;
                     // Each name ends with a newline: members Zoe and Adam give the tooltip
                     // "Adam\nZoe\n".
                     foreach (var userFullName in memberNames) {
                        memberList += userFullName + Environment.NewLine;
                     }

                     treeNode.ToolTipText = memberList;
                     // ToArray runs the deferred member query here, storing the members' emails in
                     // the group's tag.
                     treeNode.Tag = new ItemTag(tag1.Server, tag1.Dataroom, group, null, memberEmails.ToArray());
                     treeNode.LoadIcon(this.treeObjects.ImageList);
                     treeNodes.Add(treeNode);
                  }
               }

               // Users are ordered by email but shown by FullName, so the visible names need not
               // appear alphabetically.
               IOrderedEnumerable<User> users1 = userCollection.DataSource.OrderBy(user => user.Email);
               foreach (User user in users1) {
                  TreeNode treeNode = new TreeNode(user.FullName);

                  treeNode.Tag = new ItemTag(tag1.Server, tag1.Dataroom, user, null);
                  treeNode.LoadIcon(this.treeObjects.ImageList);
                  treeNodes.Add(treeNode);
               }

               // All group and user nodes are added in one UI-thread batch with redraw suspended.
               AddTreeNodes(nodes, treeNodes);

               // Notify subscribers
               if (DataroomGroupsLoaded != null) {
                  // Raised only on success; an error node path returns before reaching this.
                  DataroomGroupsLoaded(null, new DataLoadEventArgs<Dataroom>() { Dataroom = tag1.Dataroom, Server = tag1.Server });
               }
            };

            DataLoadEventArgs<IServerRequestResult<SecurityGroupCollection>> eventData = new DataLoadEventArgs<IServerRequestResult<SecurityGroupCollection>>();

            eventData.Server = tag.Server;
            eventData.TreeNode = treeNode;

            backgroundWorker.RunWorkerAsync(eventData);
         }
      }

      /// <summary>
      /// Set up the control with a loading node and loads the dataroom with the given ID.
      /// </summary>
      /// <param name="displayServer">Display server.</param>
      /// <param name="dataroomId">ID of dataroom.</param>
       public void SetUp (IServer displayServer, int dataroomId) {
          // Shows a loading node at the root until LoadDataroom either rebuilds the tree or
          // replaces it with an error node.
          TreeNode parentNode = new TreeNode("[ " + DesignTime.TranslationService.Translate("Lbl_Loading") + " ]");

          parentNode.AddTag(displayServer);
          parentNode.ImageKey = "hourglass.png";
          parentNode.SelectedImageKey = "hourglass.png";
          this.AddTreeNode(treeObjects.Nodes, parentNode);

          // The rebuild on success passes the stored _applicationInfo, which is whatever an
          // earlier three-argument SetUp set.
          this.LoadDataroom(displayServer, dataroomId);
       }

      /// <summary>
      /// Sets up the control with an (supposedly) initial selected dataroom and the optional plugin setup.
      /// </summary>
      /// <param name="displayServer">Display server.</param>
      /// <param name="displayDataroom">Display dataroom.</param>
      /// <param name="applicationInfo">Application info.</param>
       public void SetUp (IServer displayServer, Dataroom displayDataroom, IApplicationInfo applicationInfo) {
         // Kept so LoadDataroom's completed handler can call this overload again with the same
         // info.
         _applicationInfo = applicationInfo;

         // Empties the root before either layout is built.
         RemoveTreeNodes(treeObjects.Nodes);

         if (displayDataroom != null) {
            // dataroom node, add first and populate with groups later on
            _isDisplayDataroomLoading = true;

            // Placeholder at the root; LoadGroups clears the root and replaces it with the groups
            // and users.
            TreeNode childNode = new TreeNode("[ " + DesignTime.TranslationService.Translate("Lbl_Loading") + " ]");
            childNode.AddTag(displayServer);
            childNode.ImageKey = "hourglass.png";
            childNode.SelectedImageKey = "hourglass.png";
            AddTreeNode(treeObjects.Nodes, childNode);

            // This node is only a carrier for the server and dataroom tags; it is not added to the
            // tree.
            TreeNode selectedTreeNode = new TreeNode(displayDataroom.Name);
            selectedTreeNode.AddTag(displayServer, displayDataroom);
                        
            LoadGroups(selectedTreeNode);

            return;
         }

         // Server configuration entries read from settings; each one is turned into an IServer
         // below.
         IEnumerable<IServerConfig> settingsServers = DesignTime.SettingsService.GetServers();

         foreach (IServerConfig config in settingsServers) {
            IServer server = ServerHelper.GetServer(config, DesignTime.ServiceLocator);

            // Entries that yield no server are skipped without any node.
            if (server == null)
               continue;

            // Counts configuration entries, not usable servers: with two entries where one yields
            // null, the other still gets a collapsible server node instead of datarooms at the
            // root.
            if (settingsServers.Count() != 1) {
               TreeNode parentNode = new TreeNode(config.URL);

               parentNode.AddTag(server);
               parentNode.LoadIcon(imgLstTreeIcons);

               TreeNode childNode = new TreeNode("[ " + DesignTime.TranslationService.Translate("Lbl_Loading") + " ]");

               childNode.AddTag(server);
               childNode.ImageKey = "hourglass.png";
               childNode.SelectedImageKey = "hourglass.png";
               // The placeholder child makes the server node expandable; expanding it reaches
               // TreeDataroom_AfterExpand, which calls LoadDatarooms.
               parentNode.Nodes.Add(childNode);
               AddTreeNode(treeObjects.Nodes, parentNode);

               continue;
            }

            TreeNode node = new TreeNode("[ " + DesignTime.TranslationService.Translate("Lbl_Loading") + " ]");

            node.AddTag(server);
            node.ImageKey = "hourglass.png";
            node.SelectedImageKey = "hourglass.png";
            AddTreeNode(treeObjects.Nodes, node);

            // Routes this server's datarooms to the root; nothing in this class sets the flag back
            // to false.
            _hasAlwaysOnOrPrivate = true;

            // The single server's datarooms are loaded at once instead of waiting for an expand.
            LoadDatarooms(node);
         }
      }
     
       #endregion
       #region Events: Tree view

      /// <summary>
      /// Expanding a tree node triggers a loading of the tree node's children.
      /// </summary>
      /// <param name="sender">Sender.</param>
      /// <param name="e">Event argument.</param>
       protected void TreeDataroom_AfterExpand (object sender, TreeViewEventArgs e) {
          // Nodes with no tag, such as error nodes, are ignored.
          ItemTag tag = e.Node.GetTag();

         if (tag != null) {  
            // Only nodes whose tag is not marked loaded trigger a request.
            if (tag.Loaded == false) {
               if (tag.IsServer) {
                  // A server node loads its datarooms and never its groups.
                  LoadDatarooms(e.Node);
                  return;
               }

               if (tag.IsDataroom) {
                  LoadGroups(e.Node);
               }
            }
         }
       }
      #endregion

      #region Methods: Tree views

      /// <summary>
      /// Adds the tree node to a dedicated tree node collection in a thread-safe manner.
      /// </summary>
      /// <param name="treeNodeCollection">Tree node collection.</param>
      /// <param name="treeNode">Tree node.</param>
      private void AddTreeNode (TreeNodeCollection treeNodeCollection, TreeNode treeNode) {
         // Node changes are marshalled through UIThread because the callers run from
         // BackgroundWorker handlers.
         this.UIThread(delegate {
            treeNodeCollection.Add(treeNode);
         });
      }
     

      /// <summary>
      /// Adds the tree nodes to a dedicated tree node collection in a thread-safe manner.
      /// </summary>
      /// <param name="treeNodeCollection">Tree node collection.</param>
      /// <param name="treeNodes">Tree nodes.</param>
      private void AddTreeNodes (TreeNodeCollection treeNodeCollection, List<TreeNode> treeNodes) {
          this.UIThread(delegate {
                       // BeginUpdate and EndUpdate suspend redraw while the whole batch is added,
                       // so the tree repaints once.
                       this.treeObjects.BeginUpdate();
                       foreach (TreeNode treeNode in treeNodes) {
                           treeNodeCollection.Add(treeNode);
                       }
                       this.treeObjects.EndUpdate();
                   });

      }

      /// <summary>
      /// Removes the tree nodes from a dedicated tree node collection. Thread-safe manner.
      /// </summary>
      /// <param name="treeNodeCollection">Tree node collection.</param>
      private void RemoveTreeNodes (TreeNodeCollection treeNodeCollection) {
         this.UIThread(delegate {
            // Clears the whole collection, including any loading placeholder or earlier error
            // node.
            treeNodeCollection.Clear();
         });
      }
      #endregion

      #region Error handling

      /// <summary>
      /// Replaces the content of a tree node collection with an error node in a thread-safe manner.
      /// </summary>
      /// <param name="treeNodeCollection">Tree node collection.</param>
      /// <param name="exception">Exception.</param>
      private void LoadDataroomError (TreeNodeCollection treeNodeCollection, IServerException exception) {
         // Both steps go through UIThread, so the clear is queued before the error node is added.
         RemoveTreeNodes(treeNodeCollection);

         TreeNode treeNode = new TreeNode();

         // SetError prepares the node for the error state; the text stays empty when no exception
         // is supplied.
         treeNode.SetError();

         if (exception != null)
            treeNode.Text = exception.Message;

         AddTreeNode(treeNodeCollection, treeNode);
      }

      private void CallChanged (object sender, TreeViewEventArgs e)
      {
          // Without subscribers the selection change is dropped.
          if (TreeNodeChanged == null) return;
          TreeNodeChanged(sender, e);
      }

      private void OnDoubleClick (object sender, EventArgs e)
      {
          // A double-click with nothing selected raises no event.
          if (treeObjects.SelectedNode == null) return;

          TreeNode node = treeObjects.SelectedNode;
          if (SelectionDoubleClick != null)
          {
              var dataArgs = new DataLoadEventArgs<TreeNode> {Data = node};
              SelectionDoubleClick(sender, dataArgs);
          }
      }

      private void CallDragItems(object sender, ItemDragEventArgs e)
      {
          if (e.Item == null)
          {
              return;
          }
          if (DragItems != null)
          {
              // The dragged item is cast to TreeNode, as the inner TreeView reports its nodes in
              // ItemDrag.
              var dataArgs = new DataLoadEventArgs<TreeNode> { Data = (TreeNode)e.Item };
              DragItems(null, dataArgs);
          }
      }

      private void CallKeyUp(object sender, KeyPressEventArgs e)
      {
            // KeyPress reports Enter as '\r'; other keys and an empty selection raise nothing.
            if (treeObjects.SelectedNode != null && e.KeyChar == '\r' && SelectionKeyEnter != null)
            {
                var dataArgs = new DataLoadEventArgs<TreeNode>() {Data = treeObjects.SelectedNode};
                SelectionKeyEnter(sender, dataArgs);
            }
      }

      #endregion Error handling

      /// <summary>
      /// The components container owns the image list and tooltip created with it, so disposing it
      /// releases both; the tree is disposed with the control's child controls by the base class.
      /// </summary>
      protected override void Dispose (bool disposing) {
          if (disposing) {
              if (components != null) {
                  components.Dispose();
              }
          }
          base.Dispose(disposing);
      }

      #region Private Members: Windows Form Designer Generated Code

      /// <summary>
      /// Container passed to the ImageList and ToolTip constructors below, which ties their
      /// lifetime to Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private TreeView treeObjects;
      private System.Windows.Forms.ImageList imgLstTreeIcons;
      private ToolTip tooltip;
      /// <summary>
      /// Set when exactly one server entry is configured; makes LoadDatarooms write to the root
      /// instead of under the node.
      /// </summary>
      bool _hasAlwaysOnOrPrivate = false;
      /// <summary>
      /// Set when SetUp received a dataroom; makes LoadGroups write to the root instead of under
      /// the node.
      /// </summary>
      bool _isDisplayDataroomLoading = false;
      /// <summary>
      /// Application info from the last three-argument SetUp, reused when LoadDataroom rebuilds the
      /// tree.
      /// </summary>
      IApplicationInfo _applicationInfo;

      #endregion Windows Form Designer Generated Code

      private void InitializeComponent () {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserTreeControl));
         this.treeObjects = new System.Windows.Forms.TreeView();
         this.imgLstTreeIcons = new System.Windows.Forms.ImageList(this.components);
         this.tooltip = new System.Windows.Forms.ToolTip(this.components);
         this.SuspendLayout();
         // 
         // treeObjects
         // 
         this.treeObjects.Dock = System.Windows.Forms.DockStyle.Fill;
         // The tree uses its own font rather than inheriting the control's.
         this.treeObjects.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.treeObjects.HideSelection = false;
         // Nodes without their own image use index 0, which is keyed "error.png" below.
         this.treeObjects.ImageIndex = 0;
         this.treeObjects.ImageList = this.imgLstTreeIcons;
         this.treeObjects.Location = new System.Drawing.Point(0, 0);
         // The designer name differs from the field name; code here reaches the tree only through
         // the field.
         this.treeObjects.Name = "treeDataroom";
         this.treeObjects.SelectedImageIndex = 0;
         // Required for the member-name tooltips set in LoadGroups to appear on hover.
         this.treeObjects.ShowNodeToolTips = true;
         this.treeObjects.Size = new System.Drawing.Size(310, 417);
         this.treeObjects.TabIndex = 0;
         // Wires expand, drag, select, double-click and key press to the handlers above;
         // AfterExpand is what drives lazy loading.
         this.treeObjects.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.TreeDataroom_AfterExpand);
         this.treeObjects.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.CallDragItems);
         this.treeObjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(CallChanged);
         this.treeObjects.DoubleClick += new System.EventHandler(this.OnDoubleClick);
         this.treeObjects.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CallKeyUp);
         // 
         // imgLstTreeIcons
         // 
         this.imgLstTreeIcons.SetImageStream(resources.GetObject("imgLstTreeIcons.ImageStream"), 6);
         this.imgLstTreeIcons.TransparentColor = System.Drawing.Color.Transparent;
         // These keys map the image stream's six images by index; "hourglass.png" is the key used
         // by every loading node.
         this.imgLstTreeIcons.Images.SetKeyName(0, "error.png");
         this.imgLstTreeIcons.Images.SetKeyName(1, "dr.png");
         this.imgLstTreeIcons.Images.SetKeyName(2, "user.png");
         this.imgLstTreeIcons.Images.SetKeyName(3, "server.png");
         this.imgLstTreeIcons.Images.SetKeyName(4, "users.png");
         this.imgLstTreeIcons.Images.SetKeyName(5, "hourglass.png");
         // 
         // UserTreeControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.treeObjects);
         this.Name = "UserTreeControl";
         this.Size = new System.Drawing.Size(310, 417);
         this.ResumeLayout(false);

      }

   }
}
