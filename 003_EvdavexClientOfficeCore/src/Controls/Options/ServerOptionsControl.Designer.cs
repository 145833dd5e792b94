namespace Evdavex.Client.Office.Core.Controls.Options
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Evdavex.Client.Common;
    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Office.Core.DataContainer;
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Office.Core.Forms;
    using Evdavex.Client.Office.Core.Translations;
    using Evdavex.Client.Office.Core.Util;
    using Evdavex.Client.Tools.Wrappers;

    public partial class ServerOptionsControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServerOptionsControl" /> class.
        /// </summary>
        /// <param name="applicationInfo">
        ///     The application Info.
        /// </param>
        public ServerOptionsControl(IApplicationInfo applicationInfo)
        {
            this.Application = applicationInfo;
            this.InitializeComponent();
            this.LocalizeAndSetAccessible();
        }

        /// <summary>
        /// Adds the Dispose method to the control class. The designer will add additional dispose code inside this one.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The initialize component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ServerOptionsControl));
            this.txtServerHeader = new System.Windows.Forms.TextBox();
            this.lstServers = new System.Windows.Forms.ListView();
            this.serverIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cbUseProxyCredentials = new System.Windows.Forms.CheckBox();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.txtProxyAddress = new System.Windows.Forms.TextBox();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.lblProxyAddress = new System.Windows.Forms.Label();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.txtProxyUsername = new System.Windows.Forms.TextBox();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.lblProxyUsername = new System.Windows.Forms.Label();
            this.radNoProxy = new System.Windows.Forms.RadioButton();
            this.radManualProxy = new System.Windows.Forms.RadioButton();
            this.radDefaultSystemProxy = new System.Windows.Forms.RadioButton();
            this.TitlePanel = new System.Windows.Forms.TableLayoutPanel();
            this.ServersPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblUserInterfaceSettings = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pProxySettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.RadyProxySettings = new System.Windows.Forms.TableLayoutPanel();
            this.Main = new System.Windows.Forms.TableLayoutPanel();
            this.ProxyPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblProxy = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.TitlePanel.SuspendLayout();
            this.ServersPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pProxySettingsPanel.SuspendLayout();
            this.RadyProxySettings.SuspendLayout();
            this.Main.SuspendLayout();
            this.ProxyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbAbout
            // 
            this.txtServerHeader.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.txtServerHeader.BackColor = System.Drawing.SystemColors.Window;
            this.txtServerHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtServerHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtServerHeader.Font = new System.Drawing.Font("Calibri", 14F);
            this.txtServerHeader.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtServerHeader.Location = new System.Drawing.Point(48, 15);
            this.txtServerHeader.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.txtServerHeader.Name = "lbAbout";
            this.txtServerHeader.ReadOnly = true;
            this.txtServerHeader.Size = new System.Drawing.Size(507, 23);
            this.txtServerHeader.TabIndex = 0;
            this.txtServerHeader.Text = "Server Options";
            // 
            // lstServers
            // 
            this.lstServers.Anchor =
                System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                                      | System.Windows.Forms.AnchorStyles.Right;
            this.lstServers.FullRowSelect = true;
            this.lstServers.GridLines = true;
            this.lstServers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstServers.HideSelection = false;
            this.lstServers.Location = new System.Drawing.Point(3, 30);
            this.lstServers.MultiSelect = false;
            this.lstServers.Name = "lstServers";
            this.lstServers.Size = new System.Drawing.Size(438, 113);
            this.lstServers.SmallImageList = this.serverIcons;
            this.lstServers.TabIndex = 1;
            this.lstServers.UseCompatibleStateImageBehavior = false;
            this.lstServers.View = System.Windows.Forms.View.List;
            this.lstServers.SelectedIndexChanged += new System.EventHandler(this.LstServers_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.serverIcons.SetImageStream(resources.GetObject("imageList1.ImageStream"), 1);
            this.serverIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.serverIcons.Images.SetKeyName(0, "server.png");
            // 
            // btnEdit
            // 
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(3, 32);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(99, 23);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(3, 61);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(99, 23);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Location = new System.Drawing.Point(3, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(99, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 10);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 25;
            this.pictureBox1.TabStop = false;
            // 
            // cbUseProxyCredentials
            // 
            this.cbUseProxyCredentials.Anchor =
                System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                                      | System.Windows.Forms.AnchorStyles.Right;
            this.cbUseProxyCredentials.AutoSize = true;
            this.pProxySettingsPanel.SetColumnSpan(this.cbUseProxyCredentials, 4);
            this.cbUseProxyCredentials.Location = new System.Drawing.Point(3, 29);
            this.cbUseProxyCredentials.Name = "cbUseProxyCredentials";
            this.cbUseProxyCredentials.Size = new System.Drawing.Size(543, 17);
            this.cbUseProxyCredentials.TabIndex = 4;
            this.cbUseProxyCredentials.Text = "Need the proxy credentials?";
            this.cbUseProxyCredentials.UseVisualStyleBackColor = true;
            this.cbUseProxyCredentials.CheckedChanged += new System.EventHandler(this.CbUseProxyCredentials_CheckedChanged);
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProxyPort.Location = new System.Drawing.Point(495, 3);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(51, 20);
            this.txtProxyPort.TabIndex = 3;
            this.txtProxyPort.TextChanged += new System.EventHandler(this.TxtProxyPort_TextChanged);
            // 
            // txtProxyAddress
            // 
            this.txtProxyAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProxyAddress.Location = new System.Drawing.Point(112, 3);
            this.txtProxyAddress.Name = "txtProxyAddress";
            this.txtProxyAddress.Size = new System.Drawing.Size(323, 20);
            this.txtProxyAddress.TabIndex = 1;
            this.txtProxyAddress.TextChanged += new System.EventHandler(this.TxtProxyAddress_TextChanged);
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblProxyPort.Location = new System.Drawing.Point(449, 0);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(40, 26);
            this.lblProxyPort.TabIndex = 2;
            this.lblProxyPort.Text = "Port:";
            this.lblProxyPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProxyAddress
            // 
            this.lblProxyAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProxyAddress.Location = new System.Drawing.Point(3, 0);
            this.lblProxyAddress.Name = "lblProxyAddress";
            this.lblProxyAddress.Size = new System.Drawing.Size(103, 26);
            this.lblProxyAddress.TabIndex = 0;
            this.lblProxyAddress.Text = "Proxy URL:";
            this.lblProxyAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProxyPassword
            // 
            this.pProxySettingsPanel.SetColumnSpan(this.txtProxyPassword, 3);
            this.txtProxyPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProxyPassword.Enabled = false;
            this.txtProxyPassword.Location = new System.Drawing.Point(112, 78);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.PasswordChar = '*';
            this.txtProxyPassword.Size = new System.Drawing.Size(434, 20);
            this.txtProxyPassword.TabIndex = 8;
            this.txtProxyPassword.TextChanged += new System.EventHandler(this.TxtProxyPassword_TextChanged);
            // 
            // txtProxyUsername
            // 
            this.pProxySettingsPanel.SetColumnSpan(this.txtProxyUsername, 3);
            this.txtProxyUsername.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProxyUsername.Enabled = false;
            this.txtProxyUsername.Location = new System.Drawing.Point(112, 52);
            this.txtProxyUsername.Name = "txtProxyUsername";
            this.txtProxyUsername.Size = new System.Drawing.Size(434, 20);
            this.txtProxyUsername.TabIndex = 6;
            this.txtProxyUsername.TextChanged += new System.EventHandler(this.TxtProxyUsername_TextChanged);
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.AutoSize = true;
            this.lblProxyPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProxyPassword.Enabled = false;
            this.lblProxyPassword.Location = new System.Drawing.Point(3, 75);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(103, 13);
            this.lblProxyPassword.TabIndex = 7;
            this.lblProxyPassword.Text = "Password:";
            this.lblProxyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProxyUsername
            // 
            this.lblProxyUsername.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProxyUsername.Enabled = false;
            this.lblProxyUsername.Location = new System.Drawing.Point(3, 49);
            this.lblProxyUsername.Name = "lblProxyUsername";
            this.lblProxyUsername.Size = new System.Drawing.Size(103, 26);
            this.lblProxyUsername.TabIndex = 5;
            this.lblProxyUsername.Text = "Username:";
            this.lblProxyUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radNoProxy
            // 
            this.radNoProxy.Anchor =
                System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                                      | System.Windows.Forms.AnchorStyles.Right;
            this.radNoProxy.Location = new System.Drawing.Point(3, 3);
            this.radNoProxy.Name = "radNoProxy";
            this.radNoProxy.Size = new System.Drawing.Size(543, 24);
            this.radNoProxy.TabIndex = 0;
            this.radNoProxy.Text = "No proxy";
            this.radNoProxy.UseVisualStyleBackColor = true;
            this.radNoProxy.CheckedChanged += new System.EventHandler(this.RadNoProxy_CheckedChanged);
            // 
            // radManualProxy
            // 
            this.radManualProxy.Anchor =
                System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                                      | System.Windows.Forms.AnchorStyles.Right;
            this.radManualProxy.Location = new System.Drawing.Point(3, 63);
            this.radManualProxy.Name = "radManualProxy";
            this.radManualProxy.Size = new System.Drawing.Size(543, 24);
            this.radManualProxy.TabIndex = 2;
            this.radManualProxy.Text = "Manual proxy config";
            this.radManualProxy.UseVisualStyleBackColor = true;
            this.radManualProxy.CheckedChanged += new System.EventHandler(this.RadManualProxy_CheckedChanged);
            // 
            // radDefaultSystemProxy
            // 
            this.radDefaultSystemProxy.Anchor =
                System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                                      | System.Windows.Forms.AnchorStyles.Right;
            this.radDefaultSystemProxy.Location = new System.Drawing.Point(3, 33);
            this.radDefaultSystemProxy.Name = "radDefaultSystemProxy";
            this.radDefaultSystemProxy.Size = new System.Drawing.Size(543, 24);
            this.radDefaultSystemProxy.TabIndex = 1;
            this.radDefaultSystemProxy.Text = "System Proxy";
            this.radDefaultSystemProxy.UseVisualStyleBackColor = true;
            this.radDefaultSystemProxy.CheckedChanged += new System.EventHandler(this.RadSystemProxy_CheckedChanged);
            // 
            // TitlePanel
            // 
            this.TitlePanel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.TitlePanel.AutoSize = true;
            this.TitlePanel.ColumnCount = 2;
            this.TitlePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TitlePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TitlePanel.Controls.Add(this.pictureBox1, 0, 0);
            this.TitlePanel.Controls.Add(this.txtServerHeader, 1, 0);
            this.TitlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TitlePanel.Location = new System.Drawing.Point(20, 0);
            this.TitlePanel.Margin = new System.Windows.Forms.Padding(0);
            this.TitlePanel.Name = "Title";
            this.TitlePanel.RowCount = 1;
            this.TitlePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TitlePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.TitlePanel.Size = new System.Drawing.Size(555, 68);
            this.TitlePanel.TabIndex = 0;
            // 
            // ServersPanel
            // 
            this.ServersPanel.AutoSize = true;
            this.ServersPanel.ColumnCount = 2;
            this.ServersPanel.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.ServersPanel.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.ServersPanel.Controls.Add(this.lblUserInterfaceSettings, 0, 0);
            this.ServersPanel.Controls.Add(this.lstServers, 0, 2);
            this.ServersPanel.Controls.Add(this.tableLayoutPanel2, 1, 2);
            this.ServersPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ServersPanel.Location = new System.Drawing.Point(20, 68);
            this.ServersPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ServersPanel.Name = "Servers";
            this.ServersPanel.RowCount = 3;
            this.ServersPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ServersPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.ServersPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ServersPanel.Size = new System.Drawing.Size(555, 146);
            this.ServersPanel.TabIndex = 31;
            // 
            // lblUserInterfaceSettings
            // 
            this.lblUserInterfaceSettings.AccessibleDescription = "";
            this.lblUserInterfaceSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblUserInterfaceSettings.BackColor = System.Drawing.SystemColors.Menu;
            this.lblUserInterfaceSettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ServersPanel.SetColumnSpan(this.lblUserInterfaceSettings, 2);
            this.lblUserInterfaceSettings.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblUserInterfaceSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUserInterfaceSettings.Font = new System.Drawing.Font(
                "Calibri",
                9.75F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lblUserInterfaceSettings.ForeColor = System.Drawing.SystemColors.MenuText;
            this.lblUserInterfaceSettings.Location = new System.Drawing.Point(3, 3);
            this.lblUserInterfaceSettings.Name = "lblUserInterfaceSettings";
            this.lblUserInterfaceSettings.ReadOnly = true;
            this.lblUserInterfaceSettings.Size = new System.Drawing.Size(549, 16);
            this.lblUserInterfaceSettings.TabIndex = 0;
            this.lblUserInterfaceSettings.Text = "Servers";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btnAdd, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnEdit, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnRemove, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(447, 30);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(105, 113);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // pProxySettingsPanel
            // 
            this.pProxySettingsPanel.AutoSize = true;
            this.pProxySettingsPanel.ColumnCount = 4;
            this.pProxySettingsPanel.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pProxySettingsPanel.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.pProxySettingsPanel.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pProxySettingsPanel.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.pProxySettingsPanel.Controls.Add(this.txtProxyPassword, 1, 3);
            this.pProxySettingsPanel.Controls.Add(this.cbUseProxyCredentials, 0, 1);
            this.pProxySettingsPanel.Controls.Add(this.txtProxyUsername, 1, 2);
            this.pProxySettingsPanel.Controls.Add(this.lblProxyPort, 2, 0);
            this.pProxySettingsPanel.Controls.Add(this.lblProxyPassword, 0, 3);
            this.pProxySettingsPanel.Controls.Add(this.lblProxyAddress, 0, 0);
            this.pProxySettingsPanel.Controls.Add(this.lblProxyUsername, 0, 2);
            this.pProxySettingsPanel.Controls.Add(this.txtProxyAddress, 1, 0);
            this.pProxySettingsPanel.Controls.Add(this.txtProxyPort, 3, 0);
            this.pProxySettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pProxySettingsPanel.Location = new System.Drawing.Point(3, 126);
            this.pProxySettingsPanel.Name = "pProxySettingsPanel";
            this.pProxySettingsPanel.RowCount = 4;
            this.pProxySettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pProxySettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pProxySettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pProxySettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pProxySettingsPanel.Size = new System.Drawing.Size(549, 187);
            this.pProxySettingsPanel.TabIndex = 33;
            // 
            // RadyProxySettings
            // 
            this.RadyProxySettings.AutoSize = true;
            this.RadyProxySettings.ColumnCount = 1;
            this.RadyProxySettings.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.RadyProxySettings.Controls.Add(this.radManualProxy, 0, 2);
            this.RadyProxySettings.Controls.Add(this.radNoProxy, 0, 0);
            this.RadyProxySettings.Controls.Add(this.radDefaultSystemProxy, 0, 1);
            this.RadyProxySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadyProxySettings.Location = new System.Drawing.Point(3, 30);
            this.RadyProxySettings.Name = "RadyProxySettings";
            this.RadyProxySettings.RowCount = 3;
            this.RadyProxySettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.RadyProxySettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.RadyProxySettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.RadyProxySettings.Size = new System.Drawing.Size(549, 90);
            this.RadyProxySettings.TabIndex = 1;
            // 
            // Main
            // 
            this.Main.AutoSize = true;
            this.Main.ColumnCount = 1;
            this.Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Main.Controls.Add(this.TitlePanel, 0, 0);
            this.Main.Controls.Add(this.ServersPanel, 0, 1);
            this.Main.Controls.Add(this.ProxyPanel, 0, 2);
            this.Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Main.Location = new System.Drawing.Point(0, 0);
            this.Main.Margin = new System.Windows.Forms.Padding(0);
            this.Main.Name = "Main";
            this.Main.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.Main.RowCount = 3;
            this.Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main.Size = new System.Drawing.Size(595, 530);
            this.Main.TabIndex = 0;
            // 
            // ProxyPanel
            // 
            this.ProxyPanel.AutoSize = true;
            this.ProxyPanel.ColumnCount = 1;
            this.ProxyPanel.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ProxyPanel.Controls.Add(this.lblProxy, 0, 0);
            this.ProxyPanel.Controls.Add(this.RadyProxySettings, 0, 2);
            this.ProxyPanel.Controls.Add(this.pProxySettingsPanel, 0, 3);
            this.ProxyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProxyPanel.Location = new System.Drawing.Point(20, 214);
            this.ProxyPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ProxyPanel.Name = "ProxyPanel";
            this.ProxyPanel.RowCount = 4;
            this.ProxyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ProxyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.ProxyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ProxyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ProxyPanel.Size = new System.Drawing.Size(555, 316);
            this.ProxyPanel.TabIndex = 35;
            // 
            // lblProxy
            // 
            this.lblProxy.AccessibleDescription = "";
            this.lblProxy.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblProxy.BackColor = System.Drawing.SystemColors.Menu;
            this.lblProxy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblProxy.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblProxy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProxy.Font = new System.Drawing.Font(
                "Calibri",
                9.75F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.lblProxy.ForeColor = System.Drawing.SystemColors.MenuText;
            this.lblProxy.Location = new System.Drawing.Point(3, 3);
            this.lblProxy.Name = "lblProxy";
            this.lblProxy.ReadOnly = true;
            this.lblProxy.Size = new System.Drawing.Size(549, 16);
            this.lblProxy.TabIndex = 0;
            this.lblProxy.Text = "Proxy";
            // 
            // ServerOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Main);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ServerOptionsControl";
            this.Size = new System.Drawing.Size(595, 530);
            this.Load += new System.EventHandler(this.ServerOptionsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.TitlePanel.ResumeLayout(false);
            this.TitlePanel.PerformLayout();
            this.ServersPanel.ResumeLayout(false);
            this.ServersPanel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.pProxySettingsPanel.ResumeLayout(false);
            this.pProxySettingsPanel.PerformLayout();
            this.RadyProxySettings.ResumeLayout(false);
            this.Main.ResumeLayout(false);
            this.Main.PerformLayout();
            this.ProxyPanel.ResumeLayout(false);
            this.ProxyPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The btn add_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args
        /// </param>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            if (this.AddServerDialog())
            {
                this.serversUpdated?.Invoke(this, ServerUpdateType.Added);
            }

            this.SetupControl();
        }

        /// <summary>
        /// The setup control.
        /// </summary>
        private void SetupControl()
        {
            this.lstServers.Items.Clear();

            foreach (IServerConfig server in DesignTime.SettingsService.GetServers())
            {
                ListViewItem itm = new ListViewItem
                {
                                       Text = server.URL,
                                       ImageIndex = 0,
                                       Tag = server 
                };

                this.lstServers.Items.Add(itm);
            }

            if (!DesignTime.SettingsService.GetServers().Any() || this.lstServers.SelectedItems.Count == 0)
            {
                this.btnEdit.Enabled = false;
                this.btnRemove.Enabled = false;
            }
        }
        
        /// <summary>
        /// The btn edit_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args
        /// </param>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (this.lstServers.SelectedItems.Count == 0)
            {
                return;
            }

            this.btnEdit.Enabled = false;
            this.btnRemove.Enabled = false;

            ServerConfig config = (ServerConfig)this.lstServers.SelectedItems[0].Tag;

            if (this.AddServerDialog(config))
            {
                this.serversUpdated?.Invoke(this, ServerUpdateType.Edited);
            }

            this.SetupControl();
        }

        /// <summary>
        /// The btn remove_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args
        /// </param>
        private void BtnRemove_Click(object sender, EventArgs e)
        {

            if (this.lstServers.SelectedItems.Count == 0)
            {
                return;
            }

            var config = (ServerConfig)this.lstServers.SelectedItems[0].Tag;

            DesignTime.SettingsService.RemoveServerConfig(config, this.Application.Application);

            this.SetupControl();
            this.serversUpdated?.Invoke(this, ServerUpdateType.Removed);

            string caption = DesignTime.TranslationService.Translate("Msg_ServerOptions_Title_ServerSuccessfullyDeleted");
            string messageBoxText = DesignTime.TranslationService.Translate(
                    "Msg_ServerOptions_Text_ServerSuccessfullyDeleted");

            WindowWrapper parentWindowWrapper = new WindowWrapper(this);
            UserInteractionHelper.Instance.NotifyInformation(parentWindowWrapper, messageBoxText, caption, false);
        }

        /// <summary>
        /// The lst servers_ selected index changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args
        /// </param>
        private void LstServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lstServers.SelectedItems.Count == 0)
            {
                this.btnEdit.Enabled = false;
                this.btnRemove.Enabled = false;
                return;
            }

            this.btnEdit.Enabled = true;
            this.btnRemove.Enabled = true;

            string server = this.lstServers.SelectedItems[0].Text;

            // Screen readers get accessible names that include the selected server.
            this.btnEdit.SetTranslatedAccessibleName("Btn_EditServer_AccessibleName", server);
            this.btnRemove.SetTranslatedAccessibleName("Btn_RemoveServer_AccessibleName", server);
        }
        
        /// <summary>
        /// The add server dialog.
        /// </summary>
        /// <param name="serverConfig">
        /// The server config.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool AddServerDialog(IServerConfig serverConfig = null)
        {
            using (ServerForm serverForm = new ServerForm(DesignTime.ServiceLocator))
            {
                serverForm.Config = serverConfig;

                if (serverForm.ShowDialog(this) == DialogResult.OK)
                {
                                if (this.Parent.Parent is Form parentForm)
                                {
                                    parentForm.Show();
                                }                   
                    
                    if (serverForm.Config != null)
                    {
                        DesignTime.SettingsService.SaveServerConfig(serverForm.Config);
                    }

                    return true;
                }
            }
                        
            return false;
        }

        /// <summary>
        /// The server options_ load.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args
        /// </param>
        private void ServerOptionsControl_Load(object sender, EventArgs e)
        {
            // ProxyMode
            switch (DesignTime.SettingsService.ProxyMode)
            {
                case ProxyMode.None:
                    this.radNoProxy.Checked = true;
                    break;
                case ProxyMode.System:
                    this.radDefaultSystemProxy.Checked = true;
                    break;
                case ProxyMode.Manual:
                    this.radManualProxy.Checked = true;
                    break;
                default:
                    this.radNoProxy.Checked = true;
                    break;
            }

            this.SetupControl();

            this.txtProxyAddress.Text = DesignTime.SettingsService.ProxyAddress;
            this.txtProxyPort.Text = DesignTime.SettingsService.ProxyPort > 0 ? DesignTime.SettingsService.ProxyPort.ToString() : string.Empty;
            this.cbUseProxyCredentials.Checked = DesignTime.SettingsService.ProxyWithAuthentication;
            this.txtProxyUsername.Text = DesignTime.SettingsService.ProxyUsername;
            this.txtProxyPassword.Text = DesignTime.SettingsService.ProxyUserpassword == null? string.Empty : Evdavex.Client.Tools.Helpers.SecurityUtil.GetStringFromSecure(DesignTime.SettingsService.ProxyUserpassword);

            if (this.ShowAddServerDialog)
            {
                this.btnAdd.PerformClick();
            }
        }

        /// <summary>
        /// The rad no proxy_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args
        /// </param>
        private void RadNoProxy_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radNoProxy.Checked)
            {
                this.pProxySettingsPanel.Enabled = false;
                DesignTime.SettingsService.ProxyMode = ProxyMode.None;
            }
        }

        /// <summary>
        /// The rad system proxy_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args
        /// </param>
        private void RadSystemProxy_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radDefaultSystemProxy.Checked)
            {
                this.pProxySettingsPanel.Enabled = false;
                DesignTime.SettingsService.ProxyMode = ProxyMode.System;
            }
        }

        /// <summary>
        /// The rad manual proxy_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args
        /// </param>
        private void RadManualProxy_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radManualProxy.Checked)
            {
                this.pProxySettingsPanel.Enabled = true;
                DesignTime.SettingsService.ProxyMode = ProxyMode.Manual;
            }
        }

        /// <summary>
        /// The txt proxy address_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args
        /// </param>
        private void TxtProxyAddress_TextChanged(object sender, EventArgs e)
        {
            DesignTime.SettingsService.ProxyAddress = this.txtProxyAddress.Text;
        }

        /// <summary>
        /// The txt proxy port_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args
        /// </param>
        private void TxtProxyPort_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.txtProxyPort.Text))
            {
                return;
            }

            DesignTime.SettingsService.ProxyPort = int.TryParse(this.txtProxyPort.Text, out int port) ? port : 0;
        }

        /// <summary>
        /// The cb use proxy credentials_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args
        /// </param>
        private void CbUseProxyCredentials_CheckedChanged(object sender, EventArgs e)
        {
            DesignTime.SettingsService.ProxyWithAuthentication = this.cbUseProxyCredentials.Checked;
            this.lblProxyUsername.Enabled = this.cbUseProxyCredentials.Checked;
            this.txtProxyUsername.Enabled = this.cbUseProxyCredentials.Checked;
            this.lblProxyPassword.Enabled = this.cbUseProxyCredentials.Checked;
            this.txtProxyPassword.Enabled = this.cbUseProxyCredentials.Checked;
        }

        /// <summary>
        /// The txt proxy username_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args
        /// </param>
        private void TxtProxyUsername_TextChanged(object sender, EventArgs e)
        {
            DesignTime.SettingsService.ProxyUsername = this.txtProxyUsername.Text;
        }

        /// <summary>
        /// The txt proxy password_ text changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args
        /// </param>
        private void TxtProxyPassword_TextChanged(object sender, EventArgs e)
        {
            DesignTime.SettingsService.ProxyUserpassword = string.IsNullOrEmpty(this.txtProxyPassword.Text) ? null : Evdavex.Client.Tools.Helpers.SecurityUtil.GetSecureString(this.txtProxyPassword.Text);
        }

        /// <summary>
        /// Localizes the and set accessible.
        /// </summary>
        public void LocalizeAndSetAccessible()
        {
            this.Main.SetTranslatedAccessibleName("Lbl_ServerOptions");
            this.txtServerHeader.SetTranslatedText("Lbl_ServerOptions");

            this.ServersPanel.SetTranslatedAccessibleName("Btn_Servers");
            this.lblUserInterfaceSettings.SetTranslatedText("Btn_Servers");
            
            this.lstServers.SetTranslatedAccessibleName("Lst_ServerOptions_Servers_AccessibleName");
            this.btnAdd.SetTranslatedText("Btn_Add");
            this.btnAdd.SetTranslatedAccessibleName("Btn_AddServer_AccessibleName");
            this.btnEdit.SetTranslatedText("Btn_Edit");
            this.btnRemove.SetTranslatedText("Btn_Remove");

            this.ProxyPanel.SetTranslatedAccessibleName("Lbl_Proxy");
            this.lblProxy.SetTranslatedText("Lbl_Proxy");

            this.radNoProxy.SetTranslatedText("Radio_NoProxy");
            this.radDefaultSystemProxy.SetTranslatedText("Radio_SystemProxy");
            this.radManualProxy.SetTranslatedText("Radio_ManualProxy");
            this.radManualProxy.SetTranslatedAccessibleName("Radio_ServerOptions_Proxy_ManualProxy_AccessibleName");

            this.lblProxyAddress.SetTranslatedText("Lbl_ProxyAddress");
            this.lblProxyPort.SetTranslatedText("Lbl_ProxyPort");
            this.cbUseProxyCredentials.SetTranslatedText("Lbl_UseProxyCredentials_Checkbox");
            this.cbUseProxyCredentials.SetTranslatedAccessibleName("Radio_ServerOptions_Proxy_ManualProxyAuthRequired_AccessibleName");
            this.lblProxyUsername.SetTranslatedText("Lbl_ProxyUsername");
            this.lblProxyPassword.SetTranslatedText("Lbl_ProxyPassword");
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lstServers;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox lblProxy;
        private System.Windows.Forms.ImageList serverIcons;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox cbUseProxyCredentials;
        private System.Windows.Forms.TextBox txtProxyPort;
        private System.Windows.Forms.TextBox txtProxyAddress;
        private System.Windows.Forms.Label lblProxyPort;
        private System.Windows.Forms.Label lblProxyAddress;
        private System.Windows.Forms.TextBox txtProxyPassword;
        private System.Windows.Forms.TextBox txtProxyUsername;
        private System.Windows.Forms.Label lblProxyPassword;
        private System.Windows.Forms.Label lblProxyUsername;
        private System.Windows.Forms.RadioButton radNoProxy;
        private System.Windows.Forms.RadioButton radManualProxy;
        private System.Windows.Forms.RadioButton radDefaultSystemProxy;
        private System.Windows.Forms.TableLayoutPanel ServersPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel pProxySettingsPanel;
        private System.Windows.Forms.TableLayoutPanel TitlePanel;
        private System.Windows.Forms.TableLayoutPanel RadyProxySettings;
        private System.Windows.Forms.TableLayoutPanel Main;
        private System.Windows.Forms.TableLayoutPanel ProxyPanel;
        private System.Windows.Forms.TextBox lblUserInterfaceSettings;
        private System.Windows.Forms.TextBox txtServerHeader;
    }
}
