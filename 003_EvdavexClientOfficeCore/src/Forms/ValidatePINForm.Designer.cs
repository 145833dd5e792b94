namespace Evdavex.Client.Office.Core.Forms
{
    public partial class ValidatePINForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label receiverLabel;
        private System.Windows.Forms.TextBox enterPinTextBox;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Button resendPINButton;
        private System.Windows.Forms.Label pinSentToLabel;
        private System.Windows.Forms.Label enterPinLabel;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidatePINForm));
            this.receiverLabel = new System.Windows.Forms.Label();
            this.enterPinTextBox = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.resendPINButton = new System.Windows.Forms.Button();
            this.pinSentToLabel = new System.Windows.Forms.Label();
            this.enterPinLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // receiverLabel
            // 
            this.receiverLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.receiverLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.receiverLabel.Location = new System.Drawing.Point(47, 32);
            this.receiverLabel.Name = "lblReceiver";
            this.receiverLabel.Size = new System.Drawing.Size(224, 23);
            this.receiverLabel.TabIndex = 1;
            this.receiverLabel.Text = "+49-0000-000000";
            // 
            // enterPinTextBox
            // 
            this.enterPinTextBox.Location = new System.Drawing.Point(51, 87);
            this.enterPinTextBox.Name = "enterPinTextBox";
            this.enterPinTextBox.Size = new System.Drawing.Size(70, 20);
            this.enterPinTextBox.TabIndex = 3;
            this.enterPinTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.PIN_Validating);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(115, 123);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(196, 123);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // resendPINButton
            // 
            this.resendPINButton.Location = new System.Drawing.Point(127, 85);
            this.resendPINButton.Name = "resendPINButton";
            this.resendPINButton.Size = new System.Drawing.Size(144, 23);
            this.resendPINButton.TabIndex = 4;
            this.resendPINButton.Text = "Resend PIN";
            this.resendPINButton.UseVisualStyleBackColor = true;
            this.resendPINButton.Click += new System.EventHandler(this.resendPINButton_Click);
            // 
            // pinSentToLabel
            // 
            this.pinSentToLabel.AutoSize = true;
            this.pinSentToLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pinSentToLabel.Location = new System.Drawing.Point(12, 9);
            this.pinSentToLabel.Name = "lblPinSentTo";
            this.pinSentToLabel.Size = new System.Drawing.Size(120, 13);
            this.pinSentToLabel.TabIndex = 0;
            this.pinSentToLabel.Text = "A PIN has been sent to:";
            // 
            // enterPinLabel
            // 
            this.enterPinLabel.AutoSize = true;
            this.enterPinLabel.Location = new System.Drawing.Point(12, 66);
            this.enterPinLabel.Name = "lblEnterPin";
            this.enterPinLabel.Size = new System.Drawing.Size(79, 13);
            this.enterPinLabel.TabIndex = 2;
            this.enterPinLabel.Text = "TAN eingeben:";
            // 
            // ValidatePINForm
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 158);
            this.Controls.Add(this.resendPINButton);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.enterPinLabel);
            this.Controls.Add(this.enterPinTextBox);
            this.Controls.Add(this.receiverLabel);
            this.Controls.Add(this.pinSentToLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValidatePINForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Validate PIN";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
