/*
 * Modal dialog that collects a username and a password. The text box TextChanged handlers copy the
 * typed values into Username and into Password, which is held as a SecureString, and then enable
 * OK only when both are present. The public constructor fills the boxes from preset values, and
 * that runs the same handlers. Captions and accessible names are applied from translation keys
 * once the controls exist.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using Evdavex.Client.Common.Controls;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Office.Core.Translations;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Globalization;

namespace Evdavex.Client.Office.Core.Forms
{
	public class GetCredentialsDialog : Form, IGetCredentialsDialog, IWinForms, ISupportLocalization
	{
		private readonly ITranslationService _translationService;

		private string _username;
		private SecureString _password;

		private TextBox txtPassword;
		private TextBox txtUsername;
		private Label lblPassword;
		private Label lblUsername;
		private Panel pnlButtons;
		private Button btnOk;
		private Button btnCanel;
		private TableLayoutPanel mainPane;
		private Label LblDescription;

		private GetCredentialsDialog(ITranslationService translationService)
		{
			// This must run first, because LocalizeAndSetAccessible and the public constructor use
			// the controls it creates.
			InitializeComponent();

			_translationService = translationService;

			LocalizeAndSetAccessible();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GetCredentialsDialog"/> class.
		/// </summary>
		/// <param name="translationService">a translation service object to translate the dialog strings.</param>
		/// <param name="username">the predefined username.</param>
		/// <param name="password">the predefined password.</param>
		public GetCredentialsDialog(ITranslationService translationService, string username, SecureString password)
			: this(translationService)
		{
			// The preset values are shown in the text boxes, so the user sees what is returned
			// and OK is enabled when both are present.
			Username = username;
			Password = password;
			txtUsername.Text = username;
			// Assigning Text raises TextChanged when the text changes, so txtPassword_TextChanged
			// swaps the preset Password for a new SecureString built from the text and calls
			// UpdateOkEnabled again.
			txtPassword.Text = password == null ? null : SecurityUtil.GetStringFromSecure(password);
		}

		/// <summary>
		/// Write-only: it sets the text of the top row, which spans both columns, and uses the same
		/// text as the accessible name of the layout pane.
		/// </summary>
		public string Description
		{
			set
			{
				LblDescription.Text = value;
				mainPane.AccessibleName = value;
			}
		}

		/// <summary>
		/// Gets the username entered by the user.
		/// </summary>
		/// <value>
		/// The username string.
		/// </value>
		public string Username
		{
			get { return _username; }
			private set { _username = value; }
		}

		public SecureString Password
		{
			get { return _password; }
			private set { _password = value; }
		}

		public string Title
		{
			set {
				Text = value;
				AccessibleName = Text;
			}
		}


		private void txtUsername_TextChanged(object sender, EventArgs e)
		{
			Username = txtUsername.Text;
			UpdateOkEnabled();
		}

		private void txtPassword_TextChanged(object sender, EventArgs e)
		{
			// An empty box gives a null Password, which keeps OK disabled. Each edit builds a new
			// SecureString from the whole text.
			Password = string.IsNullOrEmpty(txtPassword.Text) ? null : SecurityUtil.GetSecureString(txtPassword.Text);
			UpdateOkEnabled();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void UpdateOkEnabled()
		{
			// For example, username "a" with an empty password box gives false, and a null or
			// empty username with any password also gives false.
			btnOk.Enabled = !string.IsNullOrEmpty(Username) && Password != null;
		}

		public void LocalizeAndSetAccessible()
		{
			// InitializeComponent sets no caption, so this copies whatever Text is at
			// construction; the Title setter updates both later.
			AccessibleName = Text;

			lblUsername.SetRequiredTranslatedText("Lbl_Username");
			lblPassword.SetRequiredTranslatedText("Lbl_Password");

			txtUsername.SetTranslatedAccessibleName("RequiredField_AccessibleName", "Txt_GetCredentialsDialog_Name_AccessibleName".TranslateKey());
			txtPassword.SetTranslatedAccessibleName("RequiredField_AccessibleName", "Txt_GetCredentialsDialog_Password_AccessibleName".TranslateKey());

			btnOk.SetTranslatedText("Btn_Ok");
			btnCanel.SetTranslatedText("Btn_Cancel");
		}

		/// <summary>
		/// IWinForms callers get the normal modal result: OK from btnOk, or Cancel from the cancel
		/// button or the Escape key through CancelButton.
		/// </summary>
		DialogResult IWinForms.ShowDialog()
		{
			return ShowDialog();
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GetCredentialsDialog));
			txtPassword = new TextBox();
			txtUsername = new TextBox();
			lblPassword = new Label();
			lblUsername = new Label();
			pnlButtons = new Panel();
			btnOk = new Button();
			btnCanel = new Button();
			mainPane = new TableLayoutPanel();
			LblDescription = new Label();
			pnlButtons.SuspendLayout();
			mainPane.SuspendLayout();
			SuspendLayout();
			// 
			// txtPassword
			// 
			txtPassword.Dock = DockStyle.Fill;
			txtPassword.Location = new Point(99, 75);
			txtPassword.Name = "txtPassword";
			txtPassword.PasswordChar = '*';
			txtPassword.Size = new Size(285, 20);
			txtPassword.TabIndex = 4;
			txtPassword.TextChanged += new EventHandler(txtPassword_TextChanged);
			// 
			// txtUsername
			// 
			txtUsername.Dock = DockStyle.Fill;
			txtUsername.Location = new Point(99, 51);
			txtUsername.Name = "txtUsername";
			txtUsername.Size = new Size(285, 20);
			txtUsername.TabIndex = 2;
			txtUsername.TextChanged += new EventHandler(txtUsername_TextChanged);
			// 
			// lblPassword
			// 
			lblPassword.Dock = DockStyle.Fill;
			lblPassword.Location = new Point(3, 72);
			lblPassword.Name = "lblPassword";
			lblPassword.Size = new Size(90, 24);
			lblPassword.TabIndex = 3;
			lblPassword.Text = "Password:";
			lblPassword.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblUsername
			// 
			lblUsername.Dock = DockStyle.Fill;
			lblUsername.Location = new Point(3, 48);
			lblUsername.Name = "lblUsername";
			lblUsername.Size = new Size(90, 24);
			lblUsername.TabIndex = 1;
			lblUsername.Text = "Username:";
			lblUsername.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// pnlButtons
			// 
			pnlButtons.Controls.Add(btnOk);
			pnlButtons.Controls.Add(btnCanel);
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Location = new Point(0, 120);
			pnlButtons.Name = "pnlButtons";
			pnlButtons.Size = new Size(407, 41);
			pnlButtons.TabIndex = 1;
			// 
			// btnOk
			// 
			btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOk.Enabled = false;
			btnOk.Location = new Point(243, 6);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 0;
			btnOk.Text = "OK";
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Click += new EventHandler(btnOk_Click);
			// 
			// btnCanel
			// 
			btnCanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCanel.DialogResult = DialogResult.Cancel;
			btnCanel.Location = new Point(324, 6);
			btnCanel.Name = "btnCanel";
			btnCanel.Size = new Size(75, 23);
			btnCanel.TabIndex = 1;
			btnCanel.Text = "Cancel";
			btnCanel.UseVisualStyleBackColor = true;
			btnCanel.Click += new EventHandler(btnCancel_Click);
			// 
			// mainPane
			// 
			mainPane.AccessibleRole = AccessibleRole.Pane;
			mainPane.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			mainPane.ColumnCount = 2;
			mainPane.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			mainPane.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75F));
			mainPane.Controls.Add(LblDescription, 0, 0);
			mainPane.Controls.Add(lblUsername, 0, 1);
			mainPane.Controls.Add(txtPassword, 1, 2);
			mainPane.Controls.Add(lblPassword, 0, 2);
			mainPane.Controls.Add(txtUsername, 1, 1);
			mainPane.Location = new Point(12, 12);
			mainPane.Name = "mainPane";
			mainPane.RowCount = 3;
			mainPane.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
			mainPane.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
			mainPane.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
			mainPane.Size = new Size(387, 96);
			mainPane.TabIndex = 0;
			// 
			// LblDescription
			// 
			LblDescription.AutoSize = true;
			mainPane.SetColumnSpan(LblDescription, 2);
			LblDescription.Dock = DockStyle.Fill;
			LblDescription.Location = new Point(3, 0);
			LblDescription.Name = "LblDescription";
			LblDescription.Size = new Size(381, 48);
			LblDescription.TabIndex = 0;
			LblDescription.Text = "Description";
			// 
			// GetCredentialsDialog
			// 
			AcceptButton = btnOk;
			AccessibleRole = AccessibleRole.Dialog;
			CancelButton = btnCanel;
			ClientSize = new Size(407, 161);
			Controls.Add(mainPane);
			Controls.Add(pnlButtons);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "GetCredentialsDialog";
			pnlButtons.ResumeLayout(false);
			mainPane.ResumeLayout(false);
			mainPane.PerformLayout();
			ResumeLayout(false);
		}
	}
}
