using System;
using System.Drawing;
using System.Windows.Forms;
using Evdavex.Client.Common;
using Evdavex.Client.Office.Core.Controls;
using Evdavex.Client.Office.Core.Util;

namespace Evdavex.Client.Office.Core.Forms
{
    /// <summary>
    /// Lets the user choose a dataroom from the dataroom browser (servers and their datarooms;
    /// folders are not opened).
    /// </summary>
    public class DataroomSelectorForm : Form
    {
        private readonly DataroomBrowser dataroomBrowser;
        private readonly Button btnOk;

        public DataroomSelectorForm(IApplicationInfo applicationInfo)
        {
            var lblSelect = new Label { AutoSize = true, Location = new Point(12, 9), Name = "lblSelect" };
            dataroomBrowser = new DataroomBrowser(false, false)
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                ApplicationInfo = applicationInfo,
                Location = new Point(12, 25),
                Name = "dataroomBrowser",
                Size = new Size(397, 376)
            };
            // Stays disabled until a dataroom is chosen.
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
            Controls.Add(dataroomBrowser);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            this.SetTitle("Dialog_DataroomSelector");
            lblSelect.Text = DesignTimeWrapper.DesignTime.TranslationService.Translate("lblSelectDataroom");
            btnOk.Text = DesignTimeWrapper.DesignTime.TranslationService.Translate("Btn_Ok");
            btnCancel.Text = DesignTimeWrapper.DesignTime.TranslationService.Translate("Btn_Cancel");

            Load += (sender, e) =>
            {
                // A single click looks only at the first selected item; no selection disables OK.
                dataroomBrowser.SelectionChanged += (s, args) => Choose(args.Data != null ? args.Data[0] : null, false);
                // Double-clicking a dataroom confirms as if OK were pressed.
                dataroomBrowser.SelectionDoubleClick += (s, args) => Choose(args.Data, true);
                dataroomBrowser.SetUp();
            };
        }

        /// <summary>
        /// Gets the chosen dataroom's list item; its tag carries the server and the dataroom.
        /// Read it only after an OK result.
        /// </summary>
        public ListViewItem SelectedItem { get; private set; }

        private void Choose(ListViewItem item, bool confirm)
        {
            var tag = item != null ? item.GetTag() : null;
            // Only a dataroom node with its server and dataroom set can be chosen. Anything else
            // disables OK and leaves SelectedItem unchanged.
            btnOk.Enabled = tag != null && tag.Server != null && tag.IsDataroom && tag.Dataroom != null;
            if (!btnOk.Enabled)
            {
                return;
            }

            SelectedItem = item;
            if (confirm)
            {
                // OK has just been enabled, so the click runs and sets the OK result.
                btnOk.PerformClick();
            }
        }
    }
}
