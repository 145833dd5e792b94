/*
 * Lets the user pick a single document from a dataroom tree in a modal dialog. The caller sets
 * ExtensionFilter before showing the form. Load subscribes to the tree's selection and
 * double-click events, then calls Setup with that filter and the application info. Selecting a
 * document node stores its tag in SelectedNodeTag and enables OK, and any other node disables it.
 * Double-clicking a document goes through OK, after which the ShowDialog caller reads
 * SelectedNodeTag.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.Controls;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Util;

#endregion

namespace Evdavex.Client.Office.Core.Forms {
    /// <summary>
    /// Modal dialog, where user can select only one physical document of the dataroom to open (or do other stuff).
    /// </summary>
    public class DocumentSelectorForm : Form {
        /// <summary>
        /// Read only once, in the Load handler, when it is handed to the tree's Setup; changes made
        /// after loading do not reach the tree.
        /// </summary>
        public string[] ExtensionFilter { get; set; }

        /// <summary>
        /// Kept only to pass to the tree's Setup call in the Load handler.
        /// </summary>
        private readonly IApplicationInfo _appInfo;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DocumentSelectorForm(IApplicationInfo applicationInfo)
        {
            _appInfo = applicationInfo;
            InitializeComponent();
            //
            // Layout:
            //
            FormExtensions.SetTitle(this, "Dialog_DocumentSelector");
            // Runs after InitializeComponent so the translations replace the designer's default
            // texts.
            lblSelectFolder.Text = DesignTime.TranslationService.Translate("lblSelectDocument");
            btnOk.Text = DesignTime.TranslationService.Translate("Btn_Ok");
            btnCanel.Text = DesignTime.TranslationService.Translate("Btn_Cancel");
        }

        /// <summary>
        /// Gets or sets the selected node's tag.
        /// </summary>
        public ItemTag SelectedNodeTag { get; set; }

        #region Event Handling

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void btnCanel_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Adds event handler.
        /// </summary>
        private void DocumentSelectorForm_Load(object sender, EventArgs e) {
            dtcTree.TreeNodeChanged += dtcTree_AfterSelect;
            dtcTree.SelectionDoubleClick += dtcTree_NodeSelectionDoubleClicked;
            dtcTree.Setup(true, DataroomTreeViewMode.ItemsOnly, ExtensionFilter, false, _appInfo);
        }

        /// <summary>
        /// Stores the result and closes the form.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            // Setting DialogResult to OK tells the ShowDialog caller that SelectedNodeTag holds a
            // document; closing by Cancel leaves the Cancel result set by btnCanel.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Double click allow file selection.
        /// </summary>
        private void dtcTree_NodeSelectionDoubleClicked(object sender, DataLoadEventArgs<System.Windows.Forms.TreeNode> e)
        {
            // Double-clicks on non-document nodes are ignored, so the dialog stays open.
            ItemTag tag = TreeHelper.GetTag(e.Data);
            if (tag.ItemType != ItemType.Document)
                return;
            SelectedNodeTag = tag;
            // Reuses the OK path, so a double-click ends with the same DialogResult as pressing
            // OK.
            btnOk.PerformClick();
        }

        /// <summary>
        /// Disables the OK button if no server document was selected.
        /// </summary>
        private void dtcTree_AfterSelect(object sender, TreeViewEventArgs e) {
            ItemTag tag = TreeHelper.GetTag(e.Node);
            // SelectedNodeTag is not cleared here, so it still holds the last document chosen; OK
            // is disabled instead.
            if (tag.ItemType != ItemType.Document) {
                btnOk.Enabled = false;
                return;
            }
            SelectedNodeTag = tag;
            btnOk.Enabled = true;
        }

        #endregion Event Handling

        #region Designer

        private IContainer components;
        private Label lblSelectFolder;
        private DataroomTreeControl dtcTree;
        private Panel pnlButtons;
        private Button btnCanel;
        private Button btnOk;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: OK starts disabled so a document must be selected first, Cancel is both
        /// the CancelButton and carries DialogResult.Cancel, and the tree is anchored on all sides
        /// to resize with the dialog.
        /// </summary>
        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(DocumentSelectorForm));
            lblSelectFolder = new Label();
            pnlButtons = new Panel();
            btnOk = new Button();
            btnCanel = new Button();
            dtcTree = new DataroomTreeControl();
            pnlButtons.SuspendLayout();
            SuspendLayout();
            //
            // lblSelectFolder
            //
            lblSelectFolder.AutoSize = true;
            lblSelectFolder.Location = new Point(12, 9);
            lblSelectFolder.Name = "lblSelectFolder";
            lblSelectFolder.Size = new Size(90, 13);
            lblSelectFolder.TabIndex = 0;
            lblSelectFolder.Text = "Select document:";
            //
            // pnlButtons
            //
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Controls.Add(btnCanel);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Location = new Point(0, 407);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new Size(421, 41);
            pnlButtons.TabIndex = 2;
            //
            // btnOk
            //
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Enabled = false;
            btnOk.Location = new Point(253, 6);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            //
            // btnCanel
            //
            btnCanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCanel.DialogResult = DialogResult.Cancel;
            btnCanel.Location = new Point(334, 6);
            btnCanel.Name = "btnCanel";
            btnCanel.Size = new Size(75, 23);
            btnCanel.TabIndex = 0;
            btnCanel.Text = "Cancel";
            btnCanel.UseVisualStyleBackColor = true;
            btnCanel.Click += btnCanel_Click;
            //
            // dtcTree
            //
            dtcTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dtcTree.CheckedNodes = (List<System.Windows.Forms.TreeNode>)resources.GetObject("dtcTree.CheckedNodes");
            dtcTree.ItemsToCheck = new Recent[0];
            dtcTree.Location = new Point(12, 25);
            dtcTree.Name = "dtcTree";
            dtcTree.Size = new Size(397, 376);
            dtcTree.TabIndex = 1;
            //
            // DocumentSelectorForm
            //
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCanel;
            ClientSize = new Size(421, 448);
            Controls.Add(pnlButtons);
            Controls.Add(dtcTree);
            Controls.Add(lblSelectFolder);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DocumentSelectorForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Document selector";
            Load += DocumentSelectorForm_Load;
            pnlButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
