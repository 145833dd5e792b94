/*
 * Shows the add-in's options page and writes each change straight to the shared settings service
 * as soon as the user makes it. The constructor builds the controls, applies translated texts and
 * accessible names, and fills the language list. Selecting a language at that point runs the
 * language handler, so the chosen language is written back at once. The Load handler later copies
 * the stored settings into the controls. Setting a control's Checked state there can raise its
 * CheckedChanged handler, which writes that value back to the settings. Sending the log file is
 * only announced through the SendDebugEmail event.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Evdavex.Client.Common.Controls;
using Evdavex.Client.Office.Core.Accessibility;
using Evdavex.Client.Office.Core.BL;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Forms;
using Evdavex.Client.Office.Core.Translations;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Common;
using Evdavex.Common;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Setting;
using Evdavex.Globalization;


namespace Evdavex.Client.Office.Core.Controls.Options
{
    public class OfficeAddInOptionsControl : UserControl, ISupportLocalization
    {
        /// <summary>
        /// Used only to open the dataroom selector dialog.
        /// </summary>
        private readonly IApplicationInfo _applicationInfo;

        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent never assigns it, so it stays
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox labGeneralSettings;
        private System.Windows.Forms.Label lblEnhancedSimpleMapiDesc;
        private System.Windows.Forms.CheckBox protectEmailsCheckbox;
        private System.Windows.Forms.Button btnSendLogfile;
        private System.Windows.Forms.TextBox debugLabel;
        private System.Windows.Forms.Label sendDebugMailDescription;
        private System.Windows.Forms.TextBox downloadsLabel;
        /// <summary>
        /// One dialog instance serves every Browse click, so it keeps the last chosen path between
        /// openings.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.CheckBox checkCRCCheckBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton radioSaveToLocation;
        private System.Windows.Forms.RadioButton radioSaveToTemp;
        private System.Windows.Forms.RadioButton radioAskForSaveLocation;
        private System.Windows.Forms.CheckBox automaticLinkType;
        private System.Windows.Forms.Label protectMessageDefaultDataroom;
        private System.Windows.Forms.Button selectDefaultProtectDataroomButton;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TextBox protectedDataroom;
        private System.Windows.Forms.CheckBox alwaysShowInsertLinkPaneCheckbox;
        private EvdavexComboBox cmbLanguage;
        private System.Windows.Forms.Label labLanguage;
        private System.Windows.Forms.TextBox labGeneralSettingLanguage;
        private EvdavexCheckBox checkboxEnhancedSimpleMapiHandling;
        private System.Windows.Forms.TableLayoutPanel tableAttachmentStripOptions;
        private System.Windows.Forms.TableLayoutPanel protectMessageOptionsTable;
        private System.Windows.Forms.TableLayoutPanel generalSettingsLanguageSetting;
        private System.Windows.Forms.TableLayoutPanel tableTitle;
        private System.Windows.Forms.TableLayoutPanel tableUploadsOptions;
        private System.Windows.Forms.TableLayoutPanel tableDownloadOptions;
        private System.Windows.Forms.TableLayoutPanel debugPanel;
        private System.Windows.Forms.TableLayoutPanel tableMainFormularFiles;
        private EvdavexCheckBox cbEnableVerboseLogging;
        private System.Windows.Forms.TableLayoutPanel optionsPanel;
        private System.Windows.Forms.TextBox optionsLabel;
        private EvdavexCheckBox cbEnableFileSendAsAttachment;
        private System.Windows.Forms.Panel groupDownloadOptions;
        private System.Windows.Forms.CheckBox chkEmbedEvdavexInfo;
        private System.Windows.Forms.Button btnBrowse;
        /// <summary>
        /// Read-only; its text is set only by Load and by a confirmed Browse dialog.
        /// </summary>
        private System.Windows.Forms.TextBox saveTextBox;
        private System.Windows.Forms.TextBox lblAttachmentStripOptions;
        private System.Windows.Forms.TextBox protectMessageOptionsTitle;
        private System.Windows.Forms.TextBox uploadTitleLabel;
        private System.Windows.Forms.Label emptyLabelBarrierFree;

        /// <summary>
        /// Raised by the Send Log File button; this control does not send anything itself.
        /// </summary>
        public event Action SendDebugEmail;

        public OfficeAddInOptionsControl(IApplicationInfo applicationInfo)
        {
            _applicationInfo = applicationInfo;
            // Must run before anything else, because it creates every control field and wires the
            // event handlers that the next steps rely on.
            InitializeComponent();
            LocalizeAndSetAccessible();
            // No radio button is checked at this point, so the path box starts disabled; Load then
            // checks one of the radio buttons.
            saveTextBox.Enabled = radioSaveToLocation.Checked;
            // Setting the selected index in SetList raises the language handler, so the
            // constructor may store a fallback language as the current one.
            SetList(DesignTime.SettingsService.CurrentLanguage);
        }

        private void SetList(TranslationLanguage currentLanguage)
        {
            // The Unknown entry is filtered out, and the deferred query runs again for Contains,
            // First and Select.
            var supportedCultures = DesignTime.ServiceLocator.GetInstance<ITranslationSettingsService>().SupportedCultures
                .Where(_ => _ != TranslationLanguage.Unknown);

            // Check current language
            if (!supportedCultures.Contains(currentLanguage))
            {
                // Example: the stored language is not supported, so the first supported one is
                // selected and then saved by the selection handler. With no supported languages at
                // all, First throws InvalidOperationException.
                currentLanguage = supportedCultures.First();
            }

            // AddRange takes an object array, hence the Cast, and each item wraps one language.
            cmbLanguage.Items.AddRange(supportedCultures.Select(_ => new TranslationLanguageItem(_)).Cast<object>().ToArray());

            for (var i = 0; i < cmbLanguage.Items.Count; i++)
            {
                // Items that are not language items are skipped by the as-cast rather than
                // throwing.
                var item = cmbLanguage.Items[i] as ITranslationLanguageItem;
                if ((item != null) && (item.TranslationLanguage == currentLanguage))
                {
                    // This assignment raises cmbLanguage_SelectedIndexChanged, and the loop stops
                    // at the first match.
                    cmbLanguage.SelectedIndex = i;
                    break;
                }
            }
        }

        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so nothing is stored.
            if (cmbLanguage.SelectedIndex > -1)
            {
                var selectedLanguage = ((ITranslationLanguageItem)cmbLanguage.SelectedItem).TranslationLanguage;
                DesignTime.SettingsService.CurrentLanguage = selectedLanguage;

                // Only the concrete TranslationService is switched at once. With any other
                // registered implementation, only the setting is changed.
                var translationservice = DesignTime.ServiceLocator.GetInstance<ITranslationService>() as Translations.TranslationService;
                if (translationservice != null)
                {
                    translationservice.SetCurrentTranslationLanguage(selectedLanguage);
                }
            }
        }

        private void OfficeAddInOptionsControl_Load(object sender, EventArgs e)
        {
            // Each assignment that changes a checkbox's current state raises its handler, which
            // writes the same value back.
            automaticLinkType.Checked = DesignTime.SettingsService.AutomaticLinkType;
            checkboxEnhancedSimpleMapiHandling.Checked = DesignTime.SettingsService.ImproveSimpleMAPI;
            protectEmailsCheckbox.Checked = DesignTime.SettingsService.CheckDataroomMailEncryptionSetting;
            alwaysShowInsertLinkPaneCheckbox.Checked = DesignTime.SettingsService.AlwaysShowInsertLinkPane;
            saveTextBox.Text = DesignTime.SettingsService.DownloadSaveToLocationCustomValue;

            // A value outside the three handled cases leaves every radio button unchecked, and the
            // path box stays disabled.
            var value = DesignTime.SettingsService.DownloadSaveToLocationType;
            switch (value)
            {
                case DownloadSaveToLocation.AskForLocation:
                    {
                        radioAskForSaveLocation.Checked = true;
                        break;
                    }

                case DownloadSaveToLocation.Temp:
                    {
                        radioSaveToTemp.Checked = true;
                        break;
                    }

                case DownloadSaveToLocation.Setting:
                    {
                        radioSaveToLocation.Checked = true;
                        break;
                    }
            }

            chkEmbedEvdavexInfo.Checked = DesignTime.SettingsService.EmbeddedPropertiesEnabled;

            // The debug section, including the verbose-logging box, is shown only when sending log
            // files is allowed.
            debugPanel.Visible = DesignTime.SettingsService.AllowSendingLogFiles;
            // Any level other than Verbose shows as unchecked. When the box does change, its
            // handler finds the level already equal and writes nothing.
            cbEnableVerboseLogging.Checked = DesignTime.SettingsService.LoggingLevel == LoggingLevel.Verbose;

            cbEnableFileSendAsAttachment.Checked = DesignTime.SettingsService.MsoCommandFileSendAsAttachment;

            checkCRCCheckBox.Checked = DesignTime.SettingsService.CheckCRC;

            var protectMessageDatroom = DesignTime.SettingsService.ProtectMessageDataroom;
            // No stored dataroom shows as an empty box.
            protectedDataroom.Text = protectMessageDatroom != null ? protectMessageDatroom.DataroomName : string.Empty;
        }

        private void checkCRCCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The key string mirrors the CheckCRC property that Load reads.
            DesignTime.SettingsService.SetSetting("CheckCRC", checkCRCCheckBox.Checked);
        }

        private void cbEnableFileSendAsAttachment_CheckedChanged(object sender, EventArgs e)
        {
            DesignTime.SettingsService.MsoCommandFileSendAsAttachment = cbEnableFileSendAsAttachment.Checked;
        }

        private void checkboxEnhancedSimpleMapiHandling_CheckedChanged(object sender, EventArgs e)
        {
            DesignTime.SettingsService.ImproveSimpleMAPI = checkboxEnhancedSimpleMapiHandling.Checked;
        }

        private void protectEmailsCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            DesignTime.SettingsService.CheckDataroomMailEncryptionSetting = protectEmailsCheckbox.Checked;
        }

        private void radioSaveToTemp_CheckedChanged(object sender, EventArgs e)
        {
            // Only the Browse button is disabled here; the path box follows radioSaveToLocation's
            // own handler.
            btnBrowse.Enabled = false;
            DesignTime.SettingsService.DownloadSaveToLocationType = DownloadSaveToLocation.Temp;
        }

        private void radioAskForSaveLocation_CheckedChanged(object sender, EventArgs e)
        {
            btnBrowse.Enabled = false;
            DesignTime.SettingsService.DownloadSaveToLocationType = DownloadSaveToLocation.AskForLocation;
        }

        private void btnSendLogfile_Click(object sender, EventArgs e)
        {
            // Without subscribers the click does nothing.
            if (SendDebugEmail != null)
            {
                SendDebugEmail();
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // A missing or empty path leaves the dialog at its previous or default folder.
            if (Directory.Exists(saveTextBox.Text))
            {
                folderBrowserDialog.SelectedPath = saveTextBox.Text;
            }

            // The setting is written only on OK, and cancelling keeps the old path.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                saveTextBox.Text = folderBrowserDialog.SelectedPath;
                DesignTime.SettingsService.DownloadSaveToLocationCustomValue = saveTextBox.Text;
            }
        }

        /// <summary>
        /// Runs both when this option becomes checked and when it is cleared, so the text box and
        /// Browse button follow its Checked state either way.
        /// </summary>
        private void radioSaveToLocation_CheckedChanged(object sender, EventArgs e)
        {
            saveTextBox.Enabled = radioSaveToLocation.Checked;
            btnBrowse.Enabled = radioSaveToLocation.Checked;
            DesignTime.SettingsService.DownloadSaveToLocationType = DownloadSaveToLocation.Setting;
        }

        private void automaticLinkType_CheckedChanged(object sender, EventArgs e)
        {
            // The key string mirrors the AutomaticLinkType property that Load reads.
            DesignTime.SettingsService.SetSetting(
                "AutomaticLinkType",
                automaticLinkType.Checked);
        }

        private void selectDefaultProtectDataroomButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the selector form after the modal dialog closes.
            using (var dataroomSelectorForm = new DataroomSelectorForm(_applicationInfo))
            {
                if (dataroomSelectorForm.ShowDialog(this) == DialogResult.OK)
                {
                    var itemTag = dataroomSelectorForm.SelectedItem.GetTag();
                    // The server and dataroom must both be present before anything is stored.
                    if ((itemTag != null) && (itemTag.Server != null) && (itemTag.Dataroom != null))
                    {
                        protectedDataroom.Text = itemTag.Dataroom.Name;
                        // Stores the server address without protocol plus the dataroom ID and
                        // name; only the name is shown.
                        DesignTime.SettingsService.ProtectMessageDataroom = new ProtectMessageDataroom(
                            itemTag.Server.URLWithoutProtocol,
                            itemTag.Dataroom.ID,
                            itemTag.Dataroom.Name);
                        // Returning here keeps the name just shown from being cleared below.
                        return;
                    }

                    // On OK with an incomplete selection, only the shown name is cleared; the
                    // stored dataroom stays unchanged.
                    protectedDataroom.Text = string.Empty;
                }
            }
        }

        private void alwaysShowInsertLinkPaneCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // The key string mirrors the AlwaysShowInsertLinkPane property that Load reads.
            DesignTime.SettingsService.SetSetting(
                "AlwaysShowInsertLinkPane",
                alwaysShowInsertLinkPaneCheckbox.Checked);
        }

        private void chkEmbedEvdavexInfo_CheckedChanged(object sender, EventArgs e)
        {
            DesignTime.SettingsService.EmbeddedPropertiesEnabled = chkEmbedEvdavexInfo.Checked;
        }

        private void cbEnableVerboseLogging_CheckedChanged(object sender, EventArgs e)
        {
            // The box maps to only two levels. Example: with Warning stored, checking sets Verbose
            // and clearing then sets Info, not Warning.
            var level = DesignTime.SettingsService.LoggingLevel;
            var newLevel = cbEnableVerboseLogging.Checked ? LoggingLevel.Verbose : LoggingLevel.Info;

            // An unchanged level writes nothing, which includes the write-back raised by Load.
            if (level != newLevel)
            {
                DesignTime.SettingsService.LoggingLevel = newLevel;
                // The level is written both to the stored settings and to the logging settings
                // service, so both hold the same value.
                DesignTime.ServiceLocator.GetInstance<ILoggingSettingsService>().LoggingLevel = newLevel;
                // The change itself is logged, naming the old and new levels.
                DesignTime.LoggingService.LogEssential(LoggingLevel.Verbose, "The logging level was changed from [ " + level + " ] to [ " + newLevel + " ]");
            }
        }

        /// <summary>
        /// Each section panel gets its heading's key as its accessible name, so the group is
        /// announced with its title. The method is public and can be called again to reapply all
        /// texts.
        /// </summary>
        public void LocalizeAndSetAccessible()
        {
            this.tableMainFormularFiles.SetTranslatedAccessibleName("Lbl_BoaGeneralSettingHeader");
            this.labGeneralSettings.SetTranslatedText("Lbl_BoaGeneralSettingHeader");

            this.generalSettingsLanguageSetting.SetTranslatedAccessibleName("LanguageSettings");
            this.labGeneralSettingLanguage.SetTranslatedText("LanguageSettings");
            this.labLanguage.SetTranslatedText("Lbl_Language");
            this.cmbLanguage.SetTranslatedAccessibleName("Lbl_OfficeAddInOptions_Language_AccessibleName");

            this.tableAttachmentStripOptions.SetTranslatedAccessibleName("Lbl_EmailHandlingOptions");
            this.lblAttachmentStripOptions.SetTranslatedText("Lbl_EmailHandlingOptions");
            this.protectEmailsCheckbox.SetTranslatedText("Lbl_ProtectEmailCheckbox");
            this.automaticLinkType.SetTranslatedText("Lbl_AutomaticLinkType");
            this.alwaysShowInsertLinkPaneCheckbox.SetTranslatedText("Lbl_AlwaysShowInsertLinkPane");

            this.checkboxEnhancedSimpleMapiHandling.SetTranslatedText("Lbl_EnableSimpleMapi");
            // The accessible name is built from a format key filled with the translated checkbox
            // text and its description.
            this.checkboxEnhancedSimpleMapiHandling.SetTranslatedAccessibleName(
                "TextWithAdditionalInfo_AccessibleName",
                "Lbl_EnableSimpleMapi".TranslateKey(), "Lbl_EnhancedSimpleMapiDescription".TranslateKey());

            this.lblEnhancedSimpleMapiDesc.SetTranslatedText("Lbl_EnhancedSimpleMapiDescription");

            this.protectMessageOptionsTable.SetTranslatedAccessibleName("Lbl_ProtectEmailOptionsTitle");
            this.protectMessageOptionsTitle.SetTranslatedText("Lbl_ProtectEmailOptionsTitle");
            this.protectMessageDefaultDataroom.SetTranslatedText("Lbl_ProtectEmailDefaultDataroom");
            this.protectedDataroom.SetTranslatedAccessibleName("txtProtectedDataroom_AccessibleName");
            this.selectDefaultProtectDataroomButton.SetTranslatedText("Lbl_SelectDefaultProtectDataroom");
            this.selectDefaultProtectDataroomButton.SetTranslatedAccessibleName("BtnSelectDefaultProtectDataroom_AccessibleName");

            this.tableUploadsOptions.SetTranslatedAccessibleName("Lbl_UploadHeader");
            this.uploadTitleLabel.SetTranslatedText("Lbl_UploadHeader");
            this.checkCRCCheckBox.SetTranslatedText("Lbl_CRCCheck");

            this.tableDownloadOptions.SetTranslatedAccessibleName("Lbl_DownloadsHeader");
            this.downloadsLabel.SetTranslatedText("Lbl_DownloadsHeader");
            this.radioSaveToTemp.SetTranslatedText("Lbl_BoaTempStoreLocation");
            this.radioAskForSaveLocation.SetTranslatedText("Lbl_AskStoreLocation");
            this.radioSaveToLocation.SetTranslatedText("Lbl_SaveLocationToSelectedDownloadPath");
            this.radioSaveToLocation.SetTranslatedAccessibleName("Lbl_SaveLocationToSelectedDownloadPath_AccessibleName");
            this.saveTextBox.SetTranslatedAccessibleName("Lbl_OfficeAddInOptions_SaveLocationToSelectedDownloadPath_AccessibleName");
            this.btnBrowse.SetTranslatedText("Btn_Browse");
            this.btnBrowse.SetTranslatedAccessibleName("BtnBrowseDownloadFile_AccessibleName");

            this.chkEmbedEvdavexInfo.SetTranslatedText("Lbl_EmbedEvdavexData");

            this.debugPanel.SetTranslatedAccessibleName("Lbl_Debug");
            this.debugLabel.SetTranslatedText("Lbl_Debug");
            this.sendDebugMailDescription.SetTranslatedText("Lbl_SendDebugMailDescription");
            this.btnSendLogfile.SetTranslatedText("Btn_SendLogFile");
            // The button's accessible name reuses the description key, so it is announced with
            // what it does.
            this.btnSendLogfile.SetTranslatedAccessibleName("Lbl_SendDebugMailDescription");

            this.cbEnableVerboseLogging.SetTranslatedText("Lbl_EnableVerboseLoggingCheckbox");

            this.optionsPanel.SetTranslatedAccessibleName("Lbl_Options");
            this.optionsLabel.SetTranslatedText("Lbl_Options");
            this.cbEnableFileSendAsAttachment.SetTranslatedText("Lbl_EnableMsoCommandFileSendAsAttachment");
        }

        /// <summary>
        /// Disposes the component container when disposing, then the base control and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the main table stacks the sections in rows 0 to 7. Each section table has a
        /// heading row, a thin spacer row of fixed height and then its options. Headings are
        /// read-only borderless text boxes with AccessibleRole None. Handlers are attached here, so
        /// later changes to Checked or SelectedIndex in the constructor and in Load raise them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfficeAddInOptionsControl));
            this.labGeneralSettings = new System.Windows.Forms.TextBox();
            this.lblEnhancedSimpleMapiDesc = new System.Windows.Forms.Label();
            this.protectEmailsCheckbox = new System.Windows.Forms.CheckBox();
            this.sendDebugMailDescription = new System.Windows.Forms.Label();
            this.btnSendLogfile = new System.Windows.Forms.Button();
            this.radioSaveToLocation = new System.Windows.Forms.RadioButton();
            this.radioSaveToTemp = new System.Windows.Forms.RadioButton();
            this.radioAskForSaveLocation = new System.Windows.Forms.RadioButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.checkCRCCheckBox = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.automaticLinkType = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.selectDefaultProtectDataroomButton = new System.Windows.Forms.Button();
            this.protectedDataroom = new System.Windows.Forms.TextBox();
            this.protectMessageDefaultDataroom = new System.Windows.Forms.Label();
            this.alwaysShowInsertLinkPaneCheckbox = new System.Windows.Forms.CheckBox();
            this.labLanguage = new System.Windows.Forms.Label();
            this.tableAttachmentStripOptions = new System.Windows.Forms.TableLayoutPanel();
            this.emptyLabelBarrierFree = new System.Windows.Forms.Label();
            this.lblAttachmentStripOptions = new System.Windows.Forms.TextBox();
            this.checkboxEnhancedSimpleMapiHandling = new EvdavexCheckBox();
            this.generalSettingsLanguageSetting = new System.Windows.Forms.TableLayoutPanel();
            this.cmbLanguage = new EvdavexComboBox();
            this.labGeneralSettingLanguage = new System.Windows.Forms.TextBox();
            this.tableTitle = new System.Windows.Forms.TableLayoutPanel();
            this.protectMessageOptionsTable = new System.Windows.Forms.TableLayoutPanel();
            this.protectMessageOptionsTitle = new System.Windows.Forms.TextBox();
            this.tableUploadsOptions = new System.Windows.Forms.TableLayoutPanel();
            this.uploadTitleLabel = new System.Windows.Forms.TextBox();
            this.tableDownloadOptions = new System.Windows.Forms.TableLayoutPanel();
            this.downloadsLabel = new System.Windows.Forms.TextBox();
            this.chkEmbedEvdavexInfo = new System.Windows.Forms.CheckBox();
            this.groupDownloadOptions = new System.Windows.Forms.Panel();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.saveTextBox = new System.Windows.Forms.TextBox();
            this.debugPanel = new System.Windows.Forms.TableLayoutPanel();
            this.debugLabel = new System.Windows.Forms.TextBox();
            this.cbEnableVerboseLogging = new EvdavexCheckBox();
            this.tableMainFormularFiles = new System.Windows.Forms.TableLayoutPanel();
            this.optionsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.optionsLabel = new System.Windows.Forms.TextBox();
            this.cbEnableFileSendAsAttachment = new EvdavexCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tableAttachmentStripOptions.SuspendLayout();
            this.generalSettingsLanguageSetting.SuspendLayout();
            this.tableTitle.SuspendLayout();
            this.protectMessageOptionsTable.SuspendLayout();
            this.tableUploadsOptions.SuspendLayout();
            this.tableDownloadOptions.SuspendLayout();
            this.groupDownloadOptions.SuspendLayout();
            this.debugPanel.SuspendLayout();
            this.tableMainFormularFiles.SuspendLayout();
            this.optionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labGeneralSettings
            // 
            this.labGeneralSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.labGeneralSettings.BackColor = System.Drawing.SystemColors.Window;
            this.labGeneralSettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labGeneralSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labGeneralSettings.Font = new System.Drawing.Font("Calibri", 14F);
            this.labGeneralSettings.Location = new System.Drawing.Point(48, 12);
            this.labGeneralSettings.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.labGeneralSettings.Name = "lblGeneralSettings";
            this.labGeneralSettings.ReadOnly = true;
            this.labGeneralSettings.Size = new System.Drawing.Size(490, 23);
            this.labGeneralSettings.TabIndex = 0;
            this.labGeneralSettings.Text = "General options for the Evdavex Outlook Add-in";
            // 
            // lblEnhancedSimpleMapiDesc
            // 
            this.lblEnhancedSimpleMapiDesc.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblEnhancedSimpleMapiDesc.AutoSize = true;
            this.lblEnhancedSimpleMapiDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnhancedSimpleMapiDesc.Location = new System.Drawing.Point(25, 127);
            this.lblEnhancedSimpleMapiDesc.Margin = new System.Windows.Forms.Padding(25, 0, 3, 0);
            this.lblEnhancedSimpleMapiDesc.Name = "lblEnhancedSimpleMAPIDesc";
            this.lblEnhancedSimpleMapiDesc.Size = new System.Drawing.Size(471, 26);
            this.lblEnhancedSimpleMapiDesc.TabIndex = 5;
            this.lblEnhancedSimpleMapiDesc.Text = "Emails created using SimpleMAPI will be switch from text only to HTML and have the users default signature added.";
            // 
            // protectEmailsCheckbox
            // 
            this.protectEmailsCheckbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.protectEmailsCheckbox.Location = new System.Drawing.Point(3, 30);
            this.protectEmailsCheckbox.Name = "protectEmailsCheckbox";
            this.protectEmailsCheckbox.Size = new System.Drawing.Size(532, 25);
            this.protectEmailsCheckbox.TabIndex = 1;
            this.protectEmailsCheckbox.Text = "Use the Datarooms mail encryption policy as default for protect mail message option";
            this.protectEmailsCheckbox.UseVisualStyleBackColor = true;
            this.protectEmailsCheckbox.CheckedChanged += new System.EventHandler(this.protectEmailsCheckbox_CheckedChanged);
            // 
            // sendDebugMailDescription
            // 
            this.sendDebugMailDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.sendDebugMailDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sendDebugMailDescription.Location = new System.Drawing.Point(3, 27);
            this.sendDebugMailDescription.Name = "sendDeubgMailDescriptionLabel";
            this.sendDebugMailDescription.Size = new System.Drawing.Size(424, 27);
            this.sendDebugMailDescription.TabIndex = 1;
            this.sendDebugMailDescription.Text = "Send the evdavex outlook add-in log file to support.";
            // 
            // btnSendLogfile
            // 
            this.btnSendLogfile.AutoSize = true;
            this.btnSendLogfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSendLogfile.Location = new System.Drawing.Point(433, 30);
            this.btnSendLogfile.Name = "sendLogFile";
            this.btnSendLogfile.Size = new System.Drawing.Size(102, 23);
            this.btnSendLogfile.TabIndex = 2;
            this.btnSendLogfile.Text = "Send Log File";
            this.btnSendLogfile.UseVisualStyleBackColor = true;
            this.btnSendLogfile.Click += new System.EventHandler(this.btnSendLogfile_Click);
            // 
            // radioSaveToLocation
            // 
            this.radioSaveToLocation.AutoSize = true;
            this.radioSaveToLocation.Location = new System.Drawing.Point(3, 45);
            this.radioSaveToLocation.Name = "radioSaveToLocation";
            this.radioSaveToLocation.Size = new System.Drawing.Size(74, 17);
            this.radioSaveToLocation.TabIndex = 2;
            this.radioSaveToLocation.TabStop = true;
            this.radioSaveToLocation.Text = "Save to ...";
            this.radioSaveToLocation.UseVisualStyleBackColor = true;
            this.radioSaveToLocation.CheckedChanged += new System.EventHandler(this.radioSaveToLocation_CheckedChanged);
            // 
            // radioSaveToTemp
            // 
            this.radioSaveToTemp.AutoSize = true;
            this.radioSaveToTemp.Location = new System.Drawing.Point(3, 3);
            this.radioSaveToTemp.Name = "radioSaveToTemp";
            this.radioSaveToTemp.Size = new System.Drawing.Size(132, 17);
            this.radioSaveToTemp.TabIndex = 0;
            this.radioSaveToTemp.TabStop = true;
            this.radioSaveToTemp.Text = "Save file in temp folder";
            this.radioSaveToTemp.UseVisualStyleBackColor = true;
            this.radioSaveToTemp.CheckedChanged += new System.EventHandler(this.radioSaveToTemp_CheckedChanged);
            // 
            // radioAskForSaveLocation
            // 
            this.radioAskForSaveLocation.AutoSize = true;
            this.radioAskForSaveLocation.Location = new System.Drawing.Point(3, 24);
            this.radioAskForSaveLocation.Name = "radioAskForSaveLocation";
            this.radioAskForSaveLocation.Size = new System.Drawing.Size(124, 17);
            this.radioAskForSaveLocation.TabIndex = 1;
            this.radioAskForSaveLocation.TabStop = true;
            this.radioAskForSaveLocation.Text = "Ask for save location";
            this.radioAskForSaveLocation.UseVisualStyleBackColor = true;
            this.radioAskForSaveLocation.CheckedChanged += new System.EventHandler(this.radioAskForSaveLocation_CheckedChanged);
            // 
            // checkCRCCheckBox
            // 
            this.checkCRCCheckBox.AutoSize = true;
            this.checkCRCCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkCRCCheckBox.Location = new System.Drawing.Point(3, 30);
            this.checkCRCCheckBox.Name = "checkCRCCheckBox";
            this.checkCRCCheckBox.Size = new System.Drawing.Size(343, 17);
            this.checkCRCCheckBox.TabIndex = 1;
            this.checkCRCCheckBox.Text = "Check file has changed when uploading to a file that already exists.";
            this.checkCRCCheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkCRCCheckBox.UseVisualStyleBackColor = true;
            this.checkCRCCheckBox.CheckedChanged += new System.EventHandler(this.checkCRCCheckBox_CheckedChanged);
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
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // automaticLinkType
            // 
            this.automaticLinkType.AutoSize = true;
            this.automaticLinkType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.automaticLinkType.Location = new System.Drawing.Point(3, 61);
            this.automaticLinkType.Name = "automaticLinkType";
            this.automaticLinkType.Size = new System.Drawing.Size(532, 17);
            this.automaticLinkType.TabIndex = 2;
            this.automaticLinkType.Text = "Automatic link selection based on recipients";
            this.automaticLinkType.UseVisualStyleBackColor = true;
            this.automaticLinkType.CheckedChanged += new System.EventHandler(this.automaticLinkType_CheckedChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(3, 43);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 23);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 16;
            this.pictureBox2.TabStop = false;
            // 
            // selectDefaultProtectDataroomButton
            // 
            this.selectDefaultProtectDataroomButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectDefaultProtectDataroomButton.Location = new System.Drawing.Point(437, 43);
            this.selectDefaultProtectDataroomButton.Name = "selectDefaultProtectDataroomButton";
            this.selectDefaultProtectDataroomButton.Size = new System.Drawing.Size(98, 23);
            this.selectDefaultProtectDataroomButton.TabIndex = 3;
            this.selectDefaultProtectDataroomButton.Text = "Browse";
            this.selectDefaultProtectDataroomButton.UseVisualStyleBackColor = true;
            this.selectDefaultProtectDataroomButton.Click += new System.EventHandler(this.selectDefaultProtectDataroomButton_Click);
            // 
            // protectedDataroom
            // 
            this.protectedDataroom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.protectedDataroom.Location = new System.Drawing.Point(25, 43);
            this.protectedDataroom.Name = "protectedDataroom";
            this.protectedDataroom.ReadOnly = true;
            this.protectedDataroom.Size = new System.Drawing.Size(406, 20);
            this.protectedDataroom.TabIndex = 2;
            // 
            // protectMessageDefaultDataroom
            // 
            this.protectMessageDefaultDataroom.AutoSize = true;
            this.protectMessageOptionsTable.SetColumnSpan(this.protectMessageDefaultDataroom, 3);
            this.protectMessageDefaultDataroom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.protectMessageDefaultDataroom.Location = new System.Drawing.Point(3, 27);
            this.protectMessageDefaultDataroom.Name = "protectMessageDefaultDataroom";
            this.protectMessageDefaultDataroom.Size = new System.Drawing.Size(532, 13);
            this.protectMessageDefaultDataroom.TabIndex = 1;
            this.protectMessageDefaultDataroom.Text = "Default dataroom for protected messages";
            // 
            // alwaysShowInsertLinkPaneCheckbox
            // 
            this.alwaysShowInsertLinkPaneCheckbox.AutoSize = true;
            this.alwaysShowInsertLinkPaneCheckbox.Checked = true;
            this.alwaysShowInsertLinkPaneCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.alwaysShowInsertLinkPaneCheckbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alwaysShowInsertLinkPaneCheckbox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.alwaysShowInsertLinkPaneCheckbox.Location = new System.Drawing.Point(3, 84);
            this.alwaysShowInsertLinkPaneCheckbox.Name = "alwaysShowInsertLinkPaneCheckbox";
            this.alwaysShowInsertLinkPaneCheckbox.Size = new System.Drawing.Size(532, 17);
            this.alwaysShowInsertLinkPaneCheckbox.TabIndex = 3;
            this.alwaysShowInsertLinkPaneCheckbox.Text = "Always show insert link pane when creating a new mail.";
            this.alwaysShowInsertLinkPaneCheckbox.UseVisualStyleBackColor = true;
            this.alwaysShowInsertLinkPaneCheckbox.CheckedChanged += new System.EventHandler(this.alwaysShowInsertLinkPaneCheckbox_CheckedChanged);
            // 
            // labLanguage
            // 
            this.labLanguage.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.labLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labLanguage.Location = new System.Drawing.Point(3, 27);
            this.labLanguage.Name = "labLanguageDescription";
            this.labLanguage.Size = new System.Drawing.Size(424, 24);
            this.labLanguage.TabIndex = 1;
            this.labLanguage.Text = "Language (restart of the add-in neccessary):";
            this.labLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableAttachmentStripOptions
            // 
            this.tableAttachmentStripOptions.AutoSize = true;
            this.tableAttachmentStripOptions.ColumnCount = 1;
            this.tableAttachmentStripOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableAttachmentStripOptions.Controls.Add(this.emptyLabelBarrierFree, 0, 6);
            this.tableAttachmentStripOptions.Controls.Add(this.lblAttachmentStripOptions, 0, 0);
            this.tableAttachmentStripOptions.Controls.Add(this.protectEmailsCheckbox, 0, 2);
            this.tableAttachmentStripOptions.Controls.Add(this.automaticLinkType, 0, 3);
            this.tableAttachmentStripOptions.Controls.Add(this.alwaysShowInsertLinkPaneCheckbox, 0, 4);
            this.tableAttachmentStripOptions.Controls.Add(this.checkboxEnhancedSimpleMapiHandling, 0, 5);
            this.tableAttachmentStripOptions.Controls.Add(this.lblEnhancedSimpleMapiDesc, 0, 6);
            this.tableAttachmentStripOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableAttachmentStripOptions.Location = new System.Drawing.Point(20, 142);
            this.tableAttachmentStripOptions.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.tableAttachmentStripOptions.Name = "EmailOptionsPanel";
            this.tableAttachmentStripOptions.RowCount = 6;
            this.tableAttachmentStripOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAttachmentStripOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableAttachmentStripOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAttachmentStripOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAttachmentStripOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAttachmentStripOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAttachmentStripOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAttachmentStripOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableAttachmentStripOptions.Size = new System.Drawing.Size(538, 155);
            this.tableAttachmentStripOptions.TabIndex = 2;
            // 
            // emptyLabelBarrierFree
            // 
            this.emptyLabelBarrierFree.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.emptyLabelBarrierFree.AutoSize = true;
            this.emptyLabelBarrierFree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emptyLabelBarrierFree.Location = new System.Drawing.Point(25, 153);
            this.emptyLabelBarrierFree.Margin = new System.Windows.Forms.Padding(25, 0, 3, 0);
            this.emptyLabelBarrierFree.Name = "emptyLabelBarrierFree";
            this.emptyLabelBarrierFree.Size = new System.Drawing.Size(0, 2);
            this.emptyLabelBarrierFree.TabIndex = 6;
            // 
            // lblAttachmentStripOptions
            // 
            this.lblAttachmentStripOptions.AccessibleDescription = "";
            this.lblAttachmentStripOptions.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblAttachmentStripOptions.BackColor = System.Drawing.SystemColors.Control;
            this.lblAttachmentStripOptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAttachmentStripOptions.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblAttachmentStripOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAttachmentStripOptions.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAttachmentStripOptions.ForeColor = System.Drawing.SystemColors.MenuText;
            this.lblAttachmentStripOptions.Location = new System.Drawing.Point(3, 3);
            this.lblAttachmentStripOptions.Name = "lblAttachmentStripOptions";
            this.lblAttachmentStripOptions.ReadOnly = true;
            this.lblAttachmentStripOptions.Size = new System.Drawing.Size(532, 16);
            this.lblAttachmentStripOptions.TabIndex = 0;
            this.lblAttachmentStripOptions.Text = "E-Mail handling options";
            // 
            // checkboxEnhancedSimpleMapiHandling
            // 
            this.checkboxEnhancedSimpleMapiHandling.AutoSize = true;
            this.checkboxEnhancedSimpleMapiHandling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkboxEnhancedSimpleMapiHandling.Location = new System.Drawing.Point(3, 107);
            this.checkboxEnhancedSimpleMapiHandling.Name = "checkboxEnhancedSimpleMapiHandling";
            this.checkboxEnhancedSimpleMapiHandling.Size = new System.Drawing.Size(532, 17);
            this.checkboxEnhancedSimpleMapiHandling.TabIndex = 4;
            this.checkboxEnhancedSimpleMapiHandling.Text = "Enable enhanced SimpleMAPI handling";
            this.checkboxEnhancedSimpleMapiHandling.UseVisualStyleBackColor = true;
            this.checkboxEnhancedSimpleMapiHandling.CheckedChanged += new System.EventHandler(this.checkboxEnhancedSimpleMapiHandling_CheckedChanged);
            // 
            // generalSettingsLanguageSetting
            // 
            this.generalSettingsLanguageSetting.AutoSize = true;
            this.generalSettingsLanguageSetting.ColumnCount = 2;
            this.generalSettingsLanguageSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.generalSettingsLanguageSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.generalSettingsLanguageSetting.Controls.Add(this.cmbLanguage, 1, 2);
            this.generalSettingsLanguageSetting.Controls.Add(this.labGeneralSettingLanguage, 0, 0);
            this.generalSettingsLanguageSetting.Controls.Add(this.labLanguage, 0, 2);
            this.generalSettingsLanguageSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.generalSettingsLanguageSetting.Location = new System.Drawing.Point(20, 68);
            this.generalSettingsLanguageSetting.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.generalSettingsLanguageSetting.Name = "Language";
            this.generalSettingsLanguageSetting.RowCount = 3;
            this.generalSettingsLanguageSetting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.generalSettingsLanguageSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.generalSettingsLanguageSetting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.generalSettingsLanguageSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.generalSettingsLanguageSetting.Size = new System.Drawing.Size(538, 54);
            this.generalSettingsLanguageSetting.TabIndex = 1;
            this.generalSettingsLanguageSetting.TabStop = true;
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.ImeMode = System.Windows.Forms.ImeMode.AlphaFull;
            this.cmbLanguage.Location = new System.Drawing.Point(433, 30);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(102, 21);
            this.cmbLanguage.TabIndex = 2;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // labGeneralSettingLanguage
            // 
            this.labGeneralSettingLanguage.AccessibleDescription = "";
            this.labGeneralSettingLanguage.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.labGeneralSettingLanguage.BackColor = System.Drawing.SystemColors.Control;
            this.labGeneralSettingLanguage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.generalSettingsLanguageSetting.SetColumnSpan(this.labGeneralSettingLanguage, 2);
            this.labGeneralSettingLanguage.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labGeneralSettingLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labGeneralSettingLanguage.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labGeneralSettingLanguage.ForeColor = System.Drawing.SystemColors.MenuText;
            this.labGeneralSettingLanguage.Location = new System.Drawing.Point(3, 3);
            this.labGeneralSettingLanguage.Name = "lblLanguage";
            this.labGeneralSettingLanguage.ReadOnly = true;
            this.labGeneralSettingLanguage.Size = new System.Drawing.Size(532, 16);
            this.labGeneralSettingLanguage.TabIndex = 0;
            this.labGeneralSettingLanguage.Text = "Language";
            // 
            // tableTitle
            // 
            this.tableTitle.AutoSize = true;
            this.tableTitle.ColumnCount = 2;
            this.tableTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableTitle.Controls.Add(this.pictureBox1, 0, 0);
            this.tableTitle.Controls.Add(this.labGeneralSettings, 1, 0);
            this.tableTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableTitle.Location = new System.Drawing.Point(20, 10);
            this.tableTitle.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.tableTitle.Name = "Title";
            this.tableTitle.RowCount = 1;
            this.tableTitle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableTitle.Size = new System.Drawing.Size(538, 48);
            this.tableTitle.TabIndex = 0;
            // 
            // protectMessageOptionsTable
            // 
            this.protectMessageOptionsTable.AutoSize = true;
            this.protectMessageOptionsTable.ColumnCount = 3;
            this.protectMessageOptionsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.protectMessageOptionsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.protectMessageOptionsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.protectMessageOptionsTable.Controls.Add(this.protectMessageOptionsTitle, 0, 0);
            this.protectMessageOptionsTable.Controls.Add(this.protectMessageDefaultDataroom, 0, 2);
            this.protectMessageOptionsTable.Controls.Add(this.pictureBox2, 0, 3);
            this.protectMessageOptionsTable.Controls.Add(this.protectedDataroom, 1, 3);
            this.protectMessageOptionsTable.Controls.Add(this.selectDefaultProtectDataroomButton, 2, 3);
            this.protectMessageOptionsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.protectMessageOptionsTable.Location = new System.Drawing.Point(20, 317);
            this.protectMessageOptionsTable.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.protectMessageOptionsTable.Name = "ProtectedMessage";
            this.protectMessageOptionsTable.RowCount = 4;
            this.protectMessageOptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.protectMessageOptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.protectMessageOptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.protectMessageOptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.protectMessageOptionsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.protectMessageOptionsTable.Size = new System.Drawing.Size(538, 69);
            this.protectMessageOptionsTable.TabIndex = 3;
            // 
            // protectMessageOptionsTitle
            // 
            this.protectMessageOptionsTitle.AccessibleDescription = "";
            this.protectMessageOptionsTitle.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.protectMessageOptionsTitle.BackColor = System.Drawing.SystemColors.Control;
            this.protectMessageOptionsTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.protectMessageOptionsTable.SetColumnSpan(this.protectMessageOptionsTitle, 3);
            this.protectMessageOptionsTitle.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.protectMessageOptionsTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.protectMessageOptionsTitle.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.protectMessageOptionsTitle.ForeColor = System.Drawing.SystemColors.MenuText;
            this.protectMessageOptionsTitle.Location = new System.Drawing.Point(3, 3);
            this.protectMessageOptionsTitle.Name = "protectMessageOptionsTitle";
            this.protectMessageOptionsTitle.ReadOnly = true;
            this.protectMessageOptionsTitle.Size = new System.Drawing.Size(532, 16);
            this.protectMessageOptionsTitle.TabIndex = 0;
            this.protectMessageOptionsTitle.Text = "Protect Message";
            // 
            // tableUploadsOptions
            // 
            this.tableUploadsOptions.AutoSize = true;
            this.tableUploadsOptions.ColumnCount = 1;
            this.tableUploadsOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableUploadsOptions.Controls.Add(this.uploadTitleLabel, 0, 0);
            this.tableUploadsOptions.Controls.Add(this.checkCRCCheckBox, 0, 2);
            this.tableUploadsOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableUploadsOptions.Location = new System.Drawing.Point(20, 406);
            this.tableUploadsOptions.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.tableUploadsOptions.Name = "Uploads";
            this.tableUploadsOptions.RowCount = 3;
            this.tableUploadsOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableUploadsOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableUploadsOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableUploadsOptions.Size = new System.Drawing.Size(538, 50);
            this.tableUploadsOptions.TabIndex = 4;
            // 
            // uploadTitleLabel
            // 
            this.uploadTitleLabel.AccessibleDescription = "";
            this.uploadTitleLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.uploadTitleLabel.BackColor = System.Drawing.SystemColors.Control;
            this.uploadTitleLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uploadTitleLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.uploadTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uploadTitleLabel.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uploadTitleLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            this.uploadTitleLabel.Location = new System.Drawing.Point(3, 3);
            this.uploadTitleLabel.Name = "uploadTitleLabel";
            this.uploadTitleLabel.ReadOnly = true;
            this.uploadTitleLabel.Size = new System.Drawing.Size(532, 16);
            this.uploadTitleLabel.TabIndex = 0;
            this.uploadTitleLabel.Text = "Uploads";
            // 
            // tableDownloadOptions
            // 
            this.tableDownloadOptions.AutoSize = true;
            this.tableDownloadOptions.ColumnCount = 2;
            this.tableDownloadOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableDownloadOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableDownloadOptions.Controls.Add(this.downloadsLabel, 0, 0);
            this.tableDownloadOptions.Controls.Add(this.chkEmbedEvdavexInfo, 0, 4);
            this.tableDownloadOptions.Controls.Add(this.groupDownloadOptions, 0, 2);
            this.tableDownloadOptions.Controls.Add(this.btnBrowse, 2, 3);
            this.tableDownloadOptions.Controls.Add(this.saveTextBox, 0, 3);
            this.tableDownloadOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableDownloadOptions.Location = new System.Drawing.Point(20, 476);
            this.tableDownloadOptions.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.tableDownloadOptions.Name = "Downloads";
            this.tableDownloadOptions.RowCount = 5;
            this.tableDownloadOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDownloadOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableDownloadOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDownloadOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDownloadOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableDownloadOptions.Size = new System.Drawing.Size(538, 150);
            this.tableDownloadOptions.TabIndex = 5;
            // 
            // downloadsLabel
            // 
            this.downloadsLabel.AccessibleDescription = "";
            this.downloadsLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.downloadsLabel.BackColor = System.Drawing.SystemColors.Control;
            this.downloadsLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableDownloadOptions.SetColumnSpan(this.downloadsLabel, 2);
            this.downloadsLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.downloadsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.downloadsLabel.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downloadsLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            this.downloadsLabel.Location = new System.Drawing.Point(3, 3);
            this.downloadsLabel.Name = "downloadsLabel";
            this.downloadsLabel.ReadOnly = true;
            this.downloadsLabel.Size = new System.Drawing.Size(532, 16);
            this.downloadsLabel.TabIndex = 0;
            this.downloadsLabel.Text = "Downloads";
            // 
            // chkEmbedEvdavexInfo
            // 
            this.chkEmbedEvdavexInfo.AutoSize = true;
            this.chkEmbedEvdavexInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkEmbedEvdavexInfo.Location = new System.Drawing.Point(3, 128);
            this.chkEmbedEvdavexInfo.Name = "chkEmbedEvdavexInfo";
            this.chkEmbedEvdavexInfo.Size = new System.Drawing.Size(424, 19);
            this.chkEmbedEvdavexInfo.TabIndex = 4;
            this.chkEmbedEvdavexInfo.Text = "Embed Evdavex data in documents";
            this.chkEmbedEvdavexInfo.UseVisualStyleBackColor = true;
            this.chkEmbedEvdavexInfo.CheckedChanged += new System.EventHandler(this.chkEmbedEvdavexInfo_CheckedChanged);
            // 
            // groupDownloadOptions
            // 
            this.groupDownloadOptions.AutoSize = true;
            this.groupDownloadOptions.Controls.Add(this.radioAskForSaveLocation);
            this.groupDownloadOptions.Controls.Add(this.radioSaveToLocation);
            this.groupDownloadOptions.Controls.Add(this.radioSaveToTemp);
            this.groupDownloadOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupDownloadOptions.Location = new System.Drawing.Point(3, 28);
            this.groupDownloadOptions.Name = "groupDownloadOptions";
            this.groupDownloadOptions.Size = new System.Drawing.Size(424, 65);
            this.groupDownloadOptions.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrowse.Location = new System.Drawing.Point(433, 99);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(102, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // saveTextBox
            // 
            this.saveTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveTextBox.Location = new System.Drawing.Point(23, 99);
            this.saveTextBox.Margin = new System.Windows.Forms.Padding(23, 3, 3, 3);
            this.saveTextBox.Name = "txtSaveToLocation";
            this.saveTextBox.ReadOnly = true;
            this.saveTextBox.Size = new System.Drawing.Size(404, 20);
            this.saveTextBox.TabIndex = 2;
            // 
            // debugPanel
            // 
            this.debugPanel.AutoSize = true;
            this.debugPanel.ColumnCount = 2;
            this.debugPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.debugPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.debugPanel.Controls.Add(this.debugLabel, 0, 0);
            this.debugPanel.Controls.Add(this.btnSendLogfile, 1, 2);
            this.debugPanel.Controls.Add(this.sendDebugMailDescription, 0, 2);
            this.debugPanel.Controls.Add(this.cbEnableVerboseLogging, 0, 4);
            this.debugPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.debugPanel.Location = new System.Drawing.Point(20, 646);
            this.debugPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.debugPanel.Name = "debugPanel";
            this.debugPanel.RowCount = 5;
            this.debugPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.debugPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.debugPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.debugPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.debugPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.debugPanel.Size = new System.Drawing.Size(538, 79);
            this.debugPanel.TabIndex = 6;
            // 
            // debugLabel
            // 
            this.debugLabel.AccessibleDescription = "";
            this.debugLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.debugLabel.BackColor = System.Drawing.SystemColors.Control;
            this.debugLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.debugPanel.SetColumnSpan(this.debugLabel, 2);
            this.debugLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.debugLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.debugLabel.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.debugLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            this.debugLabel.Location = new System.Drawing.Point(3, 3);
            this.debugLabel.Name = "debugLabel";
            this.debugLabel.ReadOnly = true;
            this.debugLabel.Size = new System.Drawing.Size(532, 16);
            this.debugLabel.TabIndex = 0;
            this.debugLabel.Text = "Debug";
            // 
            // cbEnableVerboseLogging
            // 
            this.cbEnableVerboseLogging.AutoSize = true;
            this.cbEnableVerboseLogging.Location = new System.Drawing.Point(3, 59);
            this.cbEnableVerboseLogging.Name = "cbEnableVerboseLogging";
            this.cbEnableVerboseLogging.Size = new System.Drawing.Size(149, 17);
            this.cbEnableVerboseLogging.TabIndex = 3;
            this.cbEnableVerboseLogging.Text = "Actvate detailed Log-File?";
            this.cbEnableVerboseLogging.UseVisualStyleBackColor = true;
            this.cbEnableVerboseLogging.CheckedChanged += new System.EventHandler(this.cbEnableVerboseLogging_CheckedChanged);
            // 
            // tableMainFormularFiles
            // 
            this.tableMainFormularFiles.AutoSize = true;
            this.tableMainFormularFiles.ColumnCount = 1;
            this.tableMainFormularFiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMainFormularFiles.Controls.Add(this.tableTitle, 0, 0);
            this.tableMainFormularFiles.Controls.Add(this.generalSettingsLanguageSetting, 0, 1);
            this.tableMainFormularFiles.Controls.Add(this.optionsPanel, 0, 7);
            this.tableMainFormularFiles.Controls.Add(this.tableAttachmentStripOptions, 0, 2);
            this.tableMainFormularFiles.Controls.Add(this.protectMessageOptionsTable, 0, 3);
            this.tableMainFormularFiles.Controls.Add(this.tableUploadsOptions, 0, 4);
            this.tableMainFormularFiles.Controls.Add(this.tableDownloadOptions, 0, 5);
            this.tableMainFormularFiles.Controls.Add(this.debugPanel, 0, 6);
            this.tableMainFormularFiles.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableMainFormularFiles.Location = new System.Drawing.Point(0, 0);
            this.tableMainFormularFiles.Margin = new System.Windows.Forms.Padding(0);
            this.tableMainFormularFiles.Name = "Main";
            this.tableMainFormularFiles.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.tableMainFormularFiles.RowCount = 8;
            this.tableMainFormularFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMainFormularFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMainFormularFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMainFormularFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMainFormularFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMainFormularFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMainFormularFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMainFormularFiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMainFormularFiles.Size = new System.Drawing.Size(578, 852);
            this.tableMainFormularFiles.TabIndex = 0;
            // 
            // optionsPanel
            // 
            this.optionsPanel.ColumnCount = 1;
            this.optionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.optionsPanel.Controls.Add(this.optionsLabel, 0, 0);
            this.optionsPanel.Controls.Add(this.cbEnableFileSendAsAttachment, 0, 2);
            this.optionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsPanel.Location = new System.Drawing.Point(20, 745);
            this.optionsPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.RowCount = 3;
            this.optionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.optionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.optionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.optionsPanel.Size = new System.Drawing.Size(538, 87);
            this.optionsPanel.TabIndex = 7;
            // 
            // optionsLabel
            // 
            this.optionsLabel.AccessibleDescription = "";
            this.optionsLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.optionsLabel.BackColor = System.Drawing.SystemColors.Control;
            this.optionsLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.optionsLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.optionsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsLabel.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optionsLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            this.optionsLabel.Location = new System.Drawing.Point(3, 3);
            this.optionsLabel.Name = "optionsLabel";
            this.optionsLabel.ReadOnly = true;
            this.optionsLabel.Size = new System.Drawing.Size(532, 16);
            this.optionsLabel.TabIndex = 0;
            this.optionsLabel.Text = "Options";
            // 
            // cbEnableFileSendAsAttachment
            // 
            this.cbEnableFileSendAsAttachment.Checked = true;
            this.cbEnableFileSendAsAttachment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEnableFileSendAsAttachment.Location = new System.Drawing.Point(3, 30);
            this.cbEnableFileSendAsAttachment.Name = "cbEnableFileSendAsAttachment";
            this.cbEnableFileSendAsAttachment.Size = new System.Drawing.Size(532, 47);
            this.cbEnableFileSendAsAttachment.TabIndex = 1;
            this.cbEnableFileSendAsAttachment.Text = "Enable Command: Share -> Email -> Attachment jkfchsuio dxfsjdf ssfdjlgi ydlfjxy pxjyp xpgojxp ypgspfg";
            this.cbEnableFileSendAsAttachment.UseVisualStyleBackColor = true;
            this.cbEnableFileSendAsAttachment.CheckedChanged += new System.EventHandler(this.cbEnableFileSendAsAttachment_CheckedChanged);
            // 
            // OfficeAddInOptionsControl
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableMainFormularFiles);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "OfficeAddInOptionsControl";
            this.Size = new System.Drawing.Size(578, 916);
            this.Load += new System.EventHandler(this.OfficeAddInOptionsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tableAttachmentStripOptions.ResumeLayout(false);
            this.tableAttachmentStripOptions.PerformLayout();
            this.generalSettingsLanguageSetting.ResumeLayout(false);
            this.generalSettingsLanguageSetting.PerformLayout();
            this.tableTitle.ResumeLayout(false);
            this.tableTitle.PerformLayout();
            this.protectMessageOptionsTable.ResumeLayout(false);
            this.protectMessageOptionsTable.PerformLayout();
            this.tableUploadsOptions.ResumeLayout(false);
            this.tableUploadsOptions.PerformLayout();
            this.tableDownloadOptions.ResumeLayout(false);
            this.tableDownloadOptions.PerformLayout();
            this.groupDownloadOptions.ResumeLayout(false);
            this.groupDownloadOptions.PerformLayout();
            this.debugPanel.ResumeLayout(false);
            this.debugPanel.PerformLayout();
            this.tableMainFormularFiles.ResumeLayout(false);
            this.tableMainFormularFiles.PerformLayout();
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
