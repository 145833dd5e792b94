/*
 * Dialog that offers three choices when the server holds a newer version of the document: get the
 * server version, save the local version to the server, or do nothing. Each button click stores
 * its choice in Result and closes the form. The ShowDialog override returns that stored choice,
 * not the Form's DialogResult. Captions and accessible names are replaced from translation keys
 * right after InitializeComponent builds the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evdavex.Client.Common.Controls;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.Forms.ReturnValues;
using Evdavex.Client.Office.Core.Translations;

namespace Evdavex.Client.Office.Core.Forms
{
	public class NewVersionOptionsDialog : Form, INewVersionOptionsDialog, ISupportLocalization
	{
		#region Members

		/// <summary>
		/// Stays at the field's default value if the form closes without a button click.
		/// </summary>
		private NewVersionOptionsReturnValue _result;

		private IContainer components;
		private Button btnGetLatest;
		private Button btnSaveLocalToServer;
		private Button btnDoNothing;
		private Label lblNewVersion;
		private Label lblGetLatestDescription;
		private Label lblSaveLocalToServerDescription;
		private Label lblDoNothingDescription;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="NewVersionOptionsDialog"/> class.
		/// </summary>
		public NewVersionOptionsDialog()
		{
			this.InitializeComponent();

			this.LocalizeAndSetAccessible();
		}

		#endregion

		#region Properties

		private NewVersionOptionsReturnValue Result
		{
			get { return _result; }
			set { _result = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Shows the dialog
		/// </summary>
		/// <param name="parentWindow">The form to use as a parent to allow for proper focus handling (that is
		/// for a modal dialog to show on top of the parentWindow without showing it).</param>
		/// <returns>The user decision.</returns>
		public new NewVersionOptionsReturnValue ShowDialog(IWin32Window parentWindow)
		{
			// The base DialogResult is discarded, because the click handlers set Result and never
			// set DialogResult.
			base.ShowDialog(parentWindow);
			return this.Result;
		}

		#region Events

		private void btnGetLatest_Click(object sender, EventArgs e)
		{
			this.Result = NewVersionOptionsReturnValue.GetLatest;
			this.Close();
		}

		private void btnSaveLocalToServer_Click(object sender, EventArgs e)
		{
			this.Result = NewVersionOptionsReturnValue.SaveLocal;
			this.Close();
		}

		private void btnDoNothing_Click(object sender, EventArgs e)
		{
			this.Result = NewVersionOptionsReturnValue.DoNothing;
			this.Close();
		}

		#endregion


		#endregion

		public void LocalizeAndSetAccessible()
		{
			// Builds the caption through FormExtensions.GetTitle, which applies the
			// "DefaultDialogTitlePattern" to this key.
			this.SetTitle("Dialog_NewVerisonTitle");

			this.SetTranslatedAccessibleName("Dialog_NewVersionDescription");
			this.lblNewVersion.SetTranslatedText("Dialog_NewVersionDescription");

			this.btnGetLatest.SetTranslatedText("Btn_GetLatest");
			this.lblGetLatestDescription.SetTranslatedText("Lbl_GetLatestDescription");

			this.btnSaveLocalToServer.SetTranslatedText("Btn_SaveLocalToServer");
			this.lblSaveLocalToServerDescription.SetTranslatedText("Lbl_SaveLocalToServerDescription");

			this.btnDoNothing.SetTranslatedText("Btn_DoNothing");
			this.lblDoNothingDescription.SetTranslatedText("Lbl_DoNothingDescription");

			// Each button's accessible name joins its caption and its description with one space,
			// for example "{button} {description}", so a screen reader announces what the choice
			// does along with the action.
			this.btnGetLatest.AccessibleName = string.Format("{0} {1}", "Btn_GetLatest".TranslateKey(), "Lbl_GetLatestDescription".TranslateKey());
			this.btnSaveLocalToServer.AccessibleName = string.Format("{0} {1}", "Btn_SaveLocalToServer".TranslateKey(), "Lbl_SaveLocalToServerDescription".TranslateKey());
			this.btnDoNothing.AccessibleName = string.Format("{0} {1}", "Btn_DoNothing".TranslateKey(), "Lbl_DoNothingDescription".TranslateKey());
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(NewVersionOptionsDialog));
			this.btnGetLatest = new Button();
			this.btnSaveLocalToServer = new Button();
			this.btnDoNothing = new Button();
			this.lblNewVersion = new Label();
			this.lblGetLatestDescription = new Label();
			this.lblSaveLocalToServerDescription = new Label();
			this.lblDoNothingDescription = new Label();
			this.SuspendLayout();
			// 
			// btnGetLatest
			// 
			this.btnGetLatest.Location = new Point(21, 38);
			this.btnGetLatest.Name = "btnGetLatest";
			this.btnGetLatest.Size = new Size(226, 28);
			this.btnGetLatest.TabIndex = 1;
			this.btnGetLatest.Text = "Get latest version from server";
			this.btnGetLatest.UseVisualStyleBackColor = true;
			this.btnGetLatest.Click += new EventHandler(this.btnGetLatest_Click);
			// 
			// btnSaveLocalToServer
			// 
			this.btnSaveLocalToServer.Location = new Point(21, 91);
			this.btnSaveLocalToServer.Name = "btnSaveLocalToServer";
			this.btnSaveLocalToServer.Size = new Size(226, 28);
			this.btnSaveLocalToServer.TabIndex = 3;
			this.btnSaveLocalToServer.Text = "Save local version to server";
			this.btnSaveLocalToServer.UseVisualStyleBackColor = true;
			this.btnSaveLocalToServer.Click += new EventHandler(this.btnSaveLocalToServer_Click);
			// 
			// btnDoNothing
			// 
			this.btnDoNothing.Location = new Point(21, 145);
			this.btnDoNothing.Name = "btnDoNothing";
			this.btnDoNothing.Size = new Size(226, 28);
			this.btnDoNothing.TabIndex = 5;
			this.btnDoNothing.Text = "Do Nothing";
			this.btnDoNothing.UseVisualStyleBackColor = true;
			this.btnDoNothing.Click += new EventHandler(this.btnDoNothing_Click);
			// 
			// lblNewVersion
			// 
			this.lblNewVersion.AutoSize = true;
			this.lblNewVersion.Location = new Point(12, 12);
			this.lblNewVersion.Name = "lblNewVersion";
			this.lblNewVersion.Size = new Size(461, 13);
			this.lblNewVersion.TabIndex = 0;
			this.lblNewVersion.Text = "There is a newer version of the document is available on the server.  What would you like to do?";
			// 
			// lblGetLatestDescription
			// 
			this.lblGetLatestDescription.AutoSize = true;
			this.lblGetLatestDescription.Location = new Point(266, 46);
			this.lblGetLatestDescription.Name = "lblGetLatestDescription";
			this.lblGetLatestDescription.Size = new Size(250, 13);
			this.lblGetLatestDescription.TabIndex = 2;
			this.lblGetLatestDescription.Text = "The server version will overwrite your local changes";
			// 
			// lblSaveLocalToServerDescription
			// 
			this.lblSaveLocalToServerDescription.AutoSize = true;
			this.lblSaveLocalToServerDescription.Location = new Point(266, 99);
			this.lblSaveLocalToServerDescription.Name = "lblSaveLocalToServerDescription";
			this.lblSaveLocalToServerDescription.Size = new Size(248, 13);
			this.lblSaveLocalToServerDescription.TabIndex = 4;
			this.lblSaveLocalToServerDescription.Text = "Your local changes will overwrite the server version";
			// 
			// lblDoNothingDescription
			// 
			this.lblDoNothingDescription.AutoSize = true;
			this.lblDoNothingDescription.Location = new Point(268, 153);
			this.lblDoNothingDescription.Name = "lblDoNothingDescription";
			this.lblDoNothingDescription.Size = new Size(272, 13);
			this.lblDoNothingDescription.TabIndex = 6;
			this.lblDoNothingDescription.Text = "You can save your local document with a different name";
			// 
			// NewVersionOptionsDialog
			// 
			this.AcceptButton = this.btnDoNothing;
			this.AccessibleRole = AccessibleRole.Dialog;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(630, 198);
			this.ControlBox = false;
			this.Controls.Add(this.lblDoNothingDescription);
			this.Controls.Add(this.lblGetLatestDescription);
			this.Controls.Add(this.lblSaveLocalToServerDescription);
			this.Controls.Add(this.btnGetLatest);
			this.Controls.Add(this.btnSaveLocalToServer);
			this.Controls.Add(this.lblNewVersion);
			this.Controls.Add(this.btnDoNothing);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(646, 237);
			this.Name = "NewVersionOptionsDialog";
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Text = "New version available";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
