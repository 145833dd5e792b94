/*
 * Prompts for a search term and closes with DialogResult.OK only when the term is not blank; the
 * caller reads the term from the public txtSearchTerm. After the designer layout runs, the title,
 * button and label texts are replaced by values for translation keys. Cancel closes without
 * setting OK.
 */
namespace Evdavex.Client.Office.Core.Forms
{
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Office.Core.Util;
    using Evdavex.Client.Tools.Wrappers;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class SearchForm : Form
    {
        private IContainer components;

        private Panel _buttonPanel;

        private Button btnCancel;

        private Button btnOK;

        private Label lblSearchTerm;

        public TextBox txtSearchTerm;

        public SearchForm()
        {
            this.InitializeComponent();
            this.SetTitle("MsgTitle_Search");
            this.btnCancel.Text = DesignTime.TranslationService.Translate("Btn_Cancel");

            this.btnOK.Text = DesignTime.TranslationService.Translate("Btn_Ok");
            this.lblSearchTerm.Text = DesignTime.TranslationService.Translate("Lbl_SearchTerm");
        }

        private void SearchForm_Load(object sender, EventArgs e)
        {
            // Puts the caret in the text box when the form loads, so the user can type straight
            // away.
            this.txtSearchTerm.Select();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input shows a warning and keeps the dialog open, with
            // DialogResult still unset.
            if (string.IsNullOrWhiteSpace(this.txtSearchTerm.Text))
            {
                UserInteractionHelper.Instance.NotifyWarning(
                    new WindowWrapper(this),
                    "MsgText_EnterSearchTerm",
                    null,
                    true);

                return;
            }

            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private void TxtSearchTerm_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the text box goes through the OK handler, so it gets the same blank check.
            if (e.KeyCode == Keys.Return)
            {
                this.btnOK.PerformClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var settings = new ComponentResourceManager(
                typeof(SearchForm));

            this._buttonPanel = new Panel();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.lblSearchTerm = new Label();
            this.txtSearchTerm = new TextBox();

            this._buttonPanel.SuspendLayout();
            this.SuspendLayout();

            this._buttonPanel.Controls.Add(
                this.btnCancel);

            this._buttonPanel.Controls.Add(this.btnOK);
            this._buttonPanel.Dock = DockStyle.Bottom;

            this._buttonPanel.Location = new System.Drawing.Point(
                0,
                64);

            this._buttonPanel.Name = "pnlButtons";

            this._buttonPanel.Size = new System.Drawing.Size(
                442,
                38);

            this._buttonPanel.TabIndex = 0;
            this.btnCancel.Anchor = (
                AnchorStyles.Top | AnchorStyles.Right);

            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.btnCancel.Location = new System.Drawing.Point(
                355,
                3);

            this.btnCancel.Name = "btnCancel";

            this.btnCancel.Size = new System.Drawing.Size(
                75,
                23);

            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;

            this.btnCancel.Click += this
                .BtnCancel_Click;

            this.btnOK.Anchor = (
                AnchorStyles.Top | AnchorStyles.Right);

            this.btnOK.Location = new System.Drawing.Point(
                274,
                3);

            this.btnOK.Name = "btnOK";

            this.btnOK.Size = new System.Drawing.Size(
                75,
                23);

            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;

            this.btnOK.Click += this
                .BtnOK_Click;

            this.lblSearchTerm.AutoSize = true;

            this.lblSearchTerm.Location = new System.Drawing.Point(
                13,
                13);

            this.lblSearchTerm.Name = "lblSearchTerm";

            this.lblSearchTerm.Size = new System.Drawing.Size(
                71,
                13);

            this.lblSearchTerm.TabIndex = 0;
            this.lblSearchTerm.Text = "Search Term:";

            this.txtSearchTerm.Anchor = (
                AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

            this.txtSearchTerm.Location = new System.Drawing.Point(
                16,
                30);

            this.txtSearchTerm.Name = "txtSearchTerm";

            this.txtSearchTerm.Size = new System.Drawing.Size(
                414,
                20);

            this.txtSearchTerm.TabIndex = 1;

            this.txtSearchTerm.KeyUp += new KeyEventHandler(
                this.TxtSearchTerm_KeyUp);

            this.AcceptButton = this.btnOK;

            this.AutoScaleDimensions = new System.Drawing.SizeF(
                6F,
                13F);

            this.AutoScaleMode = AutoScaleMode.Font;

            this.CancelButton = this.btnCancel;

            this.ClientSize = new System.Drawing.Size(
                442,
                102);

            this.Controls.Add(this.txtSearchTerm);
            this.Controls.Add(this.lblSearchTerm);
            this.Controls.Add(this._buttonPanel);

            this.FormBorderStyle = FormBorderStyle.FixedDialog;

            this.Icon = ((System.Drawing.Icon)(
                settings.GetObject("$this.Icon")));

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Search";

            this.Load += new EventHandler(
                this.SearchForm_Load);

            this._buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
