/*
 * A WinForms user control that lists the stored versions of one server item and lets the user open
 * one. GetVersions records the server and item ID, shows a headerless loading row with a marquee
 * progress bar, and fetches the versions on a BackgroundWorker. The completion handler acts only
 * for the latest worker and a successful result: it rebuilds a three-column layout and adds one
 * row per Document. A double-click or Enter on a selected row raises DocumentVersionOpenRequested
 * with the stored server and that row's Document. List changes are routed through the UIThread
 * extension.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using SydaRel.EvdavexServices;

using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Tools.Extensions;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Common.Services;

namespace Evdavex.Client.Office.Core.Controls
{
    public class VersionListControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Read by the background fetch and passed on in the open event; each GetVersions call
        /// replaces it.
        /// </summary>
        private IServer m_server;
        private int m_currentObjectID = -1;
        /// <summary>
        /// Marks the most recent load, so the completion handler can discard results from earlier
        /// calls.
        /// </summary>
        private BackgroundWorker m_currentWorker;
        /// <summary>
        /// Backing delegate for the event; OpenVersion checks it for null before invoking it.
        /// </summary>
        private EventHandler<DocumentVersionEventArgs> m_DocumentVersionOpenRequested;
        private IContainer components;
        private ListViewEx lvVersions;
        #endregion

        #region Construction

        public VersionListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised only from OpenVersion, so only for a selected row whose Tag holds a Document.
        /// </summary>
        public event EventHandler<DocumentVersionEventArgs> DocumentVersionOpenRequested
        {
            add { m_DocumentVersionOpenRequested += value; }
            remove { m_DocumentVersionOpenRequested -= value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stores the server and object ID before starting the worker, because the background work
        /// and OpenVersion read them from the fields. Only the completion of the latest call fills
        /// the list.
        /// </summary>
        public void GetVersions(IServer server, int objectID)
        {
            m_server = server;
            m_currentObjectID = objectID;
            SetLoadingListView();

            BackgroundWorker worker = new BackgroundWorker();
            m_currentWorker = worker;
            try
            {
                worker.DoWork += new DoWorkEventHandler(VersionListControl_GetVersions);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(VersionListControl_ViewVersionsCompleted);
                worker.RunWorkerAsync();
            }
            finally
            {
                if (worker != null)
                    worker.Dispose();
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Called once per row from the completion handler.
        /// </summary>
        private void AddItem(ListViewItem itm)
        {
            this.UIThread(() => lvVersions.Items.Add(itm));
        }

        private void ClearListView()
        {
            this.UIThread(ClearLV);
        }

        private void SetInfoListView()
        {
            this.UIThread(SetInfoLV);
        }

        private void SetLoadingListView()
        {
            this.UIThread(SetLoadingLV);
        }

        private void VersionList_Resize(object sender, EventArgs e)
        {
            // The list has no columns until the loading or info layout has been built.
            if (lvVersions.Columns.Count == 0)
                return;

            // Two columns means the loading layout, where the first column takes the remaining
            // width, so a width of 301 gives 301 - 100 - 25 = 176. Otherwise the three-column info
            // layout is assumed, and the name column takes the remainder: 301 - 25 - 20 - 100 =
            // 156.
            if (lvVersions.Columns.Count == 2)
                lvVersions.Columns[0].Width = lvVersions.Width - lvVersions.Columns[1].Width - 25;
            else
                lvVersions.Columns[1].Width = lvVersions.Width - 25 - lvVersions.Columns[0].Width - lvVersions.Columns[2].Width;
        }

        private void VersionListControl_GetVersions(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the request result reaches the completion handler through
            // e.Result.
            e.Result = m_server.GetItemVersions(m_currentObjectID);
        }

        private void VersionListControl_ViewVersionsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A fault in GetItemVersions, like any result other than Success, leaves the loading row
            // and progress bar in place; completions of superseded loads are ignored.
            if (sender != m_currentWorker || e.Error != null)
                return;
            // The cast assumes the worker's result is the collection returned by GetItemVersions.
            var requestResult = (IServerRequestResult<BLItemCollection>)e.Result;
            if (requestResult.Result != RequestResultCode.Success)
                return;

            //Clear and set InfoList View
            ClearListView();

            // Rows alternate colours: the first uses Info, the second Control, and so on.
            bool highlight = false;
            foreach (Document obj in requestResult.Data.DataSource)
            {
                // add results to ListView in UI thread
                ListViewItem lvi = new ListViewItem();
                lvi.Tag = obj;
                lvi.BackColor = highlight ? SystemColors.Control : SystemColors.Info;
                lvi.ForeColor = SystemColors.WindowText;
                // The version number fills the first, headerless 20-pixel column, followed by the
                // name and the change time as subitems.
                lvi.Text = obj.Version.ToString();

                ListViewItem.ListViewSubItem name = new ListViewItem.ListViewSubItem();
                name.Text = obj.Name;

                lvi.SubItems.Add(name);

                ListViewItem.ListViewSubItem changedOn = new ListViewItem.ListViewSubItem();
                // Day/month/two-digit year with a 24-hour hour that has no leading zero; "/" is
                // replaced by the current culture's date separator.
                changedOn.Text = obj.Modified.ToString("dd/MM/yy H:mm");

                lvi.SubItems.Add(changedOn);

                AddItem(lvi);

                highlight = !highlight;
            }
        }

        private void OpenVersion()
        {
            if (lvVersions.SelectedItems.Count == 0)
                return;

            // With several rows selected, only the first is opened.
            ListViewItem lvi = lvVersions.SelectedItems[0];

            if (lvi.Tag == null)
                return;

            // Tags are set to Document objects in the completion handler.
            Document document = (Document)lvi.Tag;

            if (m_DocumentVersionOpenRequested != null)
            {
                m_DocumentVersionOpenRequested(this, new DocumentVersionEventArgs() { Server = m_server, Document = document });
            }
        }

        #endregion

        #region Events

        private void lvVersions_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OpenVersion();
        }

        private void lvVersions_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                OpenVersion();
            }
        }

        #endregion

        #region Private 

        /// <summary>
        /// Clear the ListView in UI (Dispatcher) Thread.
        /// </summary>
        private void ClearLV()
        {
            // Removes the progress bar that SetLoadingLV embedded before the rows are cleared.
            lvVersions.RemoveAllEmbeddedControls();
            lvVersions.Items.Clear();
            // Every clear also rebuilds the three-column header, replacing the loading columns.
            SetInfoListView();
        }

        /// <summary>
        /// Initializes the columns of the ListView
        /// </summary>
        private void SetInfoLV()
        {
            // Clearing the columns first drops the two loading columns.
            lvVersions.HeaderStyle = ColumnHeaderStyle.Nonclickable;

            lvVersions.Columns.Clear();

            ColumnHeader chImage = new ColumnHeader();
            chImage.Text = String.Empty;
            chImage.Width = 20;
            lvVersions.Columns.Add(chImage);

            ColumnHeader chName = new ColumnHeader();
            chName.Text = DesignTime.TranslationService.Translate("ColHeader_Name");
            lvVersions.Columns.Add(chName);

            ColumnHeader chChanged = new ColumnHeader();
            chChanged.Text = DesignTime.TranslationService.Translate("ColHeader_Changed");
            chChanged.Width = 100;
            lvVersions.Columns.Add(chChanged);

            // The name column takes whatever width is left once the fixed columns are set: with a
            // width of 301, that is 301 - 25 - 20 - 100 = 156.
            chName.Width = lvVersions.Width - 25 - chImage.Width - chChanged.Width;
        }

        /// <summary>
        /// Shows the loading state in the ListView
        /// </summary>
        private void SetLoadingLV()
        {
            //Initialize the ListView
            lvVersions.Clear();
            // The header is hidden while loading, because the columns have no text.
            lvVersions.HeaderStyle = ColumnHeaderStyle.None;

            //Design the columns
            ColumnHeader chEmpty = new ColumnHeader();
            lvVersions.Columns.Add(chEmpty);

            ColumnHeader chChanged = new ColumnHeader();
            chChanged.Width = 100;
            // With a width of 301, the first column gets 301 - 25 - 100 = 176, so the loading row
            // roughly fills the control.
            lvVersions.Columns[0].Width = lvVersions.Width - 25 - chChanged.Width;
            lvVersions.Columns.Add(chChanged);

            //Design the ProgressBar
            ListViewItem lvi = new ListViewItem();
            // The row returned by ListViewHelper.SetLoading becomes row 0, which the progress bar
            // is attached to.
            lvVersions.Items.Add(ListViewHelper.SetLoading(lvi));

            ProgressBar prgBar = new ProgressBar();
            prgBar.Style = ProgressBarStyle.Marquee;
            // Places the marquee in column 1 of row 0, filling that cell; ClearLV removes it.
            lvVersions.AddEmbeddedControl(prgBar, 1, 0, DockStyle.Fill);
        }

        /// <summary>
        /// Disposes the designer's component container before the base control cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a ListViewEx docked to fill the control in Details view with full-row
        /// selection. It wires the key-press, double-click and resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvVersions = new ListViewEx();
            this.SuspendLayout();
            // 
            // lvVersions
            // 
            this.lvVersions.AccessibleRole = AccessibleRole.Table;
            this.lvVersions.Dock = DockStyle.Fill;
            this.lvVersions.FullRowSelect = true;
            this.lvVersions.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvVersions.Location = new Point(0, 0);
            this.lvVersions.Name = "lvVersions";
            this.lvVersions.Size = new Size(301, 308);
            this.lvVersions.TabIndex = 28;
            this.lvVersions.UseCompatibleStateImageBehavior = false;
            this.lvVersions.View = View.Details;
            this.lvVersions.KeyPress += new KeyPressEventHandler(this.lvVersions_KeyPress);
            this.lvVersions.MouseDoubleClick += new MouseEventHandler(this.lvVersions_MouseDoubleClick);
            this.lvVersions.Resize += new EventHandler(this.VersionList_Resize);
            // 
            // VersionListControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lvVersions);
            this.Name = "VersionListControl";
            this.Size = new Size(301, 308);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
