/*
 * Shows read-only properties of one server item in a fixed-size dialog. The caller sets Server and
 * ObjectID before showing the form. The Load handler starts a BackgroundWorker whose DoWork calls
 * Server.GetItem off the UI thread. RunWorkerCompleted then copies the name, path, version status,
 * version and both timestamps into read-only text boxes. The OK button only closes the form.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Office.Core.DesignTimeWrapper;

#endregion

namespace Evdavex.Client.Office.Core.Forms {
    /// <summary>
    /// Displays the properties of a document.
    /// </summary>
    public class DocumentPropertiesForm : Form {
        #region Fields (2)

        /// <summary>
        /// Stays -1 until a caller sets ObjectID; doWork passes it unchanged to Server.GetItem, so
        /// it must be set before the form loads.
        /// </summary>
        private int _objectId = -1;
        /// <summary>
        /// Must be assigned before the form loads, since doWork uses it on the worker thread.
        /// </summary>
        private IServer _server;

        #endregion

        #region Constructors (1)

        /// <summary>
        /// Constructor.
        /// </summary>
        public DocumentPropertiesForm() {
            InitializeComponent();
            //
            // Layout:
            //
            FormExtensions.SetTitle(this, "Dialog_DocumentProperties");
            // These translated texts replace the designer defaults, so they must run after
            // InitializeComponent, which would otherwise overwrite them.
            btnOk.Text = DesignTime.TranslationService.Translate("Btn_Ok");
            lblName.Text = DesignTime.TranslationService.Translate("Lbl_Name");
            lblPath.Text = DesignTime.TranslationService.Translate("Lbl_Path");
            lblStatus.Text = DesignTime.TranslationService.Translate("Lbl_Status");
            lblCurrentVersion.Text = DesignTime.TranslationService.Translate("Lbl_CurrentVersion");
            lblCreated.Text = DesignTime.TranslationService.Translate("Lbl_Created");
            lblModified.Text = DesignTime.TranslationService.Translate("Lbl_Modified");
        }

        #endregion

        #region Properties (2)

        ///<summary>
        /// Gets or sets the object id.
        ///</summary>
        public int ObjectID {
            get { return _objectId; }
            set { _objectId = value; }
        }

        /// <summary>
        /// Gets or sets the used server.
        /// </summary>
        public IServer Server {
            get { return _server; }
            set { _server = value; }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Loads the document properties via web-service and displays them on the form.
        /// </summary>
        private void DocumentPropertiesForm_Load(object sender, EventArgs e) {
            // Running the server call on a worker keeps the dialog responsive while it waits; both
            // handlers are attached before RunWorkerAsync so the completion is not missed.
            var worker = new BackgroundWorker();
            try {
                worker.DoWork += doWork;
                worker.RunWorkerCompleted += runWorkerCompleted;
                worker.RunWorkerAsync();
            } finally {
                if (worker != null) {
                    worker.Dispose();
                }
            }
        }

        /// <summary>
        /// Obtains the document properties via web-service.
        /// </summary>
        private void doWork(object sender, DoWorkEventArgs e) {
            // Runs on a pool thread, so it only stores the request result; the controls are filled
            // in runWorkerCompleted, which BackgroundWorker raises back on the UI thread.
            e.Result = Server.GetItem(ObjectID, 0);
        }

        /// <summary>
        /// Displays the obtained document properties.
        /// </summary>
        private void runWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            var result = (IServerRequestResult<BLItem>)e.Result;
            // Any result code other than OK leaves every text box blank and tells the user
            // nothing.
            if (result.Result != RequestResultCode.OK) {
                return;
            }
            // Data is cast to Document, and each value is shown through its own ToString, so the
            // display format follows those types.
            var document = (Document)result.Data;
            txtName.Text = document.Name;
            txtPath.Text = document.Path;
            txtStatus.Text = document.VersionStatus.ToString();
            txtVersion.Text = document.Version.ToString();
            txtCreated.Text = document.Created.ToString();
            txtModified.Text = document.Modified.ToString();
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            Close();
        }

        #endregion

        #region Designer

        private IContainer components;
        private Panel pnlButtons;
        private Button btnOk;
        private Label lblName;
        private TextBox txtName;
        private Label lblPath;
        private TextBox txtPath;
        private Label lblStatus;
        private TextBox txtStatus;
        private Label lblCurrentVersion;
        private TextBox txtVersion;
        private Label lblCreated;
        private TextBox txtCreated;
        private TextBox txtModified;
        private Label lblModified;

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
        /// Designer layout: every value box is read-only with a white background, OK is the accept
        /// button, and the Load handler that starts the fetch is wired at the end.
        /// </summary>
        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(DocumentPropertiesForm));
            pnlButtons = new Panel();
            btnOk = new Button();
            lblName = new Label();
            txtName = new TextBox();
            lblPath = new Label();
            txtPath = new TextBox();
            lblStatus = new Label();
            txtStatus = new TextBox();
            lblCurrentVersion = new Label();
            txtVersion = new TextBox();
            lblCreated = new Label();
            txtCreated = new TextBox();
            txtModified = new TextBox();
            lblModified = new Label();
            pnlButtons.SuspendLayout();
            SuspendLayout();
            //
            // pnlButtons
            //
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Location = new Point(0, 229);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new Size(362, 39);
            pnlButtons.TabIndex = 0;
            //
            // btnOk
            //
            btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOk.Location = new Point(278, 3);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 0;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            //
            // lblName
            //
            lblName.AutoSize = true;
            lblName.Location = new Point(12, 9);
            lblName.Name = "lblName";
            lblName.Size = new Size(38, 13);
            lblName.TabIndex = 0;
            lblName.Text = "Name:";
            //
            // txtName
            //
            txtName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtName.BackColor = Color.White;
            txtName.Location = new Point(12, 25);
            txtName.Name = "txtName";
            txtName.ReadOnly = true;
            txtName.Size = new Size(335, 20);
            txtName.TabIndex = 1;
            //
            // lblPath
            //
            lblPath.AutoSize = true;
            lblPath.Location = new Point(12, 52);
            lblPath.Name = "lblPath";
            lblPath.Size = new Size(32, 13);
            lblPath.TabIndex = 2;
            lblPath.Text = "Path:";
            //
            // txtPath
            //
            txtPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPath.BackColor = Color.White;
            txtPath.Location = new Point(12, 68);
            txtPath.Name = "txtPath";
            txtPath.ReadOnly = true;
            txtPath.Size = new Size(335, 20);
            txtPath.TabIndex = 3;
            //
            // lblStatus
            //
            lblStatus.AutoSize = true;
            lblStatus.Location = new Point(12, 95);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(40, 13);
            lblStatus.TabIndex = 4;
            lblStatus.Text = "Status:";
            //
            // txtStatus
            //
            txtStatus.BackColor = Color.White;
            txtStatus.Location = new Point(12, 111);
            txtStatus.Name = "txtStatus";
            txtStatus.ReadOnly = true;
            txtStatus.Size = new Size(124, 20);
            txtStatus.TabIndex = 5;
            //
            // lblCurrentVersion
            //
            lblCurrentVersion.AutoSize = true;
            lblCurrentVersion.Location = new Point(150, 95);
            lblCurrentVersion.Name = "lblCurrentVersion";
            lblCurrentVersion.Size = new Size(81, 13);
            lblCurrentVersion.TabIndex = 6;
            lblCurrentVersion.Text = "Current version:";
            //
            // txtVersion
            //
            txtVersion.BackColor = Color.White;
            txtVersion.Location = new Point(153, 111);
            txtVersion.Name = "txtVersion";
            txtVersion.ReadOnly = true;
            txtVersion.Size = new Size(54, 20);
            txtVersion.TabIndex = 7;
            //
            // lblCreated
            //
            lblCreated.AutoSize = true;
            lblCreated.Location = new Point(12, 138);
            lblCreated.Name = "lblCreated";
            lblCreated.Size = new Size(47, 13);
            lblCreated.TabIndex = 8;
            lblCreated.Text = "Created:";
            //
            // txtCreated
            //
            txtCreated.BackColor = Color.White;
            txtCreated.Location = new Point(12, 154);
            txtCreated.Name = "txtCreated";
            txtCreated.ReadOnly = true;
            txtCreated.Size = new Size(124, 20);
            txtCreated.TabIndex = 9;
            //
            // txtModified
            //
            txtModified.BackColor = Color.White;
            txtModified.Location = new Point(12, 203);
            txtModified.Name = "txtModified";
            txtModified.ReadOnly = true;
            txtModified.Size = new Size(124, 20);
            txtModified.TabIndex = 11;
            //
            // lblModified
            //
            lblModified.AutoSize = true;
            lblModified.Location = new Point(12, 187);
            lblModified.Name = "lblModified";
            lblModified.Size = new Size(50, 13);
            lblModified.TabIndex = 10;
            lblModified.Text = "Modified:";
            //
            // DocumentPropertiesForm
            //
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(362, 268);
            Controls.Add(txtModified);
            Controls.Add(lblModified);
            Controls.Add(txtCreated);
            Controls.Add(lblCreated);
            Controls.Add(txtVersion);
            Controls.Add(lblCurrentVersion);
            Controls.Add(txtStatus);
            Controls.Add(lblStatus);
            Controls.Add(txtPath);
            Controls.Add(lblPath);
            Controls.Add(txtName);
            Controls.Add(lblName);
            Controls.Add(pnlButtons);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DocumentPropertiesForm";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Document Properties";
            Load += DocumentPropertiesForm_Load;
            pnlButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
