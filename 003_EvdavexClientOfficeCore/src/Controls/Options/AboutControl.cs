namespace Evdavex.Client.Office.Core.Controls.Options
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Evdavex.Client.Common;
    using Evdavex.Client.Common.AutoUpdater;
    using Evdavex.Client.Common.Controls;
    using Evdavex.Client.Office.Core.DependencyInjection;
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Office.Core.Translations;

    using Evdavex.Common;

    /// <summary>
    /// Control for about section
    /// </summary>
    public class AboutControl : UserControl, ISupportLocalization
    {
        #region Fields

        /// <summary>
        /// Details of application
        /// </summary>
        private readonly IApplicationInfo applicationInfo;

        private readonly IDateTimeService dateTimeService;

        /// <summary>
        /// IContainer object to hold components
        /// </summary>
        private IContainer components;

        /// <summary>
        /// About textbox
        /// </summary>
        private TextBox aboutTitleTextBox;

        /// <summary>
        /// Version textbox
        /// </summary>
        private TextBox versionTextBox;

        /// <summary>
        /// Autoupdate enable check box
        /// </summary>
        private CheckBox enableAutoUpdateCheckBox;

        /// <summary>
        /// Check for updates button
        /// </summary>
        private Button checkForUpdatesButton;

        /// <summary>
        /// Picture box to display the application icon
        /// </summary>
        private PictureBox pictureBox;

        /// <summary>
        /// Copyright text box
        /// </summary>
        private TextBox copyrightTextBox;

        /// <summary>
        /// Auto update text box
        /// </summary>
        private TextBox autoUpdateTextBox;

        /// <summary>
        /// Label to display the days before upgrade
        /// </summary>
        private Label daysLabel;

        /// <summary>
        /// TableLayoutPanel to hold all the components
        /// </summary>
        private TableLayoutPanel pnlInfo;

        /// <summary>
        /// TableLayoutPanel to hold the titile and application icon
        /// </summary>
        private TableLayoutPanel pnlTitle;

        /// <summary>
        /// TableLayoutPanel for autoupdation
        /// </summary>
        private TableLayoutPanel tableLayoutPanelAutoUpdate;

        /// <summary>
        /// TableLayoutPanel for choosing the days for autoupdate
        /// </summary>
        private TableLayoutPanel tableLayoutPanelDaysPicker;

        /// <summary>
        /// TableLayoutPanel for overall layout
        /// </summary>
        private TableLayoutPanel tableLayoutPanelMain;

        /// <summary>
        /// Textbox holder for showing the application name
        /// </summary>
        private TextBox applicationNameTextBox;

        /// <summary>
        /// Label to hold version
        /// </summary>
        private Label versionLabel;

        /// <summary>
        /// NumericUpDown control to hold the days for autoupdation
        /// </summary>
        private NumericUpDown autoUpdateDaysPicker;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AboutControl" /> class
        /// </summary>
        /// <param name="applicationInfo">Application information</param>
        /// <param name="dateTimeService">Date and time service</param>
        public AboutControl(IApplicationInfo applicationInfo, IDateTimeService dateTimeService)
        {
            // Both services are stored before localization runs, because LocalizeAndSetAccessible
            // reads them.
            this.applicationInfo = applicationInfo;
            this.dateTimeService = dateTimeService;

            // InitializeComponent must come first, since LocalizeAndSetAccessible writes to the
            // controls it creates; reversing these calls would dereference null fields.
            this.InitializeComponent();
            this.LocalizeAndSetAccessible();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Method called on Load
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Contains information about the event</param>
        private void AboutControl_Load(object sender, EventArgs e)
        {
            // Assigning Checked or Value raises CheckedChanged or ValueChanged when the value
            // differs from the designer default, and those handlers write the same value back to
            // the settings. NumericUpDown throws ArgumentOutOfRangeException if the stored day
            // count falls outside the picker's 1 to 50 range.
            this.enableAutoUpdateCheckBox.Checked = DesignTime.SettingsService.EnableAutoUpdate;
            this.autoUpdateDaysPicker.Value = DesignTime.SettingsService.AutoUpdateDays;

            // Hide the auto update UI elements when no update URL is configured ("#" counts as none)
            if (string.IsNullOrWhiteSpace(DesignTime.SettingsService.UpdateURL) || DesignTime.SettingsService.UpdateURL == "#")
            {
                // Hiding the panel already hides its child controls; the children are also hidden
                // individually.
                this.tableLayoutPanelAutoUpdate.Visible = false;
                this.enableAutoUpdateCheckBox.Visible = false;
                this.checkForUpdatesButton.Visible = false;
                this.autoUpdateDaysPicker.Visible = false;
                this.daysLabel.Visible = false;
            }
        }

        /// <summary>
        /// Method called on value changed
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Contains information about the event</param>
        private void AutoUpdateDaysPicker_ValueChanged(object sender, EventArgs e)
        {
            // The picker holds whole numbers between 1 and 50, so the decimal-to-int cast keeps
            // the exact value.
            DesignTime.SettingsService.AutoUpdateDays = (int)this.autoUpdateDaysPicker.Value;
        }

        /// <summary>
        /// Method called on button click
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Contains information about the event</param>
        private void CheckForUpdatesButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The updater is resolved anew on each click rather than held in a field.
                var autoUpdater = DependencyContainer.Instance.GetInstance<IAutoUpdater>();
                autoUpdater.Start(this.applicationInfo.HostAssembly, true);

                // ParentForm is null when the control is not hosted in a form. The form closes
                // only after Start returns without throwing.
                if (this.ParentForm != null)
                {
                    this.ParentForm.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure, in either resolving or starting the updater, goes to the exception
                // service with this prefix, and the dialog stays open.
                DesignTime.ExceptionService.HandleException(ex, "Autoupdate encountered error: ");
            }
        }

        /// <summary>
        /// Method called on CheckChanged
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Contains information about the event</param>
        private void EnableAutoUpdateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The new state is saved immediately, with no separate apply step.
            DesignTime.SettingsService.EnableAutoUpdate = this.enableAutoUpdateCheckBox.Checked;
            // The day interval can only be edited while automatic updates are enabled.
            this.autoUpdateDaysPicker.Enabled = this.enableAutoUpdateCheckBox.Checked;
        }

        /// <summary>
        /// Localizes the UI resources and sets the accessibility names
        /// </summary>
        public void LocalizeAndSetAccessible()
        {
            // Localization
            this.aboutTitleTextBox.SetTranslatedText("Lbl_About");
            this.applicationNameTextBox.Text = this.applicationInfo.ApplicationName;

            string sAppVersion = this.applicationInfo.ApplicationDisplayVersion + " - " + this.applicationInfo.ApplicationVersion;
            this.versionTextBox.SetTranslatedText("lbl_ApplicationVersion_AccessibleName", sAppVersion);
            this.copyrightTextBox.SetTranslatedText("Copyright", this.dateTimeService.NowLocal.ToString("yyyy"), this.applicationInfo.EnvironmentNewLine + this.applicationInfo.EnvironmentNewLine);
            this.copyrightTextBox.AccessibleName = this.copyrightTextBox.Text;
            this.autoUpdateTextBox.SetTranslatedText("Lbl_AutoUpdate");
            this.enableAutoUpdateCheckBox.SetTranslatedText("Lbl_EnableAutoUpdate");
            // The picker's bounds (1 and 50, set in InitializeComponent) are passed as format
            // arguments for the accessible name.
            this.autoUpdateDaysPicker.SetTranslatedAccessibleName("Btn_AboutOptions_UpdateInterval_AccessibleName", this.autoUpdateDaysPicker.Minimum, this.autoUpdateDaysPicker.Maximum);
            this.daysLabel.SetTranslatedText("Lbl_days");
            this.checkForUpdatesButton.SetTranslatedText("Btn_CheckForUpdates");

            // Accessibility
            this.tableLayoutPanelAutoUpdate.SetTranslatedAccessibleName("Lbl_AutoUpdate");
            // The info panel is announced by the application name that was just set.
            this.pnlInfo.AccessibleName = this.applicationNameTextBox.Text;
            this.tableLayoutPanelMain.SetTranslatedAccessibleName("Lbl_About");
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AboutControl));

            this.pnlTitle = new TableLayoutPanel();
            this.applicationNameTextBox = new TextBox();
            this.aboutTitleTextBox = new TextBox();
            this.pictureBox = new PictureBox();
            this.pnlInfo = new TableLayoutPanel();
            this.versionTextBox = new TextBox();
            this.copyrightTextBox = new TextBox();
            this.tableLayoutPanelAutoUpdate = new TableLayoutPanel();
            this.autoUpdateTextBox = new TextBox();
            this.enableAutoUpdateCheckBox = new CheckBox();
            this.checkForUpdatesButton = new Button();
            this.tableLayoutPanelDaysPicker = new TableLayoutPanel();
            this.autoUpdateDaysPicker = new NumericUpDown();
            this.daysLabel = new Label();
            this.versionLabel = new Label();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            ((ISupportInitialize)this.pictureBox).BeginInit();
            this.pnlInfo.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.tableLayoutPanelAutoUpdate.SuspendLayout();
            this.tableLayoutPanelDaysPicker.SuspendLayout();
            ((ISupportInitialize)this.autoUpdateDaysPicker).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();

            //
            // aboutTitleTextBox
            //
            this.aboutTitleTextBox.AccessibleRole = AccessibleRole.None;
            this.aboutTitleTextBox.BackColor = SystemColors.Window;
            this.aboutTitleTextBox.BorderStyle = BorderStyle.None;
            this.aboutTitleTextBox.Dock = DockStyle.Fill;
            this.aboutTitleTextBox.Font = new System.Drawing.Font("Calibri", 14F);
            this.aboutTitleTextBox.ForeColor = SystemColors.ControlText;
            this.aboutTitleTextBox.Location = new System.Drawing.Point(48, 15);
            this.aboutTitleTextBox.Margin = new Padding(0, 15, 0, 0);
            this.aboutTitleTextBox.Name = "lbAbout";
            this.aboutTitleTextBox.ReadOnly = true;
            this.aboutTitleTextBox.Size = new System.Drawing.Size(507, 23);
            this.aboutTitleTextBox.TabIndex = 0;
            this.aboutTitleTextBox.Text = "About Evdavex Outlook Add-in ";

            //
            // versionTextBox
            //
            this.versionTextBox.AccessibleRole = AccessibleRole.None;
            this.versionTextBox.BackColor = SystemColors.Window;
            this.versionTextBox.BorderStyle = BorderStyle.None;
            this.versionTextBox.Location = new System.Drawing.Point(3, 30);
            this.versionTextBox.Name = "txtVersion";
            this.versionTextBox.ReadOnly = true;
            this.versionTextBox.Size = new System.Drawing.Size(272, 13);
            this.versionTextBox.TabIndex = 1;
            this.versionTextBox.Text = "Version:";

            //
            // enableAutoUpdateCheckBox
            //
            this.enableAutoUpdateCheckBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            this.enableAutoUpdateCheckBox.AutoSize = true;
            this.enableAutoUpdateCheckBox.Location = new System.Drawing.Point(3, 30);
            this.enableAutoUpdateCheckBox.Name = "enableAutoUpdateCheckBox";
            this.enableAutoUpdateCheckBox.Size = new System.Drawing.Size(439, 17);
            this.enableAutoUpdateCheckBox.TabIndex = 1;
            this.enableAutoUpdateCheckBox.Text = "&Automatically check for updates";
            this.enableAutoUpdateCheckBox.UseVisualStyleBackColor = true;
            this.enableAutoUpdateCheckBox.CheckedChanged += this.EnableAutoUpdateCheckBox_CheckedChanged;

            //
            // checkForUpdatesButton
            //
            this.checkForUpdatesButton.AutoSize = true;
            this.checkForUpdatesButton.Location = new System.Drawing.Point(3, 62);
            this.checkForUpdatesButton.Name = "checkForUpdatesButton";
            this.checkForUpdatesButton.Size = new System.Drawing.Size(131, 43);
            this.checkForUpdatesButton.TabIndex = 3;
            this.checkForUpdatesButton.Text = "Check for &Updates Now";
            this.checkForUpdatesButton.UseVisualStyleBackColor = true;
            this.checkForUpdatesButton.Click += this.CheckForUpdatesButton_Click;

            //
            // pictureBox
            //
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox.Location = new System.Drawing.Point(0, 10);
            this.pictureBox.Margin = new Padding(0, 10, 0, 10);
            this.pictureBox.Name = "pictureBox1";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 25;
            this.pictureBox.TabStop = false;

            //
            // copyrightTextBox
            //
            this.copyrightTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.copyrightTextBox.Dock = DockStyle.Fill;
            this.copyrightTextBox.Location = new System.Drawing.Point(3, 49);
            this.copyrightTextBox.Multiline = true;
            this.copyrightTextBox.Name = "copyrightTextBox";
            this.copyrightTextBox.ReadOnly = true;
            this.copyrightTextBox.ScrollBars = ScrollBars.Vertical;
            this.copyrightTextBox.Size = new System.Drawing.Size(549, 155);
            this.copyrightTextBox.TabIndex = 2;

            //
            // daysLabel
            //
            this.daysLabel.Dock = DockStyle.Right;
            this.daysLabel.Location = new System.Drawing.Point(70, 0);
            this.daysLabel.Name = "daysLabel";
            this.daysLabel.Size = new System.Drawing.Size(31, 26);
            this.daysLabel.TabIndex = 0;
            this.daysLabel.Text = "&days";
            this.daysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            // pnlInfo
            //
            this.pnlInfo.AutoSize = true;
            this.pnlInfo.ColumnCount = 2;
            this.pnlInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.01F));
            this.pnlInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 99.99F));
            this.pnlInfo.Controls.Add(this.applicationNameTextBox, 1, 0);
            this.pnlInfo.Controls.Add(this.versionTextBox, 1, 2);
            this.pnlInfo.Controls.Add(this.copyrightTextBox, 1, 3);
            this.pnlInfo.Controls.Add(this.versionLabel, 0, 2);
            this.pnlInfo.Dock = DockStyle.Fill;
            this.pnlInfo.Location = new System.Drawing.Point(20, 68);
            this.pnlInfo.Margin = new Padding(0, 0, 0, 20);
            this.pnlInfo.Name = "Info";
            this.pnlInfo.RowCount = 4;
            this.pnlInfo.RowStyles.Add(new RowStyle());
            this.pnlInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 5));
            this.pnlInfo.RowStyles.Add(new RowStyle());
            this.pnlInfo.RowStyles.Add(new RowStyle());
            this.pnlInfo.Size = new System.Drawing.Size(555, 207);
            this.pnlInfo.TabIndex = 1;

            //
            // applicationNameTextBox
            //
            this.applicationNameTextBox.AccessibleDescription = "";
            this.applicationNameTextBox.AccessibleRole = AccessibleRole.None;
            this.applicationNameTextBox.BackColor = SystemColors.Menu;
            this.applicationNameTextBox.BorderStyle = BorderStyle.None;
            this.applicationNameTextBox.Cursor = Cursors.Arrow;
            this.applicationNameTextBox.Dock = DockStyle.Fill;
            this.applicationNameTextBox.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applicationNameTextBox.ForeColor = SystemColors.MenuText;
            this.applicationNameTextBox.Location = new System.Drawing.Point(3, 3);
            this.applicationNameTextBox.Name = "lblApplicationName";
            this.applicationNameTextBox.ReadOnly = true;
            this.applicationNameTextBox.Size = new System.Drawing.Size(549, 16);
            this.applicationNameTextBox.TabIndex = 0;
            this.applicationNameTextBox.Text = "Evdavex Outlook Add-in";

            //
            // lblHiddenVersion
            //
            this.versionLabel.AccessibleRole = AccessibleRole.None;
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(3, 27);
            this.versionLabel.Name = "lblHiddenVersion";
            this.versionLabel.Size = new System.Drawing.Size(0, 13);
            this.versionLabel.TabIndex = 1;
            this.versionLabel.Visible = false;

            //
            // pnlTitle
            //
            this.pnlTitle.AutoSize = true;
            this.pnlTitle.ColumnCount = 2;
            this.pnlTitle.ColumnStyles.Add(new ColumnStyle());
            this.pnlTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.pnlTitle.Controls.Add(this.pictureBox, 0, 0);
            this.pnlTitle.Controls.Add(this.aboutTitleTextBox, 1, 0);
            this.pnlTitle.Dock = DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(20, 0);
            this.pnlTitle.Margin = new Padding(0);
            this.pnlTitle.Name = "Title";
            this.pnlTitle.RowCount = 1;
            this.pnlTitle.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.pnlTitle.RowStyles.Add(new RowStyle(SizeType.Absolute, 68F));
            this.pnlTitle.Size = new System.Drawing.Size(555, 68);
            this.pnlTitle.TabIndex = 0;

            //
            // pnlAutoUpdate
            //
            this.tableLayoutPanelAutoUpdate.AutoSize = true;
            this.tableLayoutPanelAutoUpdate.ColumnCount = 2;
            this.tableLayoutPanelAutoUpdate.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80.36036F));
            this.tableLayoutPanelAutoUpdate.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.63964F));
            this.tableLayoutPanelAutoUpdate.Controls.Add(this.checkForUpdatesButton, 0, 3);
            this.tableLayoutPanelAutoUpdate.Controls.Add(this.enableAutoUpdateCheckBox, 0, 2);
            this.tableLayoutPanelAutoUpdate.Controls.Add(this.autoUpdateTextBox, 0, 0);
            this.tableLayoutPanelAutoUpdate.Controls.Add(this.tableLayoutPanelDaysPicker, 1, 2);
            this.tableLayoutPanelAutoUpdate.Dock = DockStyle.Fill;
            this.tableLayoutPanelAutoUpdate.Location = new System.Drawing.Point(20, 295);
            this.tableLayoutPanelAutoUpdate.Margin = new Padding(0, 0, 0, 20);
            this.tableLayoutPanelAutoUpdate.Name = "pnlAutoUpdate";
            this.tableLayoutPanelAutoUpdate.RowCount = 4;
            this.tableLayoutPanelAutoUpdate.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelAutoUpdate.RowStyles.Add(new RowStyle(SizeType.Absolute, 5));
            this.tableLayoutPanelAutoUpdate.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelAutoUpdate.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelAutoUpdate.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
            this.tableLayoutPanelAutoUpdate.Size = new System.Drawing.Size(555, 131);
            this.tableLayoutPanelAutoUpdate.TabIndex = 2;

            //
            // lblAutoUpdate
            //
            this.autoUpdateTextBox.AccessibleDescription = "";
            this.autoUpdateTextBox.AccessibleRole = AccessibleRole.None;
            this.autoUpdateTextBox.BackColor = SystemColors.Menu;
            this.autoUpdateTextBox.BorderStyle = BorderStyle.None;
            this.tableLayoutPanelAutoUpdate.SetColumnSpan(this.autoUpdateTextBox, 2);
            this.autoUpdateTextBox.Cursor = Cursors.Arrow;
            this.autoUpdateTextBox.Dock = DockStyle.Fill;
            this.autoUpdateTextBox.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoUpdateTextBox.ForeColor = SystemColors.MenuText;
            this.autoUpdateTextBox.Location = new System.Drawing.Point(3, 3);
            this.autoUpdateTextBox.Name = "lblAutoUpdate";
            this.autoUpdateTextBox.ReadOnly = true;
            this.autoUpdateTextBox.Size = new System.Drawing.Size(549, 16);
            this.autoUpdateTextBox.TabIndex = 0;
            this.autoUpdateTextBox.Text = "Auto Update";

            //
            // tableLayoutPanelDaysPicker
            //
            this.tableLayoutPanelDaysPicker.ColumnCount = 2;
            this.tableLayoutPanelDaysPicker.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelDaysPicker.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelDaysPicker.Controls.Add(this.daysLabel, 1, 0);
            this.tableLayoutPanelDaysPicker.Controls.Add(this.autoUpdateDaysPicker, 0, 0);
            this.tableLayoutPanelDaysPicker.Dock = DockStyle.Top;
            this.tableLayoutPanelDaysPicker.Location = new System.Drawing.Point(448, 30);
            this.tableLayoutPanelDaysPicker.Name = "DaysPicker";
            this.tableLayoutPanelDaysPicker.RowCount = 1;
            this.tableLayoutPanelDaysPicker.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDaysPicker.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
            this.tableLayoutPanelDaysPicker.Size = new System.Drawing.Size(104, 26);
            this.tableLayoutPanelDaysPicker.TabIndex = 2;

            //
            // autoUpdateDaysPicker
            //
            this.autoUpdateDaysPicker.AutoSize = true;
            this.autoUpdateDaysPicker.Dock = DockStyle.Right;
            this.autoUpdateDaysPicker.Location = new System.Drawing.Point(29, 3);
            this.autoUpdateDaysPicker.Maximum = new decimal(new[] { 50, 0, 0, 0 });
            this.autoUpdateDaysPicker.Minimum = new decimal(new[] { 1, 0, 0, 0 });
            this.autoUpdateDaysPicker.Name = "autoUpdateDaysPicker";
            this.autoUpdateDaysPicker.Size = new System.Drawing.Size(35, 20);
            this.autoUpdateDaysPicker.TabIndex = 1;
            this.autoUpdateDaysPicker.Value = new decimal(new[] { 7, 0, 0, 0 });
            this.autoUpdateDaysPicker.ValueChanged += this.AutoUpdateDaysPicker_ValueChanged;

            //
            // tableLayoutPanelMain
            //
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.pnlTitle, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.pnlInfo, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelAutoUpdate, 0, 2);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new Padding(0);
            this.tableLayoutPanelMain.Name = "Main";
            this.tableLayoutPanelMain.Padding = new Padding(20, 0, 20, 0);
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(595, 446);
            this.tableLayoutPanelMain.TabIndex = 0;

            //
            // AboutControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Margin = new Padding(0);
            this.Name = "AboutControl";
            this.Size = new System.Drawing.Size(595, 446);
            this.Load += this.AboutControl_Load;
            ((ISupportInitialize)this.pictureBox).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.tableLayoutPanelAutoUpdate.ResumeLayout(false);
            this.tableLayoutPanelAutoUpdate.PerformLayout();
            this.tableLayoutPanelDaysPicker.ResumeLayout(false);
            this.tableLayoutPanelDaysPicker.PerformLayout();
            ((ISupportInitialize)this.autoUpdateDaysPicker).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
