namespace Evdavex.Client.Office.Core.Controls.Options
{
    public partial class AttachmentOptionsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttachmentOptionsControl));
            this.attachmentStrippingOptionsHeader = new System.Windows.Forms.TextBox();
            this.lblAbout = new System.Windows.Forms.TextBox();
            this.lblAttachmentStripper = new System.Windows.Forms.Label();
            this.onSendAttachmentStripDescription = new System.Windows.Forms.Label();
            this.onAttachmentAddStripDescription = new System.Windows.Forms.Label();
            this.lblEnableAutoUploadAdditionalInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.onSendFromWEPaddinDescription = new System.Windows.Forms.Label();
            this.Title = new System.Windows.Forms.TableLayoutPanel();
            this.Attachments = new System.Windows.Forms.TableLayoutPanel();
            this.checkboxStripOnSend = new Accessibility.EvdavexCheckBox();
            this.onSendFromWEPaddin = new Accessibility.EvdavexCheckBox();
            this.checkboxStripOnAdd = new Accessibility.EvdavexCheckBox();
            this.autoUploadCheckbox = new Accessibility.EvdavexCheckBox();
            this.Main = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.Title.SuspendLayout();
            this.Attachments.SuspendLayout();
            this.Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // attachmentStrippingOptionsHeader
            // 
            this.attachmentStrippingOptionsHeader.AccessibleDescription = "";
            this.attachmentStrippingOptionsHeader.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.attachmentStrippingOptionsHeader.BackColor = System.Drawing.SystemColors.Menu;
            this.attachmentStrippingOptionsHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.attachmentStrippingOptionsHeader.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.attachmentStrippingOptionsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachmentStrippingOptionsHeader.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.attachmentStrippingOptionsHeader.ForeColor = System.Drawing.SystemColors.MenuText;
            this.attachmentStrippingOptionsHeader.Location = new System.Drawing.Point(3, 3);
            this.attachmentStrippingOptionsHeader.Name = "attachmentStrippingOptionsHeader";
            this.attachmentStrippingOptionsHeader.ReadOnly = true;
            this.attachmentStrippingOptionsHeader.Size = new System.Drawing.Size(750, 16);
            this.attachmentStrippingOptionsHeader.TabIndex = 0;
            this.attachmentStrippingOptionsHeader.Text = "Attachment Stripping Options";
            // 
            // lblAbout
            // 
            this.lblAbout.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblAbout.BackColor = System.Drawing.SystemColors.Window;
            this.lblAbout.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAbout.Font = new System.Drawing.Font("Calibri", 14F);
            this.lblAbout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAbout.Location = new System.Drawing.Point(48, 15);
            this.lblAbout.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.ReadOnly = true;
            this.lblAbout.Size = new System.Drawing.Size(708, 23);
            this.lblAbout.TabIndex = 0;
            this.lblAbout.Text = "Change the settings for Attachment handling";
            // 
            // lblAttachmentStripper
            // 
            this.lblAttachmentStripper.AutoSize = true;
            this.lblAttachmentStripper.Location = new System.Drawing.Point(6, 27);
            this.lblAttachmentStripper.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblAttachmentStripper.Name = "lblAttachmentStripper";
            this.lblAttachmentStripper.Size = new System.Drawing.Size(141, 13);
            this.lblAttachmentStripper.TabIndex = 1;
            this.lblAttachmentStripper.Text = "Enable attachment stripping:";
            // 
            // onSendAttachmentStripDescription
            // 
            this.onSendAttachmentStripDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.onSendAttachmentStripDescription.AutoSize = true;
            this.onSendAttachmentStripDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onSendAttachmentStripDescription.Location = new System.Drawing.Point(20, 69);
            this.onSendAttachmentStripDescription.Margin = new System.Windows.Forms.Padding(20, 0, 6, 0);
            this.onSendAttachmentStripDescription.Name = "onSendAttachmentStripDescription";
            this.onSendAttachmentStripDescription.Size = new System.Drawing.Size(730, 26);
            this.onSendAttachmentStripDescription.TabIndex = 3;
            this.onSendAttachmentStripDescription.Text = "When sending an email with attachments that have been created from another source" +
    " other than Outlook (Windows Explorer/Microsoft Office) you will be prompted wit" +
    "h attachment stripping options.";
            // 
            // onAttachmentAddStripDescription
            // 
            this.onAttachmentAddStripDescription.AutoSize = true;
            this.onAttachmentAddStripDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onAttachmentAddStripDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onAttachmentAddStripDescription.Location = new System.Drawing.Point(20, 166);
            this.onAttachmentAddStripDescription.Margin = new System.Windows.Forms.Padding(20, 0, 6, 0);
            this.onAttachmentAddStripDescription.Name = "onAttachmentAddStripDescription";
            this.onAttachmentAddStripDescription.Size = new System.Drawing.Size(730, 13);
            this.onAttachmentAddStripDescription.TabIndex = 7;
            this.onAttachmentAddStripDescription.Text = "When you manually add an attachment to the email you will be prompted with attach" +
    "ment stripping options.";
            // 
            // lblEnableAutoUploadAdditionalInfo
            // 
            this.lblEnableAutoUploadAdditionalInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEnableAutoUploadAdditionalInfo.AutoSize = true;
            this.lblEnableAutoUploadAdditionalInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnableAutoUploadAdditionalInfo.Location = new System.Drawing.Point(20, 208);
            this.lblEnableAutoUploadAdditionalInfo.Margin = new System.Windows.Forms.Padding(20, 0, 6, 0);
            this.lblEnableAutoUploadAdditionalInfo.Name = "lblEnableAutoUploadAdditionalInfo";
            this.lblEnableAutoUploadAdditionalInfo.Size = new System.Drawing.Size(730, 13);
            this.lblEnableAutoUploadAdditionalInfo.TabIndex = 9;
            this.lblEnableAutoUploadAdditionalInfo.Text = "When auto-upload and insert is turned on.  Documents will be uploaded to your last" +
    " used location and inserted into the document where your cursor is.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 34;
            this.pictureBox1.TabStop = false;
            // 
            // onSendFromWEPaddinDescription
            // 
            this.onSendFromWEPaddinDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.onSendFromWEPaddinDescription.AutoSize = true;
            this.onSendFromWEPaddinDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onSendFromWEPaddinDescription.Location = new System.Drawing.Point(20, 124);
            this.onSendFromWEPaddinDescription.Margin = new System.Windows.Forms.Padding(20, 0, 6, 0);
            this.onSendFromWEPaddinDescription.Name = "onSendFromWEPaddinDescription";
            this.onSendFromWEPaddinDescription.Size = new System.Drawing.Size(730, 13);
            this.onSendFromWEPaddinDescription.TabIndex = 5;
            this.onSendFromWEPaddinDescription.Text = "When sending a Dataroom document from Excel, Word or Powerpoint the attachment ca" +
    "n be automatically removed and a link inserted.";
            // 
            // Title
            // 
            this.Title.AutoSize = true;
            this.Title.ColumnCount = 2;
            this.Title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Title.Controls.Add(this.pictureBox1, 0, 0);
            this.Title.Controls.Add(this.lblAbout, 1, 0);
            this.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Title.Location = new System.Drawing.Point(20, 10);
            this.Title.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.Title.Name = "Title";
            this.Title.RowCount = 1;
            this.Title.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Title.Size = new System.Drawing.Size(756, 48);
            this.Title.TabIndex = 0;
            // 
            // Attachments
            // 
            this.Attachments.AutoSize = true;
            this.Attachments.ColumnCount = 1;
            this.Attachments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Attachments.Controls.Add(this.attachmentStrippingOptionsHeader, 0, 0);
            this.Attachments.Controls.Add(this.lblAttachmentStripper, 0, 2);
            this.Attachments.Controls.Add(this.checkboxStripOnSend, 0, 3);
            this.Attachments.Controls.Add(this.onSendAttachmentStripDescription, 0, 4);
            this.Attachments.Controls.Add(this.onSendFromWEPaddin, 0, 5);
            this.Attachments.Controls.Add(this.onSendFromWEPaddinDescription, 0, 7);
            this.Attachments.Controls.Add(this.checkboxStripOnAdd, 0, 8);
            this.Attachments.Controls.Add(this.onAttachmentAddStripDescription, 0, 9);
            this.Attachments.Controls.Add(this.autoUploadCheckbox, 0, 10);
            this.Attachments.Controls.Add(this.lblEnableAutoUploadAdditionalInfo, 0, 11);
            this.Attachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Attachments.Location = new System.Drawing.Point(20, 68);
            this.Attachments.Margin = new System.Windows.Forms.Padding(0);
            this.Attachments.Name = "Attachments";
            this.Attachments.RowCount = 12;
            this.Attachments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Attachments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.Attachments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Attachments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Attachments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Attachments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Attachments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Attachments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Attachments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Attachments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Attachments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Attachments.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Attachments.Size = new System.Drawing.Size(756, 917);
            this.Attachments.TabIndex = 1;
            // 
            // checkboxStripOnSend
            // 
            this.checkboxStripOnSend.AutoSize = true;
            this.checkboxStripOnSend.Location = new System.Drawing.Point(6, 46);
            this.checkboxStripOnSend.Margin = new System.Windows.Forms.Padding(6);
            this.checkboxStripOnSend.Name = "checkboxStripOnSend";
            this.checkboxStripOnSend.Size = new System.Drawing.Size(66, 17);
            this.checkboxStripOnSend.TabIndex = 2;
            this.checkboxStripOnSend.Text = "On send";
            this.checkboxStripOnSend.UseVisualStyleBackColor = true;
            this.checkboxStripOnSend.CheckedChanged += new System.EventHandler(this.checkboxStripOnSend_CheckedChanged);
            // 
            // onSendFromWEPaddin
            // 
            this.onSendFromWEPaddin.AutoSize = true;
            this.onSendFromWEPaddin.Location = new System.Drawing.Point(6, 101);
            this.onSendFromWEPaddin.Margin = new System.Windows.Forms.Padding(6);
            this.onSendFromWEPaddin.Name = "onSendFromWEPaddin";
            this.onSendFromWEPaddin.Size = new System.Drawing.Size(356, 17);
            this.onSendFromWEPaddin.TabIndex = 4;
            this.onSendFromWEPaddin.Text = "On send from other Evdavex Secure Connector supported application";
            this.onSendFromWEPaddin.UseVisualStyleBackColor = true;
            this.onSendFromWEPaddin.CheckedChanged += new System.EventHandler(this.onSendFromWEPaddin_CheckedChanged);
            // 
            // checkboxStripOnAdd
            // 
            this.checkboxStripOnAdd.AutoSize = true;
            this.checkboxStripOnAdd.Location = new System.Drawing.Point(6, 143);
            this.checkboxStripOnAdd.Margin = new System.Windows.Forms.Padding(6);
            this.checkboxStripOnAdd.Name = "checkboxStripOnAdd";
            this.checkboxStripOnAdd.Size = new System.Drawing.Size(117, 17);
            this.checkboxStripOnAdd.TabIndex = 6;
            this.checkboxStripOnAdd.Text = "On attachment add";
            this.checkboxStripOnAdd.UseVisualStyleBackColor = true;
            this.checkboxStripOnAdd.CheckedChanged += new System.EventHandler(this.checkBoxStripOnAdd_CheckedChanged);
            // 
            // autoUploadCheckbox
            // 
            this.autoUploadCheckbox.AutoSize = true;
            this.autoUploadCheckbox.Location = new System.Drawing.Point(6, 185);
            this.autoUploadCheckbox.Margin = new System.Windows.Forms.Padding(6);
            this.autoUploadCheckbox.Name = "autoUploadCheckbox";
            this.autoUploadCheckbox.Size = new System.Drawing.Size(171, 17);
            this.autoUploadCheckbox.TabIndex = 8;
            this.autoUploadCheckbox.Text = "Enable Auto-Upload and Insert";
            this.autoUploadCheckbox.UseVisualStyleBackColor = true;
            this.autoUploadCheckbox.CheckedChanged += new System.EventHandler(this.autoUploadCheckbox_CheckedChanged);
            // 
            // Main
            // 
            this.Main.AutoSize = true;
            this.Main.ColumnCount = 1;
            this.Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Main.Controls.Add(this.Title, 0, 0);
            this.Main.Controls.Add(this.Attachments, 0, 1);
            this.Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Main.Location = new System.Drawing.Point(0, 0);
            this.Main.Margin = new System.Windows.Forms.Padding(0);
            this.Main.Name = "Main";
            this.Main.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.Main.RowCount = 2;
            this.Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Main.Size = new System.Drawing.Size(796, 985);
            this.Main.TabIndex = 0;
            // 
            // AttachmentOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Main);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AttachmentOptionsControl";
            this.Size = new System.Drawing.Size(796, 985);
            this.Load += new System.EventHandler(this.LoadHandler);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.Title.ResumeLayout(false);
            this.Title.PerformLayout();
            this.Attachments.ResumeLayout(false);
            this.Attachments.PerformLayout();
            this.Main.ResumeLayout(false);
            this.Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox attachmentStrippingOptionsHeader;
        private System.Windows.Forms.TextBox lblAbout;
        private System.Windows.Forms.Label lblAttachmentStripper;
        private Accessibility.EvdavexCheckBox checkboxStripOnSend;
        private System.Windows.Forms.Label lblEnableAutoUploadAdditionalInfo;
        private System.Windows.Forms.Label onSendAttachmentStripDescription;
        private Accessibility.EvdavexCheckBox onSendFromWEPaddin;
        private System.Windows.Forms.Label onSendFromWEPaddinDescription;
        private Accessibility.EvdavexCheckBox checkboxStripOnAdd;
        private System.Windows.Forms.Label onAttachmentAddStripDescription;
        private Accessibility.EvdavexCheckBox autoUploadCheckbox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel Title;
        private System.Windows.Forms.TableLayoutPanel Attachments;
        private System.Windows.Forms.TableLayoutPanel Main;
    }
}
