/*
 * Lets the user view and edit the collaboration sync settings held by DesignTime.SettingsService:
 * the poll period, the date window, and which events, tasks and datarooms to fetch. The
 * constructor builds the controls and then applies translated texts. On Load, the stored values
 * are copied into the controls. After that, each change handler writes its control's value
 * straight back to the settings service, so there is no separate save step. Changing the poll
 * period also raises CollabSyncStart. Each "get" checkbox enables its "only my" checkbox and sets
 * it to match.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Evdavex.Client.Office.Core.Translations;
using Evdavex.Client.Common.Controls;
using Evdavex.Client.Office.Core.DesignTimeWrapper;

namespace Evdavex.Client.Office.Core.Controls.Options
{
    /// <summary>
    /// Summary description for Options.
    /// </summary>
    public class CollabOptionsControl : UserControl, ISupportLocalization
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CollabOptionsControl"/> class.
        /// </summary>
        public CollabOptionsControl()
        {
            // Must run first: it creates every control that LocalizeAndSetAccessible touches, and
            // those fields would still be null before it.
            InitializeComponent();

            LocalizeAndSetAccessible();
        }

        /// <summary>
        /// Sender: collabSyncPeriod_ValueChanged Arguments: empty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void collabSyncPeriod_ValueChanged(object sender, EventArgs e)
        {
            // The spinner allows 20 to 1440 and has no decimal places, so the cast gives whole
            // minutes.
            DesignTime.SettingsService.CollabSyncPeriod = (int)collaborationSyncPeriod.Value;

            // Raised only after the new period is stored, so subscribers read the updated value.
            if (CollabSyncStart != null)
                CollabSyncStart();
        }

        /// <summary>
        /// Sender: dateRangeForCollaborationItems_ValueChanged Arguments: empty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateRangeForCollaborationItems_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits this spinner to 1 to 90 days, with 30 as the default.
            DesignTime.SettingsService.CollabSyncWindowSize = (int)dateRangeForCollaborationItems.Value;
        }

        /// <summary>
        /// Raised on each change to the poll period, including the change made by the Load handler
        /// when the stored value differs from the designer default of 20.
        /// </summary>
        public event Action CollabSyncStart;

        /// <summary>
        /// Sender: CollabOptionsControl Arguments: empty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CollabOptionsControl_Load(object sender, EventArgs e)
        {
            // Items have to poll more than 20 mins
            var pollingPeriod = DesignTime.SettingsService.CollabSyncPeriod;
            // NumericUpDown throws ArgumentOutOfRangeException for a Value below its Minimum of
            // 20, so lower stored values are raised first: a stored 5 shows as 20. That assignment
            // fires collabSyncPeriod_ValueChanged, which writes 20 back.
            collaborationSyncPeriod.Value = pollingPeriod < 20 ? 20 : pollingPeriod;
            dateRangeForCollaborationItems.Value = DesignTime.SettingsService.CollabSyncWindowSize;
            // Setting Checked here fires the CheckedChanged handlers when the value differs from
            // the control's current state, so they write to the settings and adjust the "only my"
            // checkbox before the next line runs.
            checkboxGetEvents.Checked = DesignTime.SettingsService.CollabGetEvents;
            checkboxOnlyMyEvents.Checked = DesignTime.SettingsService.CollabGetOnlyMyEvents;
            checkboxGetTasks.Checked = DesignTime.SettingsService.CollabGetTasks;
            checkboxOnlyMyTasks.Checked = DesignTime.SettingsService.CollabGetOnlyMyTasks;
            checkboxSyncOnlyVisitedDatarooms.Checked = DesignTime.SettingsService.CollabSyncOnlyVisitedDataroom;

            // Set explicitly because no CheckedChanged event fires when a stored false matches the
            // unchecked default, so the enabled state would not otherwise follow the setting.
            checkboxOnlyMyEvents.Enabled = checkboxGetEvents.Checked;
            checkboxOnlyMyTasks.Enabled = checkboxGetTasks.Checked;
        }

        /// <summary>
        /// Sender: checkboxGetEvents_CheckedChanged Arguments: empty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkboxGetEvents_CheckedChanged(object sender, EventArgs e)
        {
            DesignTime.SettingsService.CollabGetEvents = checkboxGetEvents.Checked;
            checkboxOnlyMyEvents.Enabled = checkboxGetEvents.Checked;
            // The "only my" box follows its parent: unchecking "get events" disables and unchecks
            // it, and checking re-enables and checks it. Each time, its own handler stores the new
            // value.
            checkboxOnlyMyEvents.Checked = checkboxOnlyMyEvents.Enabled;
        }

        /// <summary>
        /// Sender: checkboxGetTasks_CheckedChanged Arguments: empty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkboxGetTasks_CheckedChanged(object sender, EventArgs e)
        {
            DesignTime.SettingsService.CollabGetTasks = checkboxGetTasks.Checked;
            checkboxOnlyMyTasks.Enabled = checkboxGetTasks.Checked;
            // Same coupling as for events: the "only my tasks" box is enabled and checked exactly
            // when "get tasks" is checked.
            checkboxOnlyMyTasks.Checked = checkboxOnlyMyTasks.Enabled;
        }

        /// <summary>
        /// Sender: checkboxOnlyMyEvents_CheckedChanged Arguments: empty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkboxOnlyMyEvents_CheckedChanged(object sender, EventArgs e)
        {
            DesignTime.SettingsService.CollabGetOnlyMyEvents = checkboxOnlyMyEvents.Checked;
        }

        /// <summary>
        /// Sender: checkboxOnlyMyTasks_CheckedChanged Arguments: empty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkboxOnlyMyTasks_CheckedChanged(object sender, EventArgs e)
        {
            DesignTime.SettingsService.CollabGetOnlyMyTasks = checkboxOnlyMyTasks.Checked;
        }

        /// <summary>
        /// Sender: checkboxSyncOnlyVisitedDatarooms_CheckedChanged Arguments: empty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkboxSyncOnlyVisitedDatarooms_CheckedChanged(object sender, EventArgs e)
        {
            DesignTime.SettingsService.CollabSyncOnlyVisitedDataroom = checkboxSyncOnlyVisitedDatarooms.Checked;
        }

        /// <summary>
        /// Localizes together with set localization independent visual properties.
        /// </summary>
        public void LocalizeAndSetAccessible()
        {
            // Replaces the designer's English texts with translations looked up by key.
            lblAbout.SetTranslatedText("lbl_changecollabsettings");

            lblCollabSyncRetrievalOptions.SetTranslatedText("lbl_collabretrievaloptions");
            getItemsFromServerLabel.SetTranslatedText("lbl_getitemsfromserver");
            // Passes the spinner's bounds (20 and 1440) as extra arguments, so the translated
            // accessible name can state the allowed range.
            collaborationSyncPeriod.SetTranslatedAccessibleName("Btn_CollaborationOptions_SyncMinutes_AccessibleName", collaborationSyncPeriod.Minimum, collaborationSyncPeriod.Maximum);

            minutesLabel.SetTranslatedText("lbl_minutes");

            dateRangeLabel.SetTranslatedText("lbl_daterangecollabitems");
            dateRangeForCollaborationItems.SetTranslatedAccessibleName("Btn_CollaborationOptions_DataRange_AccessibleName", dateRangeForCollaborationItems.Minimum, dateRangeForCollaborationItems.Maximum);

            daysLabel.SetTranslatedText("lbl_days");
            checkboxSyncOnlyVisitedDatarooms.SetTranslatedText("lbl_syncvisiteddatarooms");

            lblCalendarEvents.SetTranslatedText("Lbl_CalendarEvents");
            checkboxGetEvents.SetTranslatedText("lbl_getcalendarevents");
            checkboxOnlyMyEvents.SetTranslatedText("lbl_onlymycalendarevents");

            tasksLabel.SetTranslatedText("lbl_tasks");
            checkboxGetTasks.SetTranslatedText("lbl_gettasks");
            checkboxOnlyMyTasks.SetTranslatedText("lbl_onlymytasks");

            // Gives each section panel the same translation key as its heading. The outer Main
            // panel uses "Lbl_About".
            Tasks.SetTranslatedAccessibleName("lbl_tasks");
            Display.SetTranslatedAccessibleName("Lbl_CalendarEvents");
            Syncronizing.SetTranslatedAccessibleName("lbl_collabretrievaloptions");
            Main.SetTranslatedAccessibleName("Lbl_About");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer-generierter Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollabOptionsControl));
            this.lblAbout = new System.Windows.Forms.TextBox();
            this.checkboxGetEvents = new System.Windows.Forms.CheckBox();
            this.checkboxOnlyMyEvents = new System.Windows.Forms.CheckBox();
            this.getItemsFromServerLabel = new System.Windows.Forms.Label();
            this.minutesLabel = new System.Windows.Forms.Label();
            this.checkboxOnlyMyTasks = new System.Windows.Forms.CheckBox();
            this.checkboxGetTasks = new System.Windows.Forms.CheckBox();
            this.dateRangeLabel = new System.Windows.Forms.Label();
            this.daysLabel = new System.Windows.Forms.Label();
            this.checkboxSyncOnlyVisitedDatarooms = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Title = new System.Windows.Forms.TableLayoutPanel();
            this.Syncronizing = new System.Windows.Forms.TableLayoutPanel();
            this.lblCollabSyncRetrievalOptions = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.collaborationSyncPeriod = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.dateRangeForCollaborationItems = new System.Windows.Forms.NumericUpDown();
            this.Display = new System.Windows.Forms.TableLayoutPanel();
            this.lblCalendarEvents = new System.Windows.Forms.TextBox();
            this.Tasks = new System.Windows.Forms.TableLayoutPanel();
            this.tasksLabel = new System.Windows.Forms.TextBox();
            this.Main = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.Title.SuspendLayout();
            this.Syncronizing.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collaborationSyncPeriod)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateRangeForCollaborationItems)).BeginInit();
            this.Display.SuspendLayout();
            this.Tasks.SuspendLayout();
            this.Main.SuspendLayout();
            this.SuspendLayout();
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
            this.lblAbout.Size = new System.Drawing.Size(935, 23);
            this.lblAbout.TabIndex = 0;
            this.lblAbout.Text = "Change the settings for Collaboration items";
            // 
            // checkboxGetEvents
            // 
            this.checkboxGetEvents.AutoSize = true;
            this.checkboxGetEvents.Location = new System.Drawing.Point(3, 30);
            this.checkboxGetEvents.Name = "checkboxGetEvents";
            this.checkboxGetEvents.Size = new System.Drawing.Size(122, 17);
            this.checkboxGetEvents.TabIndex = 1;
            this.checkboxGetEvents.Text = "Get calendar events";
            this.checkboxGetEvents.UseVisualStyleBackColor = true;
            this.checkboxGetEvents.CheckedChanged += new System.EventHandler(this.checkboxGetEvents_CheckedChanged);
            // 
            // checkboxOnlyMyEvents
            // 
            this.checkboxOnlyMyEvents.AutoSize = true;
            this.checkboxOnlyMyEvents.Location = new System.Drawing.Point(20, 60);
            this.checkboxOnlyMyEvents.Margin = new System.Windows.Forms.Padding(20, 10, 10, 10);
            this.checkboxOnlyMyEvents.Name = "checkboxOnlyMyEvents";
            this.checkboxOnlyMyEvents.Size = new System.Drawing.Size(142, 17);
            this.checkboxOnlyMyEvents.TabIndex = 2;
            this.checkboxOnlyMyEvents.Text = "Only my calendar events";
            this.checkboxOnlyMyEvents.UseVisualStyleBackColor = true;
            this.checkboxOnlyMyEvents.CheckedChanged += new System.EventHandler(this.checkboxOnlyMyEvents_CheckedChanged);
            // 
            // getItemsFromServerLabel
            // 
            this.getItemsFromServerLabel.AutoSize = true;
            this.getItemsFromServerLabel.Location = new System.Drawing.Point(3, 27);
            this.getItemsFromServerLabel.Name = "getItemsFromServerLabel";
            this.getItemsFromServerLabel.Size = new System.Drawing.Size(138, 13);
            this.getItemsFromServerLabel.TabIndex = 1;
            this.getItemsFromServerLabel.Text = "Get items from server every ";
            // 
            // minutesLabel
            // 
            this.minutesLabel.AutoSize = true;
            this.minutesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minutesLabel.Location = new System.Drawing.Point(54, 0);
            this.minutesLabel.Name = "minutesLabel";
            this.minutesLabel.Size = new System.Drawing.Size(45, 26);
            this.minutesLabel.TabIndex = 1;
            this.minutesLabel.Text = "minutes";
            this.minutesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkboxOnlyMyTasks
            // 
            this.checkboxOnlyMyTasks.AutoSize = true;
            this.checkboxOnlyMyTasks.Location = new System.Drawing.Point(20, 60);
            this.checkboxOnlyMyTasks.Margin = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.checkboxOnlyMyTasks.Name = "checkboxOnlyMyTasks";
            this.checkboxOnlyMyTasks.Size = new System.Drawing.Size(91, 17);
            this.checkboxOnlyMyTasks.TabIndex = 2;
            this.checkboxOnlyMyTasks.Text = "Only my tasks";
            this.checkboxOnlyMyTasks.UseVisualStyleBackColor = true;
            this.checkboxOnlyMyTasks.CheckedChanged += new System.EventHandler(this.checkboxOnlyMyTasks_CheckedChanged);
            // 
            // checkboxGetTasks
            // 
            this.checkboxGetTasks.AutoSize = true;
            this.checkboxGetTasks.Location = new System.Drawing.Point(3, 30);
            this.checkboxGetTasks.Name = "checkboxGetTasks";
            this.checkboxGetTasks.Size = new System.Drawing.Size(71, 17);
            this.checkboxGetTasks.TabIndex = 1;
            this.checkboxGetTasks.Text = "Get tasks";
            this.checkboxGetTasks.UseVisualStyleBackColor = true;
            this.checkboxGetTasks.CheckedChanged += new System.EventHandler(this.checkboxGetTasks_CheckedChanged);
            // 
            // dateRangeLabel
            // 
            this.dateRangeLabel.AutoSize = true;
            this.dateRangeLabel.Location = new System.Drawing.Point(3, 86);
            this.dateRangeLabel.Name = "dateRangeLabel";
            this.dateRangeLabel.Size = new System.Drawing.Size(200, 13);
            this.dateRangeLabel.TabIndex = 3;
            this.dateRangeLabel.Text = "Date range for getting collaboration items";
            // 
            // daysLabel
            // 
            this.daysLabel.AutoSize = true;
            this.daysLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.daysLabel.Location = new System.Drawing.Point(57, 0);
            this.daysLabel.Name = "daysLabel";
            this.daysLabel.Size = new System.Drawing.Size(48, 26);
            this.daysLabel.TabIndex = 1;
            this.daysLabel.Text = "days";
            this.daysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkboxSyncOnlyVisitedDatarooms
            // 
            this.checkboxSyncOnlyVisitedDatarooms.AutoSize = true;
            this.checkboxSyncOnlyVisitedDatarooms.Location = new System.Drawing.Point(10, 155);
            this.checkboxSyncOnlyVisitedDatarooms.Margin = new System.Windows.Forms.Padding(10);
            this.checkboxSyncOnlyVisitedDatarooms.Name = "checkboxSyncOnlyVisitedDatarooms";
            this.checkboxSyncOnlyVisitedDatarooms.Size = new System.Drawing.Size(296, 17);
            this.checkboxSyncOnlyVisitedDatarooms.TabIndex = 5;
            this.checkboxSyncOnlyVisitedDatarooms.Text = "Get collaboration items only from datarooms I have visited";
            this.checkboxSyncOnlyVisitedDatarooms.UseVisualStyleBackColor = true;
            this.checkboxSyncOnlyVisitedDatarooms.CheckedChanged += new System.EventHandler(this.checkboxSyncOnlyVisitedDatarooms_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 10);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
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
            this.Title.Location = new System.Drawing.Point(20, 0);
            this.Title.Margin = new System.Windows.Forms.Padding(0);
            this.Title.Name = "Title";
            this.Title.RowCount = 1;
            this.Title.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Title.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.Title.Size = new System.Drawing.Size(983, 68);
            this.Title.TabIndex = 0;
            // 
            // Syncronizing
            // 
            this.Syncronizing.AutoSize = true;
            this.Syncronizing.ColumnCount = 1;
            this.Syncronizing.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Syncronizing.Controls.Add(this.lblCollabSyncRetrievalOptions, 0, 0);
            this.Syncronizing.Controls.Add(this.tableLayoutPanel3, 0, 3);
            this.Syncronizing.Controls.Add(this.checkboxSyncOnlyVisitedDatarooms, 0, 6);
            this.Syncronizing.Controls.Add(this.dateRangeLabel, 0, 4);
            this.Syncronizing.Controls.Add(this.getItemsFromServerLabel, 0, 2);
            this.Syncronizing.Controls.Add(this.tableLayoutPanel4, 0, 5);
            this.Syncronizing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Syncronizing.Location = new System.Drawing.Point(20, 68);
            this.Syncronizing.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.Syncronizing.Name = "Syncronizing";
            this.Syncronizing.RowCount = 7;
            this.Syncronizing.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Syncronizing.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.Syncronizing.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Syncronizing.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Syncronizing.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Syncronizing.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Syncronizing.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Syncronizing.Size = new System.Drawing.Size(983, 182);
            this.Syncronizing.TabIndex = 1;
            // 
            // lblCollabSyncRetrievalOptions
            // 
            this.lblCollabSyncRetrievalOptions.AccessibleDescription = "";
            this.lblCollabSyncRetrievalOptions.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblCollabSyncRetrievalOptions.BackColor = System.Drawing.SystemColors.Menu;
            this.lblCollabSyncRetrievalOptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCollabSyncRetrievalOptions.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblCollabSyncRetrievalOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCollabSyncRetrievalOptions.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCollabSyncRetrievalOptions.ForeColor = System.Drawing.SystemColors.MenuText;
            this.lblCollabSyncRetrievalOptions.Location = new System.Drawing.Point(3, 3);
            this.lblCollabSyncRetrievalOptions.Name = "itemOptionsLabel";
            this.lblCollabSyncRetrievalOptions.ReadOnly = true;
            this.lblCollabSyncRetrievalOptions.Size = new System.Drawing.Size(977, 16);
            this.lblCollabSyncRetrievalOptions.TabIndex = 0;
            this.lblCollabSyncRetrievalOptions.Text = "Collaboration item retrieval options";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.minutesLabel, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.collaborationSyncPeriod, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(20, 50);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(20, 10, 10, 10);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(102, 26);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // collaborationSyncPeriod
            // 
            this.collaborationSyncPeriod.AccessibleRole = System.Windows.Forms.AccessibleRole.SpinButton;
            this.collaborationSyncPeriod.Location = new System.Drawing.Point(3, 3);
            this.collaborationSyncPeriod.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.collaborationSyncPeriod.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.collaborationSyncPeriod.Name = "collaborationSyncPeriod";
            this.collaborationSyncPeriod.Size = new System.Drawing.Size(45, 20);
            this.collaborationSyncPeriod.TabIndex = 0;
            this.collaborationSyncPeriod.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.collaborationSyncPeriod.ValueChanged += new System.EventHandler(this.collabSyncPeriod_ValueChanged);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.daysLabel, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.dateRangeForCollaborationItems, 0, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(20, 109);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(20, 10, 10, 10);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(108, 26);
            this.tableLayoutPanel4.TabIndex = 4;
            // 
            // dateRangeForCollaborationItems
            // 
            this.dateRangeForCollaborationItems.AccessibleRole = System.Windows.Forms.AccessibleRole.SpinButton;
            this.dateRangeForCollaborationItems.Location = new System.Drawing.Point(3, 3);
            this.dateRangeForCollaborationItems.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.dateRangeForCollaborationItems.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dateRangeForCollaborationItems.Name = "dateRangeForCollaborationItems";
            this.dateRangeForCollaborationItems.Size = new System.Drawing.Size(48, 20);
            this.dateRangeForCollaborationItems.TabIndex = 0;
            this.dateRangeForCollaborationItems.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.dateRangeForCollaborationItems.ValueChanged += new System.EventHandler(this.dateRangeForCollaborationItems_ValueChanged);
            // 
            // Display
            // 
            this.Display.AutoSize = true;
            this.Display.ColumnCount = 1;
            this.Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Display.Controls.Add(this.lblCalendarEvents, 0, 0);
            this.Display.Controls.Add(this.checkboxGetEvents, 0, 2);
            this.Display.Controls.Add(this.checkboxOnlyMyEvents, 0, 3);
            this.Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Display.Location = new System.Drawing.Point(20, 270);
            this.Display.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.Display.Name = "Display";
            this.Display.RowCount = 4;
            this.Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Display.Size = new System.Drawing.Size(983, 87);
            this.Display.TabIndex = 2;
            // 
            // lblCalendarEvents
            // 
            this.lblCalendarEvents.AccessibleDescription = "";
            this.lblCalendarEvents.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblCalendarEvents.BackColor = System.Drawing.SystemColors.Menu;
            this.lblCalendarEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCalendarEvents.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblCalendarEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalendarEvents.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalendarEvents.ForeColor = System.Drawing.SystemColors.MenuText;
            this.lblCalendarEvents.Location = new System.Drawing.Point(3, 3);
            this.lblCalendarEvents.Name = "lblUserInterfaceSettings";
            this.lblCalendarEvents.ReadOnly = true;
            this.lblCalendarEvents.Size = new System.Drawing.Size(977, 16);
            this.lblCalendarEvents.TabIndex = 0;
            this.lblCalendarEvents.Text = "Calendar Events";
            // 
            // Tasks
            // 
            this.Tasks.AutoSize = true;
            this.Tasks.ColumnCount = 1;
            this.Tasks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Tasks.Controls.Add(this.tasksLabel, 0, 0);
            this.Tasks.Controls.Add(this.checkboxGetTasks, 0, 2);
            this.Tasks.Controls.Add(this.checkboxOnlyMyTasks, 0, 3);
            this.Tasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tasks.Location = new System.Drawing.Point(20, 377);
            this.Tasks.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.Tasks.Name = "Tasks";
            this.Tasks.RowCount = 4;
            this.Tasks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Tasks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.Tasks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Tasks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Tasks.Size = new System.Drawing.Size(983, 120);
            this.Tasks.TabIndex = 3;
            // 
            // tasksLabel
            // 
            this.tasksLabel.AccessibleDescription = "";
            this.tasksLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tasksLabel.BackColor = System.Drawing.SystemColors.Menu;
            this.tasksLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tasksLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tasksLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tasksLabel.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tasksLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            this.tasksLabel.Location = new System.Drawing.Point(3, 3);
            this.tasksLabel.Name = "tasksLabel";
            this.tasksLabel.ReadOnly = true;
            this.tasksLabel.Size = new System.Drawing.Size(977, 16);
            this.tasksLabel.TabIndex = 0;
            this.tasksLabel.Text = "Tasks";
            // 
            // Main
            // 
            this.Main.AutoScroll = true;
            this.Main.AutoSize = true;
            this.Main.ColumnCount = 1;
            this.Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Main.Controls.Add(this.Title, 0, 0);
            this.Main.Controls.Add(this.Syncronizing, 0, 1);
            this.Main.Controls.Add(this.Display, 0, 2);
            this.Main.Controls.Add(this.Tasks, 0, 3);
            this.Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Main.Location = new System.Drawing.Point(0, 0);
            this.Main.Margin = new System.Windows.Forms.Padding(0);
            this.Main.Name = "Main";
            this.Main.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.Main.RowCount = 4;
            this.Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Main.Size = new System.Drawing.Size(1023, 517);
            this.Main.TabIndex = 0;
            // 
            // CollabOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Main);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CollabOptionsControl";
            this.Size = new System.Drawing.Size(1023, 517);
            this.Load += new System.EventHandler(this.CollabOptionsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.Title.ResumeLayout(false);
            this.Title.PerformLayout();
            this.Syncronizing.ResumeLayout(false);
            this.Syncronizing.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collaborationSyncPeriod)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateRangeForCollaborationItems)).EndInit();
            this.Display.ResumeLayout(false);
            this.Display.PerformLayout();
            this.Tasks.ResumeLayout(false);
            this.Tasks.PerformLayout();
            this.Main.ResumeLayout(false);
            this.Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The section headings are read-only, borderless TextBoxes rather than Labels.
        /// </summary>
        private TextBox lblCalendarEvents;
        private IContainer components;
        private TextBox lblAbout;
        private CheckBox checkboxGetEvents;
        private CheckBox checkboxOnlyMyEvents;
        private TextBox lblCollabSyncRetrievalOptions;
        private Label getItemsFromServerLabel;
        private Label minutesLabel;
        private CheckBox checkboxOnlyMyTasks;
        private CheckBox checkboxGetTasks;
        private TextBox tasksLabel;
        private Label dateRangeLabel;
        private Label daysLabel;
        private CheckBox checkboxSyncOnlyVisitedDatarooms;
        /// <summary>
        /// Bounded to 20–1440 minutes by the designer. The Load handler raises smaller stored
        /// values to 20.
        /// </summary>
        private NumericUpDown collaborationSyncPeriod;
        private NumericUpDown dateRangeForCollaborationItems;
        private PictureBox pictureBox1;
        /// <summary>
        /// Two-column row holding the 48×48 icon and the title text.
        /// </summary>
        private TableLayoutPanel Title;
        /// <summary>
        /// Seven rows: heading, spacer, period label, period spinner, range label, range spinner,
        /// and the visited-datarooms checkbox.
        /// </summary>
        private TableLayoutPanel Syncronizing;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel Display;
        private TableLayoutPanel Tasks;
        /// <summary>
        /// Outermost scrolling panel that stacks the title, sync, events and tasks sections in four
        /// rows.
        /// </summary>
        private TableLayoutPanel Main;
    }
}
