/*
 * Shows a list view that steps through three levels: configured servers, the datarooms of a
 * server, then the groups and users of a dataroom, with checkboxes for picking entries. Each load
 * first puts a loading row with a progress bar in the list. The server call then runs on a
 * BackgroundWorker thread, and its completion handler rebuilds the list. UI changes go through
 * UIThread. CurrentItem holds the level being shown and is set before each load, and Navigated is
 * raised at that point. RefreshBrowser later replays SetUp on CurrentItem, which picks the next
 * load from the kind of ItemTag the item carries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.ServerOperations;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.ServerOperations.Services;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Extensions;
using Evdavex.Common;
using SydaRel.EvdavexServices;

namespace Evdavex.Client.Office.Core.Controls
{
  /// <summary>
  /// Hosts one list view, lvBrowser, whose items each carry an ItemTag; the tag later decides what
  /// SetUp, the navigate-up rows and error rows lead to.
  /// </summary>
  public class UserSelector : UserControl
  {

    #region events

    /// <summary>
    /// Represents the <see cref="event"/> that is raised by the <see cref="UserSelector"/> when a dataroom or usergroup was loded.
    /// </summary>
    public event EventHandler<DataLoadEventArgs<ListViewItem>> Navigated;

    /// <summary>
    /// Represents the <see cref="event"/> that is raised by the <see cref="UserSelector"/> when the item selection has changed.
    /// </summary>
    public event EventHandler<DataLoadEventArgs<ListView.CheckedListViewItemCollection>> SelectionChanged;

    /// <summary>
    /// Represents the <see cref="event"/> that is raised by the <see cref="UserSelector"/> when an item has been double clicked.
    /// </summary>
    public event EventHandler<DataLoadEventArgs<ListViewItem>> SelectionDoubleClick;

    #endregion

    #region fields

    /// <summary>
    /// Set to true only in the single-dataroom branch of SetUp and never set back to false here;
    /// while true, the user list gets no navigate-up row.
    /// </summary>
    private bool showAllUsers = false;

    /// <summary>
    /// Owns imgLstTreeIcons and is disposed in Dispose.
    /// </summary>
    private IContainer components = null;

    private ListViewEx lvBrowser;

    private ImageList imgLstTreeIcons;

    private ColumnHeader colName;

    #endregion

    #region properties

    /// <summary>
    /// Gets or sets the <see cref="UserSelector"/>'s current item.
    /// </summary>
    public ListViewItem CurrentItem { get; set; }

    #endregion

    #region methods

    /// <summary>
    /// Initializes a new instance of the <see cref="UserSelector"/> class.
    /// </summary>
    public UserSelector()
    {
      // Builds lvBrowser and the image list and wires the resize, selection and double-click
      // handlers.
      this.InitializeComponent();
    }

    /// <summary>
    /// Only the server from the item's tag is used; the IServer overload builds its own item for
    /// CurrentItem.
    /// </summary>
    private void LoadDatarooms(ListViewItem item)
    {
      ItemTag tag = item.GetTag();

      LoadDatarooms(tag.Server);
    }

    private void LoadUsers(ListViewItem item)
    {
      // Replaces the list with a loading row and progress bar before the worker starts.
      this.ResetSelection();

      // CurrentItem is set before loading, so Navigated subscribers and RefreshBrowser already see
      // the target dataroom while the users are still loading.
      this.CurrentItem = item;
      this.NotifyNavigation();

      BackgroundWorker w = new BackgroundWorker();

      try
      {
        // DoWork runs the LoadUsers(object, DoWorkEventArgs) overload on a worker thread, and
        // LoadUsersCompleted handles the result.
        w.DoWork += this.LoadUsers;
        w.RunWorkerCompleted += this.LoadUsersCompleted;

        // Carries the server and the dataroom item into the worker, which fills Data and ExtraData
        // and hands the same object back through e.Args.
        DataLoadEventArgs<IServerRequestResult<SecurityGroupCollection>> worker = new DataLoadEventArgs<IServerRequestResult<SecurityGroupCollection>>()
        {
          Server = item.GetTag().Server,
          ListViewItem = item,
        };

        w.RunWorkerAsync(worker);
      }
      finally
      {
        if (w != null)
          w.Dispose();
      }
    }

    /// <summary>
    /// Refreshes the <see cref="UserSelector"/> using the specified applicationInfo.
    /// </summary>
    /// <param name="applicationInfo">The <see cref="IApplicationInfo"/> to use.</param>
    public void RefreshBrowser(IApplicationInfo applicationInfo)
    {
      // Marshalled to the UI thread; when no level has been loaded yet there is nothing to
      // refresh.
      this.UIThread(delegate()
      {
        if (this.CurrentItem == null)
          return;

        this.SetUp(this.CurrentItem, applicationInfo);
      });
    }

    /// <summary>
    /// Sets the accessibility name of the inner treeview control.
    /// </summary>
    /// <param name="accessibleName">The accessible name.</param>
    public void SetInnerTreeViewAccessibleName(string accessibleName)
    {
      lvBrowser.AccessibleName = accessibleName;
    }

    /// <summary>
    /// Navigates to the dataroom overview using the given server and dataroom. If both are null, navigates to the server overview (0.0 level).
    /// </summary>
    /// <param name="displayServer">The server.</param>
    /// <param name="displayDataroom">The dataroom.</param>
    /// <param name="applicationInfo">The current <see cref="IApplicationInfo"/>.</param>
    public void SetUp(IServer displayServer, Dataroom displayDataroom, IApplicationInfo applicationInfo)
    {
      // Turns on checkboxes and multi-select, replacing the designer's MultiSelect = false.
      this.UIThread(this.PrepareBrowser);

      this.InitBrowser();

      // Single-dataroom mode: one dataroom row is added and its users are loaded at once, with no
      // navigate-up row.
      if (displayDataroom != null)
      {
        //using single server mode

        ListViewItem item = new ListViewItem(displayDataroom.Name);
        // The third argument is the server-level ItemTag that serves as this dataroom's parent.
        item.AddTag(displayServer, displayDataroom, new ItemTag(displayServer));
        item.LoadIcon(lvBrowser.SmallImageList);
        this.AddListViewItem(item);
        this.showAllUsers = true;
        this.LoadUsers(item);
      }
      else
      {
        // Servers for which ServerHelper returns null get no row.
        IEnumerable<IServerConfig> serverConfigs = DesignTime.SettingsService.GetServers();

        foreach (IServerConfig serverConfig in serverConfigs)
        {
          //try to create server instance
          IServer server = ServerHelper.GetServer(serverConfig, DesignTime.ServiceLocator);

          if (server != null)
          {//server was successfully created
            ListViewItem item = new ListViewItem(serverConfig.URL);
            item.AddTag(server);
            item.LoadIcon(lvBrowser.SmallImageList);
            // With exactly one configured server its datarooms load directly instead of a server
            // list; with three configs, three server rows are shown.
            if (serverConfigs.Count() == 1)
            {//quick win - select and load databooms of servers without multiple entries, do not add to view
              LoadDatarooms(item);
            }
            else
            {//show all servers in the env
              AddListViewItem(item);
            }
          }
        }
      }
    }

    /// <summary>
    /// Adds the specified <see cref="ListViewItem"/> to the browser.
    /// </summary>
    /// <param name="item">The <see cref="ListViewItem"/> to add.</param>
    private void AddListViewItem(ListViewItem item)
    {
      // Each single add is marshalled to the UI thread on its own.
      this.UIThread(delegate()
      {
        lvBrowser.Items.Add(item);
      });
    }

    /// <summary>
    /// Adds the specified multiple <see cref="ListViewItem"/> to the browser.
    /// </summary>
    /// <param name="items">The <see cref="ListViewItem"/> items to add.</param>
    private void AddListViewItems(List<ListViewItem> items)
    {
      // BeginUpdate/EndUpdate hold back repainting while the whole batch is added in one UI call.
      this.UIThread(delegate()
      {
        lvBrowser.BeginUpdate();

        foreach (var item in items)
        {
          lvBrowser.Items.Add(item);
        }

        lvBrowser.EndUpdate();
      });
    }

    /// <summary>
    /// Notifies the <see cref="UserSelector"/>'s subscribers about a navigation change.
    /// </summary>
    private void NotifyNavigation()
    {
      // Raised on the calling thread, with CurrentItem as Data.
      if (Navigated != null)
        Navigated(this, new DataLoadEventArgs<ListViewItem>() { Data = this.CurrentItem });
    }

    private void OnDoubleClick(object sender, EventArgs e)
    {
      // Uses the first checked item, not the clicked one, and raises nothing while no item is
      // checked.
      if (lvBrowser.CheckedItems.Count == 0)
        return;

      ListViewItem selectedItem = lvBrowser.CheckedItems[0];

      if (SelectionDoubleClick != null)
        SelectionDoubleClick(lvBrowser, new DataLoadEventArgs<ListViewItem>() { Data = selectedItem });
    }

    private void OnLvBrowserResize(object sender, EventArgs e)
    {
      // Keeps 25 pixels free, the same margin InitBrowser and PrepareProgress use.
      lvBrowser.Columns[0].Width = lvBrowser.Width - 25;
    }

    private void OnSelectedIndexChanged(object sender, EventArgs e)
    {
      if (SelectionChanged != null)
      {
        DataLoadEventArgs<ListView.CheckedListViewItemCollection> args = new DataLoadEventArgs<ListView.CheckedListViewItemCollection>();
        // Subscribers get null rather than an empty collection when nothing is checked, otherwise
        // the list view's live CheckedItems collection.
        if (lvBrowser.CheckedItems.Count == 0)
        {
          args.Data = null;
        }
        else
        {
          args.Data = lvBrowser.CheckedItems;
        }

        SelectionChanged(sender, args);
      }
    }

    /// <summary>
    /// Resets the selection.
    /// </summary>
    private void ResetSelection()
    {
      this.UIThread(this.PrepareProgress);
    }

    /// <summary>
    /// The new item built from the server URL becomes CurrentItem for Navigated and RefreshBrowser.
    /// </summary>
    private void LoadDatarooms(IServer server)
    {
      this.ResetSelection();

      ListViewItem item = new ListViewItem(server.URL);
      item.AddTag(server);

      CurrentItem = item;
      NotifyNavigation();

      BackgroundWorker w = new BackgroundWorker();

      try
      {
        // Both handlers bind to overloads named LoadDatarooms, told apart by their delegate
        // signatures.
        w.DoWork += this.LoadDatarooms;
        w.RunWorkerCompleted += this.LoadDatarooms;
        DataLoadEventArgs<IServerRequestResult<DataroomCollection>> worker = new DataLoadEventArgs<IServerRequestResult<DataroomCollection>>() { Server = server };
        w.RunWorkerAsync(worker);
      }
      finally
      {
        if (w != null)
          w.Dispose();
      }
    }

    /// <summary>
    /// Loads the datarooms for the given server.
    /// </summary>
    /// <param name="sender">The sender, is not used.</param>
    /// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
    private void LoadDatarooms(object sender, DoWorkEventArgs e)
    {
      // Runs on the worker thread; the filled args are stored back with e.Args so the completion
      // handler can read them from RunWorkerCompletedEventArgs.
      DataLoadEventArgs<IServerRequestResult<DataroomCollection>> args = e.Args<IServerRequestResult<DataroomCollection>>();
      args.Data = args.Server.GetDatarooms();
      e.Args(args);
    }

    private void LoadDatarooms(object sender, RunWorkerCompletedEventArgs e)
    {
      DataLoadEventArgs<IServerRequestResult<DataroomCollection>> result = e.Args<IServerRequestResult<DataroomCollection>>();

      IServerRequestResult<DataroomCollection> serverResult = result.Data;

      // Any result other than Ok replaces the list with an error row and adds no datarooms.
      if (serverResult.Result != RequestResultCode.Ok)
      {
        this.SetErrorFor(serverResult.Error);

        return;
      }

      DataroomCollection collection = serverResult.Data;

      // Clears the loading row and removes the progress column.
      this.InitBrowser();

      // The navigate-up row to the server list appears only when more than one server is
      // configured, matching the shortcut in SetUp.
      if (DesignTime.SettingsService.GetServers().Count() > 1)
      {//dont show navigate up when only one server is available in the env

        ListViewItem item = new ListViewItem();
        ItemTag tag = new ItemTag(ItemTagType.NavigateUp);
        item.SetNavigateUp(tag);
        this.AddListViewItem(item);
      }

      // Each dataroom gets a fresh server-level tag as its parent, which the navigate-up row of
      // the user list later points to.
      foreach (Dataroom d in collection.DataSource)
      {
        ListViewItem item = new ListViewItem(d.Name);
        item.AddTag(result.Server, d, new ItemTag(result.Server));
        item.LoadIcon(lvBrowser.SmallImageList);
        this.AddListViewItem(item);
      }
    }

    /// <summary>
    /// Users are fetched with the current prompt level, and groups with the SSO prompt suppressed;
    /// the level is then set back to Full.
    /// </summary>
    private void LoadUsers(object sender, DoWorkEventArgs e)
    {
      DataLoadEventArgs<IServerRequestResult<SecurityGroupCollection>> result = e.Args<IServerRequestResult<SecurityGroupCollection>>();
      ItemTag tag = result.ListViewItem.GetTag();

      // Users go into ExtraData because Data is typed for the group result.
      result.ExtraData = tag.Server.GetUsers(tag.Dataroom.ID);

      tag.Server.SetPromptLevel(AuthenticationPrompt.SuppressSsoPrompt);
      result.Data = tag.Server.GetGroups(tag.Dataroom.ID);
      tag.Server.SetPromptLevel(AuthenticationPrompt.Full);

      e.Args(result);
    }

    private void LoadUsersCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      DataLoadEventArgs<IServerRequestResult<SecurityGroupCollection>> result = e.Args<IServerRequestResult<SecurityGroupCollection>>();


      IServerRequestResult<SecurityGroupCollection> userGroups = result.Data;
      // ExtraData is cast back to the user result that LoadUsers stored there.
      IServerRequestResult<UserCollection> users = (ServerRequestResult<UserCollection>)result.ExtraData;
      // A failure of either request gives the error row, whose message comes from the group
      // result's error.
      if ((userGroups.Result != RequestResultCode.Ok) || (users.Result != RequestResultCode.Ok))
      {
        this.SetErrorFor(userGroups.Error);

        return;
      }

      SecurityGroupCollection userGroupCollection = userGroups.Data;
      UserCollection usersCollection = users.Data;

      ItemTag currentItemTag = result.ListViewItem.GetTag();

      this.InitBrowser();

      List<ListViewItem> itemsToAdd = new List<ListViewItem>();

      // Points back to the dataroom's parent tag, i.e. the server level.
      if (!this.showAllUsers)
      {
        ListViewItem goBack = new ListViewItem();
        goBack.SetNavigateUp(currentItemTag.ParentTag);
        itemsToAdd.Add(goBack);
      }

      // Group rows come first in server order, then user rows.
      foreach (SecurityGroup group in userGroupCollection.DataSource)
      {
        IEnumerable<string> userList;

        // Groups with no members get no row.
        if (group.Members.Length == 0)
          continue;

        // Collects the Email of each loaded user whose ID is in Members; with Members {3, 7, 9}
        // and loaded users 3 and 7, the group tag gets two emails.
        userList = usersCollection
                    .DataSource
                    .Where(u => group.Members.Contains(u.ID))
                    .Select(u => u.Email);

        ListViewItem item = new ListViewItem(group.Name);
        item.Tag = new ItemTag(currentItemTag.Server, currentItemTag.Dataroom, group, currentItemTag, userList.ToArray());

        item.LoadIcon(lvBrowser.SmallImageList);
        itemsToAdd.Add(item);
      }

      // User rows are sorted by Email but show FullName.
      foreach (User user in usersCollection
                              .DataSource
                              .OrderBy(u => u.Email))
      {
        ListViewItem item = new ListViewItem(user.FullName);
        item.Tag = new ItemTag(currentItemTag.Server, currentItemTag.Dataroom, user, currentItemTag);

        item.LoadIcon(lvBrowser.SmallImageList);
        itemsToAdd.Add(item);
      }

      this.AddListViewItems(itemsToAdd);
    }

    /// <summary>
    /// Initializes the Browser
    /// </summary>
    private void InitBrowser()
    {
      // Undoes PrepareProgress: removes the embedded progress bar, all rows and the extra column,
      // and restores the first column's width.
      this.UIThread(delegate()
      {
        lvBrowser.RemoveAllEmbeddedControls();
        lvBrowser.Items.Clear();

        // Only index 1 is removed, the single column PrepareProgress adds.
        if (lvBrowser.Columns.Count > 1)
          lvBrowser.Columns.RemoveAt(1);

        lvBrowser.Columns[0].Width = (lvBrowser.Width - 25);
      });
    }

    /// <summary>
    /// Called through UIThread; a list 323 wide gets a first column of 323 - 25 - 100 = 198 next to
    /// the 100-wide progress column.
    /// </summary>
    private void PrepareProgress()
    {
      lvBrowser.Items.Clear();
      ColumnHeader progressCol = new ColumnHeader();
      progressCol.Width = 100;

      lvBrowser.Columns[0].Width = lvBrowser.Width - 25 - progressCol.Width;

      lvBrowser.Columns.Add(progressCol);

      lvBrowser.Items.Add(new ListViewItem().SetLoading());

      ProgressBar pBar = new ProgressBar();
      pBar.Style = ProgressBarStyle.Marquee;

      // The marquee bar is docked into column 1 of row 0, the loading row added just before.
      lvBrowser.AddEmbeddedControl(pBar, 1, 0, DockStyle.Fill);
    }

    private void PrepareBrowser()
    {
      lvBrowser.MultiSelect = true;
      lvBrowser.CheckBoxes = true;
    }

    /// <summary>
    /// Sets up the error node.
    /// </summary>
    /// <param name="error">The <see cref="IServerException"/> from which the error message is fetched.</param>
    private void SetErrorFor(IServerException error)
    {
      this.InitBrowser();

      ServerException sException = error as ServerException;
      if (sException != null)
      {
        // These three access-denied subcodes get their own message and a NotAccessible tag instead
        // of the generic error row.
        if (sException.SubCode == EvdavexFaultCode.AccessDenied_CertificateOrSMSRequired
            || sException.SubCode == EvdavexFaultCode.AccessDenied_SMSRequired
            || sException.SubCode == EvdavexFaultCode.AccessDenied_CertificateRequired
            )
        {
          ListViewItem item = new ListViewItem(DesignTime.TranslationService.Translate("Lbl_SmsOrCertificateAuthRequired"));

          item.Tag = new ItemTag(ItemTagType.NotAccessible);
          item.ImageKey = "error.png";
          // Where CurrentItem has a parent tag, that tag is also applied to the row through
          // SetTag.
          if (this.CurrentItem != null && this.CurrentItem.GetTag() != null && this.CurrentItem.GetTag().ParentTag != null)
            item.SetTag(this.CurrentItem.GetTag().ParentTag);

          this.AddListViewItem(item);
          return;
        }
      }

      // Any other error, including one that is not a ServerException, shows the generic row; SetUp
      // treats its error tag as a return to the server list.
      ListViewItem err = new ListViewItem(DesignTime.TranslationService.Translate("Lbl_ErrorGettingHierarchy"));
      err.SetError();
      this.AddListViewItem(err);
    }

    /// <summary>
    /// Navigates to the level of the given <see cref="ListViewItem"/>.
    /// </summary>
    /// <param name="item">The <see cref="ListViewItem"/> on which level the control should navigate.</param>
    /// <param name="applicationInfo">The <see cref="IApplicationInfo"/> to use.</param>
    private void SetUp(ListViewItem item, IApplicationInfo applicationInfo)
    {
      // Checks run in order: a loading tag does nothing, an error tag restarts at the server list,
      // a server loads datarooms, a dataroom loads users; any other tag does nothing.
      ItemTag tag = item.GetTag();

      if (tag.IsLoading)
        return;

      if (tag.IsError)
      {
        SetUp(null, null, applicationInfo);
        return;
      }

      if (tag.IsServer)
      {
        LoadDatarooms(item);
        return;
      }

      if (tag.IsDataroom)
      {
        LoadUsers(item);
        return;
      }
    }

    private void lvBrowser_Load(object sender, EventArgs e)
    {
      // This re-attaches the DoubleClick handler added in InitializeComponent after removing it,
      // so OnDoubleClick runs once per double click.
      this.lvBrowser.DoubleClick -= new EventHandler(this.OnDoubleClick);
      this.lvBrowser.DoubleClick += new EventHandler(this.OnDoubleClick);
    }

    /// <summary>
    /// Raises the same payload as OnSelectedIndexChanged: null when nothing is checked, otherwise
    /// the checked items.
    /// </summary>
    private void lvBrowser_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.SelectionChanged != null)
      {
        DataLoadEventArgs<ListView.CheckedListViewItemCollection> args = new DataLoadEventArgs<ListView.CheckedListViewItemCollection>();

        if (this.lvBrowser.CheckedItems.Count == 0)
        {
          args.Data = null;
        }
        else
        {
          args.Data = this.lvBrowser.CheckedItems;
        }

        this.SelectionChanged(sender, args);
      }
    }

    #endregion

    #region component designer

    /// <summary>
    /// Releases the used resources.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed.</param>
    protected override void Dispose(bool disposing)
    {
      // components holds the image list, so disposing it releases the icons.
      if (disposing)
      {
        if (this.components != null)
          this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Image keys are assigned by index and must follow the order of images in the resource stream;
    /// LoadIcon and ImageKey refer to icons by these key names.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(UserSelector));
      this.lvBrowser = new ListViewEx();
      this.colName = new ColumnHeader();
      this.imgLstTreeIcons = new ImageList(this.components);
      this.SuspendLayout();
      // 
      // lvBrowser
      // 
      this.lvBrowser.Columns.AddRange(new ColumnHeader[] { this.colName });
      this.lvBrowser.Dock = DockStyle.Fill;
      this.lvBrowser.HeaderStyle = ColumnHeaderStyle.None;
      this.lvBrowser.HideSelection = false;
      this.lvBrowser.Location = new Point(0, 0);
      this.lvBrowser.MultiSelect = false;
      this.lvBrowser.Name = "lvBrowser";
      this.lvBrowser.ShowItemToolTips = true;
      this.lvBrowser.Size = new Size(323, 425);
      this.lvBrowser.SmallImageList = this.imgLstTreeIcons;
      this.lvBrowser.TabIndex = 0;
      this.lvBrowser.UseCompatibleStateImageBehavior = false;
      this.lvBrowser.View = View.Details;
      this.lvBrowser.SelectedIndexChanged += new EventHandler(this.OnSelectedIndexChanged);
      this.lvBrowser.DoubleClick += new EventHandler(this.OnDoubleClick);
      this.lvBrowser.Resize += new EventHandler(this.OnLvBrowserResize);
      // 
      // colName
      // 
      this.colName.Width = 308;
      // 
      // imgLstTreeIcons
      // 
      this.imgLstTreeIcons.SetImageStream(resources.GetObject("imgLstTreeIcons.ImageStream"), 10);
      this.imgLstTreeIcons.TransparentColor = Color.Transparent;
      this.imgLstTreeIcons.Images.SetKeyName(0, "dr.png");
      this.imgLstTreeIcons.Images.SetKeyName(1, "favicon.ico");
      this.imgLstTreeIcons.Images.SetKeyName(2, "loading.gif");
      this.imgLstTreeIcons.Images.SetKeyName(3, "server.png");
      this.imgLstTreeIcons.Images.SetKeyName(4, "nav_up.png");
      this.imgLstTreeIcons.Images.SetKeyName(5, "nav_back.png");
      this.imgLstTreeIcons.Images.SetKeyName(6, "nothing_found.png");
      this.imgLstTreeIcons.Images.SetKeyName(7, "error.png");
      this.imgLstTreeIcons.Images.SetKeyName(8, "user.png");
      this.imgLstTreeIcons.Images.SetKeyName(9, "users.png");
      // 
      // UserSelector
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.lvBrowser);
      this.Name = "UserSelector";
      this.Size = new Size(323, 425);
      this.Load += new EventHandler(this.lvBrowser_Load);
      this.ResumeLayout(false);
    }

    #endregion

  }
}
