using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.Accessibility;
using Evdavex.Client.Office.Core.Translations;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Core.Controls;
using Evdavex.Client.Tools.Extensions;

namespace Evdavex.Client.Office.Outlook.Controls.AddLink
{
    public partial class BrowseControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BrowseControl));
            this.pnlButtons = new Panel();
            this.btnSelectFolder = new EvdavexButton();
            this.btnSearch = new EvdavexButton();
            this.btnInsertLink = new EvdavexButton();
            this.btnShowRecent = new EvdavexButton();
            this.btnUpload = new EvdavexButton();
            this.btnCreateFolder = new EvdavexButton();
            this.btnRefresh = new EvdavexButton();
            this.statusstripProgress = new StatusStrip();
            this.tspbProgress = new ToolStripProgressBar();
            this.lblStatus = new ToolStripStatusLabel();
            this.pnlSearch = new Panel();
            this.tbSearchTerm = new TextBox();
            this.lblSearchTerm = new Label();
            this.btnStartSearch = new EvdavexButton();
            this.pnlError = new Panel();
            this.closeLabel = new LinkLabel();
            this.lblErrorDescription = new Label();
            this.lblErrorTitle = new ImageLabel();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.tsmiViewInWebBrowser = new ToolStripMenuItem();
            this.tsmiOpen = new ToolStripMenuItem();
            this.tsmiOpenBrainmark = new ToolStripMenuItem();
            this.tsmiSend = new ToolStripMenuItem();
            this.tsmiInsertLink = new ToolStripMenuItem();
            this.toolStripSplitViewWebOpenSeparator1 = new ToolStripSeparator();
            this.tsmiDelete = new ToolStripMenuItem();
            this.tsmiRename = new ToolStripMenuItem();
            this.toolStripSplitNewFolderPasteSeparator2 = new ToolStripSeparator();
            this.tsmiPaste = new ToolStripMenuItem();
            this.configureServerPanel = new Panel();
            this.btnServers = new EvdavexButton();
            this.saveFileDialog = new SaveFileDialog();
            this.toolTip1 = new ToolTip(this.components);
            this.dataroomBrowser = new DataroomBrowser();
            this.pnlButtons.SuspendLayout();
            this.statusstripProgress.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlError.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.configureServerPanel.SuspendLayout();
            this.SuspendLayout();

            // pnlButtons
            this.pnlButtons.Controls.Add(this.btnSelectFolder);
            this.pnlButtons.Controls.Add(this.btnSearch);
            this.pnlButtons.Controls.Add(this.btnInsertLink);
            this.pnlButtons.Controls.Add(this.btnShowRecent);
            this.pnlButtons.Controls.Add(this.btnUpload);
            this.pnlButtons.Controls.Add(this.btnCreateFolder);
            this.pnlButtons.Controls.Add(this.btnRefresh);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Location = new Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(350, 53);
            this.pnlButtons.TabIndex = 1;

            // btnSelectFolder
            this.btnSelectFolder.AccessibleName = String.Empty;
            this.btnSelectFolder.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnSelectFolder.Image = ((Image)(resources.GetObject("btnOpenTreeBrowser.Image")));
            this.btnSelectFolder.Location = new Point(321, 27);
            this.btnSelectFolder.Name = "btnOpenTreeBrowser";
            this.btnSelectFolder.Size = new Size(26, 23);
            this.btnSelectFolder.TabIndex = 6;
            this.btnSelectFolder.TextKeyAccessibleName = String.Empty;
            this.btnSelectFolder.TextKeyName = String.Empty;
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += this.BtnSelectFolderClick;

            // btnSearch
            this.btnSearch.AccessibleName = String.Empty;
            this.btnSearch.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnSearch.Enabled = false;
            this.btnSearch.Image = ((Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new Point(257, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(26, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.TextKeyAccessibleName = String.Empty;
            this.btnSearch.TextKeyName = String.Empty;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += this.ShowSearch;

            // btnInsertLink
            this.btnInsertLink.AccessibleName = String.Empty;
            this.btnInsertLink.Enabled = false;
            this.btnInsertLink.Image = ((Image)(resources.GetObject("btnInsertLink.Image")));
            this.btnInsertLink.Location = new Point(53, 3);
            this.btnInsertLink.Name = "btnInsertLink";
            this.btnInsertLink.Size = new Size(47, 47);
            this.btnInsertLink.TabIndex = 1;
            this.btnInsertLink.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnInsertLink.TextKeyAccessibleName = String.Empty;
            this.btnInsertLink.TextKeyName = String.Empty;
            this.btnInsertLink.UseVisualStyleBackColor = true;
            this.btnInsertLink.Click += this.TsmiInsertLinkClick;

            // btnShowRecent
            this.btnShowRecent.AccessibleName = String.Empty;
            this.btnShowRecent.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnShowRecent.Image = ((Image)(resources.GetObject("btnShowRecent.Image")));
            this.btnShowRecent.Location = new Point(289, 3);
            this.btnShowRecent.Name = "btnShowRecent";
            this.btnShowRecent.Size = new Size(26, 23);
            this.btnShowRecent.TabIndex = 4;
            this.btnShowRecent.TextKeyAccessibleName = String.Empty;
            this.btnShowRecent.TextKeyName = String.Empty;
            this.btnShowRecent.UseVisualStyleBackColor = true;
            this.btnShowRecent.Click += this.BtnRecentsButtonClick;

            // btnUpload
            this.btnUpload.AccessibleName = String.Empty;
            this.btnUpload.Enabled = false;
            this.btnUpload.Image = ((Image)(resources.GetObject("btnUpload.Image")));
            this.btnUpload.Location = new Point(0, 3);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(47, 47);
            this.btnUpload.TabIndex = 0;
            this.btnUpload.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnUpload.TextKeyAccessibleName = String.Empty;
            this.btnUpload.TextKeyName = String.Empty;
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += this.TsmiUploadFileClick;

            // btnCreateFolder
            this.btnCreateFolder.AccessibleName = String.Empty;
            this.btnCreateFolder.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnCreateFolder.Enabled = false;
            this.btnCreateFolder.Image = ((Image)(resources.GetObject("btnCreateFolder.Image")));
            this.btnCreateFolder.Location = new Point(225, 3);
            this.btnCreateFolder.Name = "btnCreateFolder";
            this.btnCreateFolder.Size = new Size(26, 23);
            this.btnCreateFolder.TabIndex = 2;
            this.btnCreateFolder.TextKeyAccessibleName = String.Empty;
            this.btnCreateFolder.TextKeyName = String.Empty;
            this.btnCreateFolder.UseVisualStyleBackColor = true;
            this.btnCreateFolder.Click += this.TsmiNewFolderClick;

            // btnRefresh
            this.btnRefresh.AccessibleName = String.Empty;
            this.btnRefresh.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnRefresh.Image = ((Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new Point(321, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(26, 23);
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.TextKeyAccessibleName = String.Empty;
            this.btnRefresh.TextKeyName = String.Empty;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += this.BtnResetConfigurationClick;

            // statusstripProgress
            this.statusstripProgress.BackColor = SystemColors.Control;
            this.statusstripProgress.Items.AddRange(new ToolStripItem[] { this.tspbProgress, this.lblStatus });
            this.statusstripProgress.Location = new Point(0, 527);
            this.statusstripProgress.Name = "statusstripProgress";
            this.statusstripProgress.Size = new Size(350, 22);
            this.statusstripProgress.SizingGrip = false;
            this.statusstripProgress.TabIndex = 13;
            this.statusstripProgress.Visible = false;

            // tspbProgress
            this.tspbProgress.MarqueeAnimationSpeed = 0;
            this.tspbProgress.Name = "tspbProgress";
            this.tspbProgress.Size = new Size(100, 16);
            this.tspbProgress.Style = ProgressBarStyle.Marquee;

            // lblStatus
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(0, 17);

            // pnlSearch
            this.pnlSearch.Controls.Add(this.tbSearchTerm);
            this.pnlSearch.Controls.Add(this.lblSearchTerm);
            this.pnlSearch.Controls.Add(this.btnStartSearch);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Location = new Point(0, 53);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new Size(350, 52);
            this.pnlSearch.TabIndex = 2;
            this.pnlSearch.Visible = false;

            // tbSearchTerm
            this.tbSearchTerm.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.tbSearchTerm.Location = new Point(7, 23);
            this.tbSearchTerm.Name = "txtSearchTerm";
            this.tbSearchTerm.Size = new Size(289, 20);
            this.tbSearchTerm.TabIndex = 1;
            this.tbSearchTerm.KeyUp += this.TbSearchTermKeyUp;

            // lblSearchTerm
            this.lblSearchTerm.AutoSize = true;
            this.lblSearchTerm.Location = new Point(4, 7);
            this.lblSearchTerm.Name = "lblSearchTerm";
            this.lblSearchTerm.Size = new Size(67, 13);
            this.lblSearchTerm.TabIndex = 0;
            this.lblSearchTerm.Text = "Search term:";

            // btnStartSearch
            this.btnStartSearch.AccessibleName = String.Empty;
            this.btnStartSearch.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnStartSearch.Location = new Point(302, 21);
            this.btnStartSearch.Name = "btnStartSearch";
            this.btnStartSearch.Size = new Size(45, 23);
            this.btnStartSearch.TabIndex = 2;
            this.btnStartSearch.TextKeyAccessibleName = String.Empty;
            this.btnStartSearch.TextKeyName = String.Empty;
            this.btnStartSearch.UseVisualStyleBackColor = true;
            this.btnStartSearch.Click += this.BtnStartSearchClick;

            // pnlError
            this.pnlError.BackColor = SystemColors.Control;
            this.pnlError.BorderStyle = BorderStyle.FixedSingle;
            this.pnlError.Controls.Add(this.closeLabel);
            this.pnlError.Controls.Add(this.lblErrorDescription);
            this.pnlError.Controls.Add(this.lblErrorTitle);
            this.pnlError.Dock = DockStyle.Top;
            this.pnlError.Location = new Point(0, 105);
            this.pnlError.Margin = new Padding(5);
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new Size(350, 99);
            this.pnlError.TabIndex = 3;
            this.pnlError.Visible = false;

            // closeLabel
            this.closeLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.closeLabel.Location = new Point(256, 3);
            this.closeLabel.Name = "closeLabel";
            this.closeLabel.Size = new Size(89, 16);
            this.closeLabel.TabIndex = 2;
            this.closeLabel.TabStop = true;
            this.closeLabel.Text = "Close";
            this.closeLabel.TextAlign = ContentAlignment.TopRight;
            this.closeLabel.VisitedLinkColor = Color.Blue;
            this.closeLabel.LinkClicked += this.PnlErrorLinkLabelLinkClicked;

            // lblErrorDescription
            this.lblErrorDescription.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.lblErrorDescription.AutoSize = true;
            this.lblErrorDescription.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorDescription.Location = new Point(3, 25);
            this.lblErrorDescription.MaximumSize = new Size(337, 0);
            this.lblErrorDescription.Name = "lblErrorDescription";
            this.lblErrorDescription.Size = new Size(97, 15);
            this.lblErrorDescription.TabIndex = 1;
            this.lblErrorDescription.Text = "An error occured";

            // lblErrorTitle
            this.lblErrorTitle.AutoSize = true;
            this.lblErrorTitle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorTitle.Image = ((Image)(resources.GetObject("lblErrorTitle.Image")));
            this.lblErrorTitle.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblErrorTitle.Location = new Point(2, 3);
            this.lblErrorTitle.Name = "lblErrorTitle";
            this.lblErrorTitle.Size = new Size(19, 16);
            this.lblErrorTitle.TabIndex = 0;
            this.lblErrorTitle.TextAlign = ContentAlignment.MiddleRight;

            // contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.tsmiViewInWebBrowser, this.tsmiOpen, this.tsmiOpenBrainmark, this.tsmiSend, this.tsmiInsertLink, this.toolStripSplitViewWebOpenSeparator1, this.tsmiDelete, this.tsmiRename, this.toolStripSplitNewFolderPasteSeparator2, this.tsmiPaste });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(183, 192);
            this.contextMenuStrip1.Opening += this.ContextMenuStripOpening;

            // tsmiViewInWebBrowser
            this.tsmiViewInWebBrowser.Image = ((Image)(resources.GetObject("tsmiViewInWebBrowser.Image")));
            this.tsmiViewInWebBrowser.Name = "tsmiViewInWebBrowser";
            this.tsmiViewInWebBrowser.Size = new Size(182, 22);
            this.tsmiViewInWebBrowser.Text = "View in web browser";
            this.tsmiViewInWebBrowser.Visible = false;
            this.tsmiViewInWebBrowser.Click += this.TsmiViewInWebBrowserClick;

            // tsmiOpen
            this.tsmiOpen.Name = "openToolStripMenuItem";
            this.tsmiOpen.Size = new Size(182, 22);
            this.tsmiOpen.Text = "Open";
            this.tsmiOpen.Visible = false;
            this.tsmiOpen.Click += this.TsmiOpenClick;

            // tsmiOpenBrainmark
            this.tsmiOpenBrainmark.Name = "openBrainmarkToolStripMenuItem";
            this.tsmiOpenBrainmark.Size = new Size(182, 22);
            this.tsmiOpenBrainmark.Text = "Open Brainmark";
            this.tsmiOpenBrainmark.Visible = false;
            this.tsmiOpenBrainmark.Click += this.TsmiOpenBrainmarkClick;

            // tsmiSend
            this.tsmiSend.Name = "sendToolStripMenuItem";
            this.tsmiSend.Size = new Size(182, 22);
            this.tsmiSend.Text = "Send";
            this.tsmiSend.Visible = false;
            this.tsmiSend.Click += this.TsmiSendClick;

            // tsmiInsertLink
            this.tsmiInsertLink.Name = "insertLinkMenuItem";
            this.tsmiInsertLink.Size = new Size(182, 22);
            this.tsmiInsertLink.Text = "Insert Link";
            this.tsmiInsertLink.Click += this.TsmiInsertLinkClick;

            // toolStripSplitViewWebOpenSeparator1
            this.toolStripSplitViewWebOpenSeparator1.Name = "toolStripSplit1";
            this.toolStripSplitViewWebOpenSeparator1.Size = new Size(179, 6);
            this.toolStripSplitViewWebOpenSeparator1.Visible = false;

            // tsmiDelete
            this.tsmiDelete.Name = "deleteToolStripMenuItem";
            this.tsmiDelete.ShortcutKeys = Keys.Delete;
            this.tsmiDelete.Size = new Size(182, 22);
            this.tsmiDelete.Text = "Delete";
            this.tsmiDelete.Visible = false;
            this.tsmiDelete.Click += this.TsmiDeleteClick;

            // tsmiRename
            this.tsmiRename.Name = "tsmiRename";
            this.tsmiRename.ShortcutKeys = ((Keys)((Keys.F2)));
            this.tsmiRename.Size = new Size(182, 22);
            this.tsmiRename.Text = "Rename";
            this.tsmiRename.Visible = false;
            this.tsmiRename.Click += this.TsmiRenameClick;

            // toolStripSplitNewFolderPasteSeparator2
            this.toolStripSplitNewFolderPasteSeparator2.Name = "toolStripSplit2";
            this.toolStripSplitNewFolderPasteSeparator2.Size = new Size(179, 6);
            this.toolStripSplitNewFolderPasteSeparator2.Visible = false;

            // tsmiPaste
            this.tsmiPaste.Enabled = false;
            this.tsmiPaste.Name = "tsmiPaste";
            this.tsmiPaste.Size = new Size(182, 22);
            this.tsmiPaste.Text = "Paste";
            this.tsmiPaste.Click += this.TsmiPasteClick;

            // configureServerPanel
            this.configureServerPanel.BackColor = Color.WhiteSmoke;
            this.configureServerPanel.Controls.Add(this.btnServers);
            this.configureServerPanel.Dock = DockStyle.Top;
            this.configureServerPanel.Location = new Point(0, 204);
            this.configureServerPanel.Name = "configureServerPanel";
            this.configureServerPanel.Size = new Size(350, 90);
            this.configureServerPanel.TabIndex = 4;
            this.configureServerPanel.Visible = false;

            // btnServers
            this.btnServers.AccessibleName = String.Empty;
            this.btnServers.Anchor = AnchorStyles.None;
            this.btnServers.BackColor = Color.Transparent;
            this.btnServers.FlatAppearance.BorderSize = 0;
            this.btnServers.Image = ((Image)(resources.GetObject("btnServers.Image")));
            this.btnServers.ImageAlign = ContentAlignment.TopCenter;
            this.btnServers.Location = new Point(118, 6);
            this.btnServers.MaximumSize = new Size(110, 77);
            this.btnServers.MinimumSize = new Size(110, 77);
            this.btnServers.Name = "btnServers";
            this.btnServers.Size = new Size(110, 77);
            this.btnServers.TabIndex = 0;
            this.btnServers.TextAlign = ContentAlignment.BottomCenter;
            this.btnServers.TextKeyAccessibleName = String.Empty;
            this.btnServers.TextKeyName = String.Empty;
            this.btnServers.UseVisualStyleBackColor = false;
            this.btnServers.Click += this.BtnConfigureServerClick;

            // dataroomBrowser
            this.dataroomBrowser.AccessibleRole = AccessibleRole.List;
            this.dataroomBrowser.AllowDrop = true;
            this.dataroomBrowser.AllowedExtensions = ((System.Collections.Generic.IEnumerable<String>)(resources.GetObject("dataroomBrowser.AllowedExtensions"))) ?? this.dataroomBrowser.AllowedExtensions;
            this.dataroomBrowser.AllowFolderNavigation = true;
            this.dataroomBrowser.ApplicationInfo = null;
            this.dataroomBrowser.ContextMenuStrip = this.contextMenuStrip1;
            this.dataroomBrowser.CurrentItem = null;
            this.dataroomBrowser.Dock = DockStyle.Fill;
            this.dataroomBrowser.Font = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dataroomBrowser.Location = new Point(0, 294);
            this.dataroomBrowser.Margin = new Padding(4);
            this.dataroomBrowser.Mode = Common.Enums.DataroomBrowserViewMode.Normal;
            this.dataroomBrowser.Name = "dataroomBrowser";
            this.dataroomBrowser.Size = new Size(350, 255);
            this.dataroomBrowser.TabIndex = 0;
            this.dataroomBrowser.Load += this.UserControlLoad;
            this.dataroomBrowser.DragDrop += this.Form1DragDrop;
            this.dataroomBrowser.DragEnter += this.Form1DragEnter;

            // BrowseControl
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataroomBrowser);
            this.Controls.Add(this.configureServerPanel);
            this.Controls.Add(this.pnlError);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.statusstripProgress);
            this.Controls.Add(this.pnlButtons);
            this.Name = "BrowseControl";
            this.Size = new Size(350, 549);
            this.pnlButtons.ResumeLayout(false);
            this.statusstripProgress.ResumeLayout(false);
            this.statusstripProgress.PerformLayout();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlError.ResumeLayout(false);
            this.pnlError.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.configureServerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private IContainer components;
        private Panel pnlButtons;
        private EvdavexButton btnSelectFolder;
        private EvdavexButton btnInsertLink;
        private EvdavexButton btnShowRecent;
        private EvdavexButton btnUpload;
        private EvdavexButton btnCreateFolder;

        private StatusStrip statusstripProgress;
        public ToolStripProgressBar tspbProgress;
        public ToolStripStatusLabel lblStatus;
        public DataroomBrowser dataroomBrowser;
        private EvdavexButton btnRefresh;

        private EvdavexButton btnSearch;
        private Panel pnlSearch;
        private Label lblSearchTerm;
        private EvdavexButton btnStartSearch;
        private TextBox tbSearchTerm;

        private Panel pnlError;
        private ImageLabel lblErrorTitle;
        private Label lblErrorDescription;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmiViewInWebBrowser;
        private ToolStripMenuItem tsmiOpen;
        private LinkLabel closeLabel;

        private Panel configureServerPanel;
        private EvdavexButton btnServers;
        private SaveFileDialog saveFileDialog;
        private ToolStripMenuItem tsmiOpenBrainmark;
        private ToolTip toolTip1;
        private ToolStripSeparator toolStripSplitViewWebOpenSeparator1;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripSeparator toolStripSplitNewFolderPasteSeparator2;
        private ToolStripMenuItem tsmiPaste;
        private ToolStripMenuItem tsmiSend;
        private ToolStripMenuItem tsmiInsertLink;
        private ToolStripMenuItem tsmiRename;
    }
}
