namespace Evdavex.Client.Office.Core.Forms
{
    partial class AttachmentAddForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label dialogHeaderText;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel pnlOptions;
        public System.Windows.Forms.RadioButton radioAddAttachments;
        private System.Windows.Forms.RadioButton radioStoreInDr;
        public System.Windows.Forms.CheckBox autoInsertLinkAfterStore;
        private System.Windows.Forms.Panel attachmentStoreOptionsPanel;
        private System.Windows.Forms.PictureBox folderPicture;
        private System.Windows.Forms.Label storeLocationLabel;
        private Evdavex.Client.Office.Core.Accessibility.EvdavexComboBox storeLocationComboBox;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.ToolTip itemTooltip;
        public System.Windows.Forms.CheckBox dontAskMeAgainCheckbox;
        public System.Windows.Forms.Button cancelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttachmentAddForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dialogHeaderText = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.dontAskMeAgainCheckbox = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.attachmentStoreOptionsPanel = new System.Windows.Forms.Panel();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.folderPicture = new System.Windows.Forms.PictureBox();
            this.storeLocationLabel = new System.Windows.Forms.Label();
            this.autoInsertLinkAfterStore = new System.Windows.Forms.CheckBox();
            this.radioAddAttachments = new System.Windows.Forms.RadioButton();
            this.radioStoreInDr = new System.Windows.Forms.RadioButton();
            this.itemTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.storeLocationComboBox = new Evdavex.Client.Office.Core.Accessibility.EvdavexComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.attachmentStoreOptionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.folderPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(88, 84);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // dialogHeaderText
            // 
            this.dialogHeaderText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dialogHeaderText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dialogHeaderText.Location = new System.Drawing.Point(106, 13);
            this.dialogHeaderText.Name = "dialogHeaderText";
            this.dialogHeaderText.Size = new System.Drawing.Size(661, 59);
            this.dialogHeaderText.TabIndex = 0;
            this.dialogHeaderText.Text = resources.GetString("dialogHeaderText.Text");
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cancelButton);
            this.pnlButtons.Controls.Add(this.dontAskMeAgainCheckbox);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 231);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(779, 41);
            this.pnlButtons.TabIndex = 5;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(611, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Visible = false;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // dontAskMeAgainCheckbox
            // 
            this.dontAskMeAgainCheckbox.AutoSize = true;
            this.dontAskMeAgainCheckbox.Location = new System.Drawing.Point(12, 12);
            this.dontAskMeAgainCheckbox.Name = "dontAskMeAgainCheckbox";
            this.dontAskMeAgainCheckbox.Size = new System.Drawing.Size(143, 17);
            this.dontAskMeAgainCheckbox.TabIndex = 2;
            this.dontAskMeAgainCheckbox.Text = "Do not ask me this again";
            this.dontAskMeAgainCheckbox.UseVisualStyleBackColor = true;
            this.dontAskMeAgainCheckbox.CheckedChanged += new System.EventHandler(this.DontAskMeAgainCheckbox_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(692, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // pnlOptions
            // 
            this.pnlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOptions.BackColor = System.Drawing.SystemColors.Window;
            this.pnlOptions.Controls.Add(this.attachmentStoreOptionsPanel);
            this.pnlOptions.Controls.Add(this.radioAddAttachments);
            this.pnlOptions.Controls.Add(this.radioStoreInDr);
            this.pnlOptions.Location = new System.Drawing.Point(106, 75);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(661, 150);
            this.pnlOptions.TabIndex = 1;
            // 
            // attachmentStoreOptionsPanel
            // 
            this.attachmentStoreOptionsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.attachmentStoreOptionsPanel.Controls.Add(this.btnBrowse);
            this.attachmentStoreOptionsPanel.Controls.Add(this.storeLocationComboBox);
            this.attachmentStoreOptionsPanel.Controls.Add(this.folderPicture);
            this.attachmentStoreOptionsPanel.Controls.Add(this.storeLocationLabel);
            this.attachmentStoreOptionsPanel.Controls.Add(this.autoInsertLinkAfterStore);
            this.attachmentStoreOptionsPanel.Location = new System.Drawing.Point(24, 32);
            this.attachmentStoreOptionsPanel.Name = "attachmentStoreOptionsPanel";
            this.attachmentStoreOptionsPanel.Size = new System.Drawing.Size(619, 80);
            this.attachmentStoreOptionsPanel.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(525, 44);
            this.btnBrowse.Name = "browseButton";
            this.btnBrowse.Size = new System.Drawing.Size(90, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // folderPicture
            // 
            this.folderPicture.Image = ((System.Drawing.Image)(resources.GetObject("folderPicture.Image")));
            this.folderPicture.Location = new System.Drawing.Point(7, 44);
            this.folderPicture.Name = "folderPicture";
            this.folderPicture.Size = new System.Drawing.Size(16, 16);
            this.folderPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.folderPicture.TabIndex = 5;
            this.folderPicture.TabStop = false;
            // 
            // storeLocationLabel
            // 
            this.storeLocationLabel.AutoSize = true;
            this.storeLocationLabel.Location = new System.Drawing.Point(3, 27);
            this.storeLocationLabel.Name = "storeLocationLabel";
            this.storeLocationLabel.Size = new System.Drawing.Size(75, 13);
            this.storeLocationLabel.TabIndex = 1;
            this.storeLocationLabel.Text = "Save location:";
            // 
            // autoInsertLinkAfterStore
            // 
            this.autoInsertLinkAfterStore.AutoSize = true;
            this.autoInsertLinkAfterStore.Checked = true;
            this.autoInsertLinkAfterStore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoInsertLinkAfterStore.Location = new System.Drawing.Point(3, 3);
            this.autoInsertLinkAfterStore.Name = "autoInsertLinkAfterStore";
            this.autoInsertLinkAfterStore.Size = new System.Drawing.Size(227, 17);
            this.autoInsertLinkAfterStore.TabIndex = 0;
            this.autoInsertLinkAfterStore.Text = "Auto insert link into document after upload.";
            this.autoInsertLinkAfterStore.UseVisualStyleBackColor = true;
            this.autoInsertLinkAfterStore.CheckedChanged += new System.EventHandler(this.AutoInsertLinkAfterStore_CheckedChanged);
            // 
            // radioAddAttachments
            // 
            this.radioAddAttachments.AutoSize = true;
            this.radioAddAttachments.Location = new System.Drawing.Point(4, 118);
            this.radioAddAttachments.Name = "radioAddAttachments";
            this.radioAddAttachments.Size = new System.Drawing.Size(160, 17);
            this.radioAddAttachments.TabIndex = 2;
            this.radioAddAttachments.Text = "Keep attachments with email";
            this.radioAddAttachments.UseVisualStyleBackColor = true;
            this.radioAddAttachments.CheckedChanged += new System.EventHandler(this.RadioAdd_CheckedChanged);
            // 
            // radioStoreInDr
            // 
            this.radioStoreInDr.AutoSize = true;
            this.radioStoreInDr.Checked = true;
            this.radioStoreInDr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioStoreInDr.Location = new System.Drawing.Point(4, 9);
            this.radioStoreInDr.Name = "radioStoreInDR";
            this.radioStoreInDr.Size = new System.Drawing.Size(171, 17);
            this.radioStoreInDr.TabIndex = 0;
            this.radioStoreInDr.TabStop = true;
            this.radioStoreInDr.Text = "Store attachments in Dataroom";
            this.radioStoreInDr.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioStoreInDr.UseVisualStyleBackColor = true;
            // 
            // storeLocationComboBox
            // 
            this.storeLocationComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.storeLocationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.storeLocationComboBox.FormattingEnabled = true;
            this.storeLocationComboBox.Location = new System.Drawing.Point(29, 44);
            this.storeLocationComboBox.Name = "storeLocationComboBox";
            this.storeLocationComboBox.Size = new System.Drawing.Size(490, 21);
            this.storeLocationComboBox.TabIndex = 2;
            this.storeLocationComboBox.SelectedIndexChanged += new System.EventHandler(this.StoreLocationComboBox_SelectedIndexChanged);
            // 
            // AttachmentAddForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(779, 272);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.dialogHeaderText);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttachmentAddForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Attachment Added";
            this.Load += new System.EventHandler(this.AddAttachmentForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.pnlOptions.ResumeLayout(false);
            this.pnlOptions.PerformLayout();
            this.attachmentStoreOptionsPanel.ResumeLayout(false);
            this.attachmentStoreOptionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.folderPicture)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
