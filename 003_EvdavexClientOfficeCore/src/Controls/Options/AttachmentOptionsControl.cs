using System;

namespace Evdavex.Client.Office.Core.Controls.Options
{
    using System.Windows.Forms;

    using Evdavex.Client.Common.Controls;

    using Core.Translations;

    using DesignTimeWrapper;

    /// <summary>
    /// User Control for Attachment Options Control
    /// </summary>
    public partial class AttachmentOptionsControl : UserControl, ISupportLocalization
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AttachmentOptionsControl" /> class.
        /// </summary>
        public AttachmentOptionsControl()
        {
            this.InitializeComponent();
            // This must come after InitializeComponent, because the controls must exist. It
            // replaces the English designer text with translated text.
            this.LocalizeAndSetAccessible();
        }

        /// <summary>
        /// Handles the Load event of the AttachmentOptionsControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void LoadHandler(object sender, EventArgs e)
        {
            // Setting Checked raises the matching CheckedChanged handler only when the value
            // changes. Loading therefore writes the same value back to the settings service, or
            // writes nothing.
            this.checkboxStripOnSend.Checked = Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime.SettingsService.StripOnSend;

            this.onSendFromWEPaddin.Checked = Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime.SettingsService.StripOnSendFromExcelWordOrPowerpoint;

            this.checkboxStripOnAdd.Checked = Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime.SettingsService.StripOnAdd;

            // This must stay last among the loads. Its handler can force the strip-on-add box to
            // checked and lock it. If it ran before line 371, the stored StripOnAdd value could
            // uncheck a box that is locked.
            this.autoUploadCheckbox.Checked = Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime.SettingsService.AutoUploadEnabled;
        }


        /// <summary>
        /// Handles the CheckedChanged event of the checkboxStripOnAdd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void checkBoxStripOnAdd_CheckedChanged(object sender, EventArgs e)
        {
            Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime.SettingsService.StripOnAdd = this.checkboxStripOnAdd.Checked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the checkboxStripOnSend control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void checkboxStripOnSend_CheckedChanged(object sender, EventArgs e)
        {
            Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime.SettingsService.StripOnSend = this.checkboxStripOnSend.Checked;
        }

        private void autoUploadCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is saved before the lock below is applied, on every change, including
            // changes made by the load handler.
            DesignTime.SettingsService.AutoUploadEnabled = this.autoUploadCheckbox.Checked;

            // enforce strip on add when Auto-Upload/Insert enabled
            if (autoUploadCheckbox.Checked == true)
            {
                // Setting Checked raises checkBoxStripOnAdd_CheckedChanged, which saves StripOnAdd
                // as true. So a stored AutoUploadEnabled of true with StripOnAdd false is
                // corrected and saved on load.
                this.checkboxStripOnAdd.Checked = true;
                this.checkboxStripOnAdd.Enabled = false;
            }
            else
            {
                // Unchecking auto-upload only unlocks the box. Strip on add stays checked, and
                // saved, until the user clears it.
                this.checkboxStripOnAdd.Enabled = true;
            }
        }
        /// <summary>
        /// Handles the CheckedChanged event of the onSendFromWEPaddin control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void onSendFromWEPaddin_CheckedChanged(object sender, EventArgs e)
        {
            Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime.SettingsService.StripOnSendFromExcelWordOrPowerpoint = this.onSendFromWEPaddin.Checked;
        }


        /// <summary>
        /// Localizes the control and sets the accessible names.
        /// </summary>
        public void LocalizeAndSetAccessible()
        {
            this.Main.SetTranslatedAccessibleName("Lbl_ChangeAttachmentSettings");
            this.lblAbout.SetTranslatedText("Lbl_ChangeAttachmentSettings");

            this.Attachments.SetTranslatedAccessibleName("Lbl_AttachmentStrippingOptions");
            this.attachmentStrippingOptionsHeader.SetTranslatedText("Lbl_AttachmentStrippingOptions");

            this.lblAttachmentStripper.SetTranslatedText("Lbl_EnableAttachmentStripping");

            this.checkboxStripOnSend.SetTranslatedText("Btn_StripOnSend");
            // The accessible name joins the short checkbox name with the description label text,
            // so a screen reader announces both. The third key must stay the same as the one used
            // for the description label below.
            this.checkboxStripOnSend.SetTranslatedAccessibleName("TextWithAdditionalInfo_AccessibleName", "Btn_StripOnSend_AccessibleName".TranslateKey(), "Lbl_OnAttachStrip".TranslateKey());

            this.onSendAttachmentStripDescription.SetTranslatedText("Lbl_OnAttachStrip");

            this.onSendFromWEPaddin.SetTranslatedText("Btn_OnSendFromWEP");
            this.onSendFromWEPaddin.SetTranslatedAccessibleName("TextWithAdditionalInfo_AccessibleName", "Btn_OnSendFromWEP_AccessibleName".TranslateKey(), "Lbl_OnSendFromWep".TranslateKey());

            this.onSendFromWEPaddinDescription.SetTranslatedText("Lbl_OnSendFromWep");

            this.checkboxStripOnAdd.SetTranslatedText("Btn_StripOnAdd");
            this.checkboxStripOnAdd.SetTranslatedAccessibleName("TextWithAdditionalInfo_AccessibleName", "Btn_StripOnAdd_AccessibleName".TranslateKey(), "Lbl_OnAttachAddStrip".TranslateKey());

            this.onAttachmentAddStripDescription.SetTranslatedText("Lbl_OnAttachAddStrip");

            this.autoUploadCheckbox.SetTranslatedText("Lbl_AutoUploadCheckbox");
            this.autoUploadCheckbox.SetTranslatedAccessibleName("TextWithAdditionalInfo_AccessibleName", "Lbl_AutoUploadCheckbox_AccessibleName".TranslateKey(), "Lbl_AutoUploadLastLocation".TranslateKey());

            this.lblEnableAutoUploadAdditionalInfo.SetTranslatedText("Lbl_AutoUploadLastLocation");
        }
    }
}
