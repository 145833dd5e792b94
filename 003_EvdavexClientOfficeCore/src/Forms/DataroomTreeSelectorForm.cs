using System;
using System.Drawing;
using System.Windows.Forms;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Office.Core.Controls;
using Evdavex.Client.Office.Core.Util;

namespace Evdavex.Client.Office.Core.Forms
{
    /// <summary>
    /// Modal dialog with the dataroom tree (datarooms and folders) in which the user picks one
    /// node; the derived dialogs decide which nodes can be chosen.
    /// </summary>
    public abstract class DataroomTreeSelectorForm : Form
    {
        private readonly IApplicationInfo _applicationInfo;
        private readonly DataroomTreeControl dtcTree;
        private readonly Button btnOk;

        protected DataroomTreeSelectorForm(IApplicationInfo applicationInfo, string titleKey, string descriptionKey)
        {
            _applicationInfo = applicationInfo;

            var lblSelect = new Label { AutoSize = true, Location = new Point(12, 9), Name = "lblSelect" };
            dtcTree = new DataroomTreeControl
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(12, 25),
                Name = "dtcTree",
                Size = new Size(397, 376)
            };
            btnOk = new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, Enabled = false, Location = new Point(253, 413), Name = "btnOk", Size = new Size(75, 23) };
            var btnCancel = new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel, Location = new Point(334, 413), Name = "btnCancel", Size = new Size(75, 23) };
            btnOk.Click += (sender, e) =>
            {
                DialogResult = DialogResult.OK;
                Close();
            };

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(421, 448);
            Controls.Add(lblSelect);
            Controls.Add(dtcTree);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            this.SetTitle(titleKey);
            lblSelect.Text = DesignTimeWrapper.DesignTime.TranslationService.Translate(descriptionKey);
            btnOk.Text = DesignTimeWrapper.DesignTime.TranslationService.Translate("Btn_Ok");
            btnCancel.Text = DesignTimeWrapper.DesignTime.TranslationService.Translate("Btn_Cancel");

            // The tree is wired and filled only once the form loads.
            Load += OnLoad;
        }

        /// <summary>
        /// Gets the chosen node; its tag is the chosen item. Read it only after an OK result.
        /// </summary>
        protected TreeNode ChosenNode { get; private set; }

        /// <summary>
        /// Whether the node with this tag may be chosen.
        /// </summary>
        protected abstract bool CanChoose(ItemTag tag);

        private void OnLoad(object sender, EventArgs e)
        {
            // Selecting a node only enables or disables OK.
            dtcTree.TreeNodeChanged += (s, args) => Choose(args.Node, false);
            // Double-clicking a node that can be chosen confirms as if OK were pressed.
            dtcTree.SelectionDoubleClick += (s, args) => Choose(args.Data, true);
            dtcTree.Setup(true, DataroomTreeViewMode.DataroomFolders, null, false, _applicationInfo);
        }

        private void Choose(TreeNode node, bool confirm)
        {
            // A node with no ItemTag disables OK; CanChoose never receives null.
            var tag = node != null ? node.Tag as ItemTag : null;
            btnOk.Enabled = tag != null && CanChoose(tag);
            if (!btnOk.Enabled)
            {
                return;
            }

            // Updated only for a node that can be chosen. An invalid selection keeps the previous
            // node, but OK is disabled then.
            ChosenNode = node;
            if (confirm)
            {
                btnOk.PerformClick();
            }
        }
    }

    /// <summary>
    /// Lets the user choose a dataroom or one of its folders.
    /// </summary>
    public class FolderSelectorForm : DataroomTreeSelectorForm
    {
        public FolderSelectorForm(IApplicationInfo applicationInfo)
            : base(applicationInfo, "Dialog_FolderSelector", "lblSelectFolder")
        {
        }

        /// <summary>
        /// Public read-only view of the node chosen in the base dialog.
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return ChosenNode; }
        }

        protected override bool CanChoose(ItemTag tag)
        {
            // Requires a server, and the node must be a dataroom or a folder; documents and other
            // items are refused.
            return tag.Server != null && (tag.IsDataroom || tag.ItemType == SydaRel.EvdavexServices.ItemType.Folder);
        }
    }
}
