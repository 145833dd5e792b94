/*
 * Asks, when an attachment is added, whether to store the attachments in a chosen folder or keep
 * them with the email, and closes with OK for storing or Ignore for keeping. Load fills the
 * location list from the last location and the folder recents, and opens the options dialog when
 * no server is configured. Toggling the options writes settings straight away and enables or
 * disables the location panel. Browse opens a folder selector and rebuilds the list with the
 * picked folder first. GetSelectedRecent exposes the chosen location.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Accessibility;
using Evdavex.Client.Office.Core.Converters;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Translations;
using Evdavex.Client.Office.Core.Util;
using SydaRel;
using Evdavex.Client.Common.Controls;

namespace Evdavex.Client.Office.Core.Forms
{
    public partial class AttachmentAddForm : Form, ISupportLocalization
    {
        /// <summary>
        /// Called with true from Load only when the settings service returns no servers.
        /// </summary>
        private readonly Evdavex.Client.Common.Delegates.Delegates.ShowOptionsDialogDelegate funcShowOptionsDialog;
        private readonly IApplicationInfo applicationInfo;
        /// <summary>
        /// Optional callback, skipped when null; it runs after a folder is picked and before the
        /// list is rebuilt from the recents.
        /// </summary>
        private readonly Action actionInvalidateRecentFolders;

        public AttachmentAddForm(
            Evdavex.Client.Common.Delegates.Delegates.ShowOptionsDialogDelegate funcShowOptionsDialog,
            IApplicationInfo applicationInfo,
            Action actionInvalidateRecentFolders)
        {
            this.funcShowOptionsDialog = funcShowOptionsDialog;
            this.applicationInfo = applicationInfo;
            this.actionInvalidateRecentFolders = actionInvalidateRecentFolders;

            // Must come before localization, because LocalizeAndSetAccessible sets text on
            // controls that exist only after this call.
            InitializeComponent();

            LocalizeAndSetAccessible();
        }

        /// <summary>
        /// Disables the close button of the window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int CS_NOCLOSE = 0x00000200;

                CreateParams cp = base.CreateParams;
                // The OR keeps every class style from the base and adds just this one bit.
                cp.ClassStyle |= CS_NOCLOSE;
                return cp;
            }
        }
        public Recent GetSelectedRecent()
        {
            // Null when the list is empty, which happens when there is no valid last location and
            // no folder recents.
            if (storeLocationComboBox.SelectedItem == null)
            {
                return null;
            }
            // The Tag holds the location object passed to UpdateStoreLocationComboBox or taken
            // from the recents.
            return (Recent)((ComboBoxItem)storeLocationComboBox.SelectedItem).Tag;
        }


        #region ISupportLocalization Member

        public void LocalizeAndSetAccessible()
        {
            this.SetTitle("Dialog_AttachmentAdded");
            this.SetTranslatedAccessibleName("Dialog_AttachmentAdded");

            dialogHeaderText.SetTranslatedText("Lbl_AttachmentAddDescription");

            radioStoreInDr.SetTranslatedText("Lbl_StoreInDataroom");
            autoInsertLinkAfterStore.SetTranslatedText("Lbl_AutoInsertLinkAfterStore");

            storeLocationLabel.SetTranslatedText("Lbl_SaveLocation");
            storeLocationComboBox.SetTranslatedAccessibleName("Cbx_AttachmentAdd_Location_AccessibleName");

            btnBrowse.SetTranslatedText("Btn_Browse");
            btnBrowse.SetTranslatedAccessibleName("Btn_AttachmentAdd_Browse_AccessibleName");

            radioAddAttachments.SetTranslatedText("Lbl_KeepAttachments");

            dontAskMeAgainCheckbox.SetTranslatedText("Lbl_dontAskMeAgainCheckBox");

            cancelButton.SetTranslatedText("Btn_Cancel");
            btnOk.SetTranslatedText("Btn_Ok");
        }

        #endregion


        #region EventHandler

        private void RadioAdd_CheckedChanged(object sender, EventArgs e)
        {
            if (radioAddAttachments.Checked)
            {
                // Stored as the text "0" or "1"; Load reads it back as
                // AttachmentStripperDefaultStoreInDataroom to pick the starting option next time.
                DesignTime.SettingsService.SetSetting("AttachmentStripperDefaultStoreInDataroom", "0");

                // Only this radio button has the handler, so it fires both when it is checked and
                // when it is unchecked; the else branch handles the switch back to storing.
                radioStoreInDr.Checked = false;

                attachmentStoreOptionsPanel.Enabled = false;
            }
            else
            {
                DesignTime.SettingsService.SetSetting("AttachmentStripperDefaultStoreInDataroom", "1");

                radioStoreInDr.Checked = true;

                attachmentStoreOptionsPanel.Enabled = true;
            }
        }

        private void AddAttachmentForm_Load(object sender, EventArgs e)
        {
            // Fills the list before the radio state is set, so a location is already selected if
            // storing stays chosen.
            UpdateStoreLocationComboBox(DesignTime.SettingsService.GetLastLocation(applicationInfo.Application));
            
            // Checking this raises RadioAdd_CheckedChanged, which writes "0" again and disables
            // the location panel. When the default is to store, the designer state stays: store
            // checked, panel enabled.
            if (!DesignTime.SettingsService.AttachmentStripperDefaultStoreInDataroom)
            {
                radioAddAttachments.Checked = true;
            }

            //if we get no server, show login window to provide a server to the client
            if (!DesignTime.SettingsService.GetServers().Any())
            {
                //show login window to get data for new servers
                funcShowOptionsDialog(true);
            }
        }

        private void AutoInsertLinkAfterStore_CheckedChanged(object sender, EventArgs e)
        {
            // Saved on every toggle, not when OK is pressed.
            DesignTime.SettingsService.SetSetting("AutoInsertLinkAfterStore",
                autoInsertLinkAfterStore.Checked ? "1" : "0");
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderSelectorForm folderForm = new FolderSelectorForm(applicationInfo))
            {
                //choose a folder as new selected area
                if (folderForm.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // Only reached after OK, so the selector's selected node is the folder to store
                // in.
                ItemTag selectedElement = TreeHelper.GetTag(folderForm.SelectedNode);

                Action action = actionInvalidateRecentFolders;
                if (action != null)
                {
                    // Runs before the rebuild below, which reads the recent list again.
                    action();
                }

                //update recent list
                UpdateStoreLocationComboBox(new Recent(ServerWrappedObjectConverter.ItemTagConvert(selectedElement), applicationInfo.Application, RecentObjectType.Folder));
            }
        }

        /// <summary>
        /// Cancel is hidden by the designer, so this handler matters only if it is made visible.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void DontAskMeAgainCheckbox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // With storing chosen and no location selected, or one whose ObjectID is 0, Browse
            // opens instead and the dialog stays open, even if the selector is then cancelled.
            if (radioStoreInDr.Checked && (GetSelectedRecent() == null || GetSelectedRecent().ObjectID < 1))
            {
                btnBrowse.PerformClick();
                return;
            }

            if (dontAskMeAgainCheckbox.Checked)
            {
                // All three settings get the same value: true when storing, false when keeping.
                DesignTime.SettingsService.StripOnAdd = radioStoreInDr.Checked;
                DesignTime.SettingsService.StripOnSend = radioStoreInDr.Checked;
                DesignTime.SettingsService.AutoUploadEnabled = radioStoreInDr.Checked;
            }

            // OK means store, Ignore means keep; callers tell the two apart by this result.
            DialogResult = radioStoreInDr.Checked ? DialogResult.OK : DialogResult.Ignore;
            Close();
        }

        #endregion

        #region Private Methods

        private void UpdateStoreLocationComboBox(IRecent newSelection)
        {
            storeLocationComboBox.Items.Clear();

            //add new selected area if valid
            if (newSelection != null && newSelection.ObjectID > 0)
            {
                if (!String.IsNullOrWhiteSpace(newSelection.Name))
                {
                    ComboBoxItem item = new ComboBoxItem(newSelection.Name, newSelection);
                    storeLocationComboBox.Items.Add(item);

                    itemTooltip.SetToolTip(storeLocationComboBox, newSelection.ServerUrl + newSelection.Directory);
                }
            }

            //add all recents areas which are not selected one
            foreach (IRecent recent in DesignTime.SettingsService.GetRecents(applicationInfo.Application, RecentObjectType.Folder))
            {
                // Skips the recent equal to the new folder, so that folder is listed once, at the
                // top.
                if (recent.Equals(newSelection))
                {
                    continue;
                }

                ComboBoxItem item = new ComboBoxItem(recent.Name, recent);
                storeLocationComboBox.Items.Add(item);
            }

            if (storeLocationComboBox.Items.Count > 0)
            {
                // Index 0 is the new folder when it was valid, otherwise the first recent; setting
                // it raises SelectedIndexChanged, which updates the tooltip.
                storeLocationComboBox.SelectedIndex = 0;
            }
        }

        private void StoreLocationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServerWrappedObject selectedObject = (ServerWrappedObject)(((ComboBoxItem)storeLocationComboBox.SelectedItem).Tag);
            itemTooltip.SetToolTip(storeLocationComboBox, selectedObject.ServerUrl + selectedObject.Directory);
        }

        #endregion
    }
}
