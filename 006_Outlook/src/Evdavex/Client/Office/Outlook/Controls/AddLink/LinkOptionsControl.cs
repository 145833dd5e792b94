/*
 * A Windows Forms user control that shows and edits the link settings kept in a wrapped Outlook
 * inspector's MailParameters: link type, download format, validity date, reminder, whether
 * recipients are shown, and a protect dataroom. RefreshControl reads MailParameters, rebuilds both
 * combo boxes, clamps and applies the dates, toggles panels and resizes the control to the sum of
 * its visible panels. The change handlers write each user edit straight back into the same
 * MailParameters object, so the inspector is the state shared between the control and the rest of
 * the add-in. MinLinkType, recomputed from the server when the refresh button is clicked, decides
 * which link types are offered. The date-picker handlers are attached only once the control loads.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System;

using SydaRel.EvdavexServices;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Controls;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.Accessibility;
using Evdavex.Client.Office.Core.Caching;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Forms;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Translations;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Extensions;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Evdavex.Client.Office.Outlook.Controls.AddLink
{
    /// <summary>
    /// Contains all functionality for changing the options of the external links that will be sent.
    /// </summary>
    public class LinkOptionsControl : UserControl, ISupportLocalization
    {
        #region Private Variables

        /// <summary>
        /// Inspector whose MailParameters this control reads and writes. It is set through
        /// SetWrappedInspector or resolved lazily by SharedWrappedInspector; many members use this
        /// field directly and so assume it has already been resolved.
        /// </summary>
        private WrappedInspector mSharedWrappedInspector;
        
        #region Controls
        
        /// <summary>
        /// Container that owns the tool tip; it is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cboLinkFormat;
        private System.Windows.Forms.Label lblLinkFormat;
        private System.Windows.Forms.Label lblLinkType;
        private System.Windows.Forms.ComboBox cboLinkType;
        private System.Windows.Forms.Label lblValidTill;
        private System.Windows.Forms.DateTimePicker dtpValidTill;
        private System.Windows.Forms.Label lblFormatDescription;
        private System.Windows.Forms.Label lblTypeDescription;
        private System.Windows.Forms.Label lblValidTillDescription;
        private System.Windows.Forms.DateTimePicker dtmReminder;
        private System.Windows.Forms.Label lblReminderDescription;
        private System.Windows.Forms.Label lblReminder;
        private System.Windows.Forms.CheckBox checkboxSetReminder;
        /// <summary>
        /// The panels are docked to the top and stacked; RefreshControl sums the heights of the
        /// visible ones to size the control, so hiding a panel also shrinks the control.
        /// </summary>
        private System.Windows.Forms.Panel typePanel;
        private System.Windows.Forms.Panel formatPanel;
        private System.Windows.Forms.Panel validTillPanel;
        private System.Windows.Forms.Panel reminderPanel;
        private System.Windows.Forms.Panel showRecipientsPanel;
        private System.Windows.Forms.CheckBox showRecipientsInMail;
        private System.Windows.Forms.Panel protectMailDataroomPanel;
        private System.Windows.Forms.Label protectedMailDataroomLabel;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button selectProtectDataroomButton;
        private System.Windows.Forms.TextBox protectedDataroom;
        private System.Windows.Forms.Panel buttonsDoc;
        private EvdavexButton btnRefresh;
        private System.Windows.Forms.ToolTip toolTip;
        #endregion Controls
        #endregion Private Variables
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="LinkOptionsControl"/> class.
        /// </summary>
        public LinkOptionsControl()
        {
            // Designer setup has to run first because the lines below use the controls it creates.
            InitializeComponent();
            // The designer sets both pickers to DateTimePickerFormat.Custom, so the current
            // culture's short date pattern is what they display, with no time part.
            dtpValidTill.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            dtmReminder.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            // Replaces the designer's default English strings with translated texts and accessible
            // names.
            LocalizeAndSetAccessible();
        }
        #endregion Construction

        #region Property
        /// <summary>
        /// Returns the cached inspector, or on first use asks the add-in for the wrapper of
        /// Outlook's active inspector. Any exception is swallowed and null is returned; since the
        /// field then stays null, the lookup is retried on the next access.
        /// </summary>
        private WrappedInspector SharedWrappedInspector
        {
            get
            {
                if (mSharedWrappedInspector == null)
                {
                    try
                    {
                        mSharedWrappedInspector = Globals.AddIn.GetWrappedInspector(Globals.AddIn.Application.ActiveInspector());
                    }
                    catch
                    {
                    }
                }

                return mSharedWrappedInspector;
            }
        }

        /// <summary>
        /// Gets the currently selected link type.
        /// </summary>
        /// <returns>Currently selected link type.</returns>
        public SydaRel.EvdavexServices.SendLinkType GetCurrentLinkType()
        {
            // Maps the displayed text back to the enum by comparing it with the text
            // SendLinkTypeToText produces for each type, which is the same text LinkTypeAvailable
            // put into the list. An item must be selected.
            string strType = cboLinkType.SelectedItem.ToString();
            if (strType == EvdavexMethods.SendLinkTypeToText(SendLinkType.DirectLink))
            {
                return SendLinkType.DirectLink;
            }

            if (strType == EvdavexMethods.SendLinkTypeToText(SendLinkType.PrivateLink))
            {
                return SendLinkType.PrivateLink;
            }

            if (strType == EvdavexMethods.SendLinkTypeToText(SendLinkType.CommonLink))
            {
                return SendLinkType.CommonLink;
            }

            // Any text that matches none of the direct, private or common texts yields Dataroom.
            return SendLinkType.Dataroom;
        }
        #endregion Property
        #region Utility

        /// <summary>
        /// Replaces the cached inspector without refreshing; call RefreshControl afterwards to show
        /// its values.
        /// </summary>
        public void SetWrappedInspector(WrappedInspector referencedWrappedInspector)
        {
            mSharedWrappedInspector = referencedWrappedInspector;
        }
        /// <summary>
        /// Refreshes the control.
        /// </summary>
        public void RefreshControl()
        {
            // Without an inspector there are no MailParameters to show, so the control keeps its
            // current contents.
            if (SharedWrappedInspector == null)
            {
                return;
            }

            this.UIThread(
                delegate()
                    {
                        try
                        {
                            // Raised for the whole refresh and lowered in the finally block, so an
                            // exception while filling the controls cannot leave it set. The
                            // programmatic changes below, including writes back into
                            // MailParameters, all happen while it is raised.
                            mSharedWrappedInspector.MailParameters.SuspendUpdateEvent = true;

                            // Fill the link format combobox.
                            cboLinkFormat.Items.Clear();

                            // Only formats allowed by MailParameters are listed. "Brainmark" is
                            // added as a literal, untranslated string, which
                            // CboLinkFormatSelectionChangeCommitted compares against.
                            if (SharedWrappedInspector.MailParameters.AllowDownloadBrainmark)
                            {
                                cboLinkFormat.Items.Add("Brainmark");
                            }

                            if (SharedWrappedInspector.MailParameters.AllowDownloadOriginal)
                            {
                                cboLinkFormat.Items.Add(DesignTime.TranslationService.Translate("Lbl_FormatOriginal"));
                            }

                            // When neither format is allowed, a single placeholder entry is shown,
                            // so the list is never empty and the last fallback below still selects
                            // something.
                            if (cboLinkFormat.Items.Count == 0)
                            {
                                cboLinkFormat.Items.Add(DesignTime.TranslationService.Translate("Lbl_NoPossibleFormat"));
                            }

                            string originalLabel = DesignTime.TranslationService.Translate("Lbl_FormatOriginal");
                            // The items were just cleared, which resets the selection, so this
                            // step first tries the format stored in MailParameters. Example:
                            // DownloadBrainmark true with Brainmark not allowed sets
                            // DownloadBrainmark to false and leaves nothing selected, so the next
                            // block picks the original format.
                            if (cboLinkFormat.SelectedIndex == -1)
                            {
                                // Try to resolve the link format stored in the mail parameters.
                                if (mSharedWrappedInspector.MailParameters.DownloadBrainmark)
                                {
                                    if (cboLinkFormat.Items.Contains("Brainmark"))
                                    {
                                        cboLinkFormat.SelectedItem = "Brainmark";
                                    }
                                    else
                                    {
                                        // Keeps MailParameters consistent with the formats that
                                        // can actually be offered.
                                        mSharedWrappedInspector.MailParameters.DownloadBrainmark = false;
                                    }
                                }
                                else
                                {
                                    if (cboLinkFormat.Items.Contains(
                                        DesignTime.TranslationService.Translate("Lbl_FormatOriginal")))
                                    {
                                        cboLinkFormat.SelectedItem = DesignTime.TranslationService.Translate("Lbl_FormatOriginal");
                                    }
                                }
                            }

                            // Second pass: the original format is preferred if it is in the list.
                            if (cboLinkFormat.SelectedIndex == -1)
                            {
                                // Fallback order: original, first available.
                                if (cboLinkFormat.Items.Contains(originalLabel))
                                {
                                    cboLinkFormat.SelectedItem = originalLabel;
                                }
                            }

                            // Last resort is the first entry, which is the placeholder when no
                            // format is allowed.
                            if (cboLinkFormat.SelectedIndex == -1 && cboLinkFormat.Items.Count > 0)
                            {
                                cboLinkFormat.SelectedIndex = 0;
                            }

                            // Fill the link type combobox
                            cboLinkType.Items.Clear();

                            // Get the available link types.
                            var availableTypes = new List<SendLinkType>();
                            // Each call both tests the type and, as a side effect, adds its text
                            // to cboLinkType. The call order therefore fixes the list order:
                            // direct, private, common, dataroom.
                            if (LinkTypeAvailable(SendLinkType.DirectLink))
                            {
                                availableTypes.Add(SendLinkType.DirectLink);
                            }

                            if (LinkTypeAvailable(SendLinkType.PrivateLink))
                            {
                                availableTypes.Add(SendLinkType.PrivateLink);
                            }

                            if (LinkTypeAvailable(SendLinkType.CommonLink))
                            {
                                availableTypes.Add(SendLinkType.CommonLink);
                            }

                            if (LinkTypeAvailable(SendLinkType.Dataroom))
                            {
                                availableTypes.Add(SendLinkType.Dataroom);
                            }

                            // Select the link type
                            if (availableTypes.Contains(mSharedWrappedInspector.MailParameters.LinkType))
                            {
                                // The stored type is kept when it is still offered, so a refresh
                                // does not override an earlier choice.
                                cboLinkType.SelectedItem = EvdavexMethods.SendLinkTypeToText(mSharedWrappedInspector.MailParameters.LinkType);
                            }
                            else
                            {
                                // Otherwise the first offered type in list order is selected and
                                // written back, so MailParameters.LinkType always names an item in
                                // the list.
                                cboLinkType.SelectedItem = EvdavexMethods.SendLinkTypeToText(availableTypes[0]);
                                mSharedWrappedInspector.MailParameters.LinkType = availableTypes[0];
                            }

                            // Link validity.
                            dtpValidTill.MaxDate = DateTime.Today.AddDays(
                            mSharedWrappedInspector.MailParameters.MaxExpireDays);
                            // Clamps the stored validity so the picker value below stays within
                            // MaxDate. Example: MaxExpireDays 30 and ExpireDays 45 give MaxDate
                            // today+30 and ExpireDays 30, so the picker shows today+30.
                            if (mSharedWrappedInspector.MailParameters.ExpireDays >
                                mSharedWrappedInspector.MailParameters.MaxExpireDays)
                            {
                                mSharedWrappedInspector.MailParameters.ExpireDays =
                                    mSharedWrappedInspector.MailParameters.MaxExpireDays;
                            }

                            // The value is a whole number of days from midnight today, which
                            // ValidTillValueChanged turns back into the same day count.
                            dtpValidTill.Value = DateTime.Today.AddDays(mSharedWrappedInspector.MailParameters.ExpireDays);

                            // Reminder.
                            checkboxSetReminder.Checked = SharedWrappedInspector.MailParameters.SetReminder;
                            // Based on the current time rather than midnight, so the picker keeps
                            // today's clock time; ReminderValueChanged rounds the difference up to
                            // whole days.
                            dtmReminder.Value = DateTime.Now.AddDays(SharedWrappedInspector.MailParameters.ReminderDays);
                            // Follows the checkbox here; SetItemsEnableAndVisible may disable it
                            // again for dataroom links.
                            dtmReminder.Enabled = checkboxSetReminder.Checked;

                            // Show recipients
                            showRecipientsInMail.Checked = mSharedWrappedInspector.MailParameters.ShowRecipients;
                            
                            // Set protected dataroom
                            protectedDataroom.Text = mSharedWrappedInspector.MailParameters.AssociatedDataroom != null ? mSharedWrappedInspector.MailParameters.AssociatedDataroom.Name : string.Empty;

                            // Must run after LinkType is settled above because it branches on it.
                            // It also sets formatPanel visibility, which the height sum below
                            // depends on.
                            SetItemsEnableAndVisible();
                            
                            // With no associated items, the Brainmark download flag is cleared and
                            // the recipients and reminder panels are hidden. The protect-dataroom
                            // panel is shown only in that case, and only when Protect is set.
                            if (mSharedWrappedInspector.MailParameters.AssociatedItemCount < 1)
                            {
                                mSharedWrappedInspector.MailParameters.DownloadBrainmark = false;
                                showRecipientsPanel.Visible = false;
                                reminderPanel.Visible = false;
                            }
                            else
                            {
                                showRecipientsPanel.Visible = true;
                                reminderPanel.Visible = true;
                            }

                            // Protect dataroom
                            protectMailDataroomPanel.Visible = mSharedWrappedInspector.MailParameters.AssociatedItemCount < 1 &&
                                               mSharedWrappedInspector.MailParameters.Protect;

                            // Height
                            int height = 0;
                            // Sums every visible Panel among the direct children, including the
                            // refresh-button strip. Example with designer heights and every panel
                            // but the protect panel visible: 31+84+82+100+101+61 = 459. With no
                            // associated items and Protect set: 31+84+100+68 = 283.
                            foreach (var ctrl in Controls)
                            {
                                var panel = ctrl as Panel;
                                if (panel != null)
                                {
                                    if (panel.Visible)
                                    {
                                        height += panel.Height;
                                    }
                                }
                            }

                            Height = height;
                        }
                        finally
                        {
                            // Runs even if the refresh throws.
                            mSharedWrappedInspector.MailParameters.SuspendUpdateEvent = false;
                        }
                    }
                );
        }

        /// <summary>
        /// Starts from Dataroom and lowers the value to the smallest LinkType that any associated
        /// item's send options report; requests that do not succeed are skipped. With no associated
        /// items the result stays Dataroom, and without an associated server MinLinkType is left
        /// unchanged.
        /// </summary>
        private void UpdateMinLinkType()
        {
            // Get the minimum supported link type from all associated items.
            if (SharedWrappedInspector.MailParameters.AssociatedServer != null)
            {
                var minType = SendLinkType.Dataroom;

                var items = SharedWrappedInspector.MailParameters.GetAssociatedItems();
                // One GetSendOptions request is made per associated item ID, one after another.
                foreach (var item in items.Select(a => a.Item.ID))
                {
                    IServerRequestResult<SendOptions> sendOptions = SharedWrappedInspector.MailParameters.AssociatedServer.GetSendOptions(item);

                    if (sendOptions.Result == RequestResultCode.Success)
                    {
                        if (sendOptions.Data.LinkType < minType)
                        {
                            minType = sendOptions.Data.LinkType;
                        }
                    }
                }

                // LinkTypeAvailable reads this value during the next RefreshControl, so a change
                // appears only after a refresh.
                SharedWrappedInspector.MailParameters.MinLinkType = minType;
            }
        }

        /// <summary>
        /// Gets if the link type value is supported to be shown and adds it to the link type combobox.
        /// </summary>
        /// <param name="type">The link type.</param>
        /// <returns>True, if the value is has to be shown; else, false.</returns>
        private bool LinkTypeAvailable(SendLinkType type)
        {
            // Relies on the enum ordering: a type is offered when it is not below the minimum, and
            // its display text is then appended to cboLinkType as well.
            if (type >= mSharedWrappedInspector.MailParameters.MinLinkType)
            {
                cboLinkType.Items.Add(EvdavexMethods.SendLinkTypeToText(type));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the minimum dates of the date pickers and registers their change handlers.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The argument.</param>
        private void LinkOptionsControlLoad(object sender, EventArgs e)
        {
            // Update minimum dates.
            dtpValidTill.MinDate = DateTime.Today.AddDays(1);
            // Both pickers start at tomorrow, so today and earlier dates cannot be chosen.
            dtmReminder.MinDate = DateTime.Today.AddDays(1);

            // Call function when value of date picker is changed.
            dtpValidTill.ValueChanged += ValidTillValueChanged;
            // Attached here rather than in the designer, so value changes made before Load do not
            // write back into MailParameters. After Load, the assignments in RefreshControl fire
            // these handlers too.
            dtmReminder.ValueChanged += ReminderValueChanged;
        }

        /// <summary>
        /// Updates the enabled and visible state of the controls.
        /// </summary>
        private void SetItemsEnableAndVisible()
        {
            // Dataroom links hide the format choice and lock the date, reminder and recipients
            // controls; the type combo and the protect panel stay as they are.
            if (mSharedWrappedInspector.MailParameters.LinkType == SendLinkType.Dataroom)
            {
                formatPanel.Visible = false;
                dtpValidTill.Enabled = false;
                dtmReminder.Enabled = false;
                checkboxSetReminder.Enabled = false;
                showRecipientsInMail.Enabled = false;
            }
            else
            {
                // The format choice is shown only when there is at least one associated item, and
                // the reminder picker follows the checkbox.
                formatPanel.Visible = mSharedWrappedInspector.MailParameters.AssociatedItemCount >= 1;
                dtpValidTill.Enabled = true;
                dtmReminder.Enabled = checkboxSetReminder.Checked;
                checkboxSetReminder.Enabled = true;
                showRecipientsInMail.Enabled = true;
            }
        }

        /// <summary>
        /// Changes the currently used link format.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The argument.</param>
        private void CboLinkFormatSelectionChangeCommitted(object sender, EventArgs e)
        {
            // Compares with the untranslated literal added in RefreshControl, so both the original
            // format and the no-format placeholder count as not Brainmark. The choice is also
            // recorded as UserSetBrainmarkFormat.
            if (cboLinkFormat.SelectedItem.ToString() == "Brainmark")
            {
                mSharedWrappedInspector.MailParameters.UserSetBrainmarkFormat = true;
                SharedWrappedInspector.MailParameters.DownloadBrainmark = true;
            }
            else
            {
                mSharedWrappedInspector.MailParameters.UserSetBrainmarkFormat = false;
                SharedWrappedInspector.MailParameters.DownloadBrainmark = false;
            }
        }

        /// <summary>
        /// Enables or disables the date(time)picker controlling the reminder.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The argument.</param>
        private void ReminderCheckboxCheckedChanged(object sender, EventArgs e)
        {
            // Keeps the picker and MailParameters.SetReminder in step with the checkbox; this also
            // fires when RefreshControl sets Checked.
            dtmReminder.Enabled = checkboxSetReminder.Checked;
            SharedWrappedInspector.MailParameters.SetReminder = checkboxSetReminder.Checked;
        }

        /// <summary>
        /// Handles the ValueChanged event of the reminder date picker.
        /// </summary>
        /// <param name="sender">The date picker as object.</param>
        /// <param name="e">Event information.</param>
        private void ReminderValueChanged(object sender, EventArgs e)
        {
            // Rounds up to whole days from now. Example: a value about 2.9 days ahead, because a
            // few hours have passed since the picker was filled, still gives 3.
            SharedWrappedInspector.MailParameters.ReminderDays = (int)Math.Ceiling((dtmReminder.Value - DateTime.Now).TotalDays);
        }

        /// <summary>
        /// Handles the ValueChanged event of the validity date picker.
        /// </summary>
        /// <param name="sender">The date picker as object.</param>
        /// <param name="e">Event information.</param>
        private void ValidTillValueChanged(object sender, EventArgs e)
        {
            // Measured from midnight today. Example: a chosen date seven days ahead at midnight
            // gives exactly 7, and any leftover time of day in the value rounds up.
            SharedWrappedInspector.MailParameters.ExpireDays = (int)Math.Ceiling((dtpValidTill.Value - DateTime.Today).TotalDays);
        }
        private void ShowRecipientsInMailCheckedChanged(object sender, EventArgs e)
        {   
            // Besides the mail parameters, the choice is written to the "ShowRecipients" setting
            // through the settings service, so it persists beyond this control.
            SharedWrappedInspector.MailParameters.ShowRecipients = showRecipientsInMail.Checked;

            // Keep users setting (should be displayed in every mail).
            DesignTime.SettingsService.SetSetting(
                "ShowRecipients",
                SharedWrappedInspector.MailParameters.ShowRecipients);

        }
        
        /// <summary>
        /// Handles the Click event of the selectProtectDataroomButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SelectProtectDataroomButtonClick(object sender, EventArgs e)
        {
            // The selector is disposed by the using block. Cancelling leaves the text box and
            // MailParameters untouched.
            using (var dataroomSelector = new DataroomSelectorForm(Globals.AddIn.ApplicationInfo))
            {
                if (dataroomSelector.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // The selected item's tag carries both the dataroom and the server it belongs to.
                // Both are stored, so later server calls such as UpdateMinLinkType use that
                // server.
                var itemTag = dataroomSelector.SelectedItem.GetTag();
                protectedDataroom.Text = itemTag.Dataroom.Name;

                mSharedWrappedInspector.MailParameters.AssociatedDataroom = itemTag.Dataroom;
                mSharedWrappedInspector.MailParameters.AssociatedServer = itemTag.Server;

                // Update recipient.
                mSharedWrappedInspector.AreAllRecipientsInDataroom();
                // Recomputes the mail's status after the dataroom and recipient check.
                mSharedWrappedInspector.MailParameters.UpdateStatus();
            }
        }

        /// <summary>
        /// Stores the current linktype.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CboLinkTypeSelectionChangeCommitted(object sender, EventArgs e)
        {
            // Recorded both as the user's explicit choice and as the active type. The panels are
            // then updated because a dataroom link hides the format panel and locks other
            // controls.
            mSharedWrappedInspector.MailParameters.UserSetLinkType = GetCurrentLinkType();

            SharedWrappedInspector.MailParameters.LinkType = mSharedWrappedInspector.MailParameters.UserSetLinkType;
            SetItemsEnableAndVisible();
        }

        private void BtnRefreshOnClick(object sender, EventArgs e)
        {
            // Clears the cache and resets remembered proxy-credential cancellations for all
            // servers. MinLinkType is then recomputed before RefreshControl, because
            // RefreshControl builds the type list from it.
            Cache.Instance.Clear();
            ServerHelper.ResetUserDecisionRememberCancelOfProxyCredentialsForAllServers(DesignTime.ServiceLocator);
            // UpdateMinLinkType is passed to UIThread and makes one server request per associated
            // item.
            this.UIThread(UpdateMinLinkType);
            this.RefreshControl();
        }

        /// <summary>
        /// Called from the constructor to apply translation keys to labels and accessible names;
        /// some accessible names reuse a description label's key. The refresh button gets empty
        /// text and only a translated tool tip.
        /// </summary>
        public void LocalizeAndSetAccessible()
        {
            lblLinkType.SetTranslatedText("lbl_LinkType");
            cboLinkType.SetTranslatedAccessibleName("Cbo_LinkOptionsControl_SecurityLevel_AccessibleName");
            lblTypeDescription.SetTranslatedText("lbl_TypeDescription");
            lblLinkFormat.SetTranslatedText("lbl_LinkFormat");
            cboLinkFormat.SetTranslatedAccessibleName("lbl_FormatDescription");
            lblFormatDescription.SetTranslatedText("lbl_FormatDescription");
            lblValidTill.SetTranslatedText("lbl_ValidTill");
            dtpValidTill.SetTranslatedAccessibleName("Dtp_LinkOptionsControl_ValidTill_AccessibleName");
            lblValidTillDescription.SetTranslatedText("lbl_ValidTillDescription");
            lblReminder.SetTranslatedText("lbl_AddReminder");
            checkboxSetReminder.SetTranslatedAccessibleName("Chk_LinkOptionsControl_Reminder_AccessibleName");
            dtmReminder.SetTranslatedAccessibleName("Lbl_ReminderDescription");
            lblReminderDescription.SetTranslatedText("Lbl_ReminderDescription");
            showRecipientsInMail.SetTranslatedText("lbl_showRecipientsInMail");
            protectedMailDataroomLabel.SetTranslatedText("Lbl_ProtectedMailDataroom");
            protectedDataroom.SetTranslatedAccessibleName("Txt_LinkOptionsControl_ProtectDataroom_AccessibleName");
            selectProtectDataroomButton.SetTranslatedText("Lbl_SelectDefaultProtectDataroom");
            selectProtectDataroomButton.SetTranslatedAccessibleName("Btn_LinkOptionsControl_SelectDefaultProtectDataroom_AccessibleName");
            btnRefresh.LocalizeButton(string.Empty, "Tooltip_Refresh", toolTip);
        }

        #endregion Utility
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the components container, which owns the tool tip;
            // base.Dispose then handles the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            
            base.Dispose(disposing);
        }
        #endregion Dispose
        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support - Do not modify the 
        /// contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkOptionsControl));
            this.cboLinkFormat = new System.Windows.Forms.ComboBox();
            this.lblLinkFormat = new System.Windows.Forms.Label();
            this.lblLinkType = new System.Windows.Forms.Label();
            this.cboLinkType = new System.Windows.Forms.ComboBox();
            this.lblValidTill = new System.Windows.Forms.Label();
            this.dtpValidTill = new System.Windows.Forms.DateTimePicker();
            this.lblFormatDescription = new System.Windows.Forms.Label();
            this.lblTypeDescription = new System.Windows.Forms.Label();
            this.lblValidTillDescription = new System.Windows.Forms.Label();
            this.dtmReminder = new System.Windows.Forms.DateTimePicker();
            this.lblReminderDescription = new System.Windows.Forms.Label();
            this.lblReminder = new System.Windows.Forms.Label();
            this.checkboxSetReminder = new System.Windows.Forms.CheckBox();
            this.typePanel = new System.Windows.Forms.Panel();
            this.formatPanel = new System.Windows.Forms.Panel();
            this.validTillPanel = new System.Windows.Forms.Panel();
            this.reminderPanel = new System.Windows.Forms.Panel();
            this.showRecipientsPanel = new System.Windows.Forms.Panel();
            this.showRecipientsInMail = new System.Windows.Forms.CheckBox();
            this.protectMailDataroomPanel = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.selectProtectDataroomButton = new System.Windows.Forms.Button();
            this.protectedDataroom = new System.Windows.Forms.TextBox();
            this.protectedMailDataroomLabel = new System.Windows.Forms.Label();
            this.buttonsDoc = new System.Windows.Forms.Panel();
            this.btnRefresh = new Evdavex.Client.Office.Core.Accessibility.EvdavexButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.typePanel.SuspendLayout();
            this.formatPanel.SuspendLayout();
            this.validTillPanel.SuspendLayout();
            this.reminderPanel.SuspendLayout();
            this.showRecipientsPanel.SuspendLayout();
            this.protectMailDataroomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.buttonsDoc.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboLinkFormat
            // 
            this.cboLinkFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinkFormat.FormattingEnabled = true;
            this.cboLinkFormat.Location = new System.Drawing.Point(6, 16);
            this.cboLinkFormat.Name = "cboLinkFormat";
            this.cboLinkFormat.Size = new System.Drawing.Size(166, 21);
            this.cboLinkFormat.TabIndex = 1;
            this.cboLinkFormat.SelectionChangeCommitted += new System.EventHandler(this.CboLinkFormatSelectionChangeCommitted);
            // 
            // lblLinkFormat
            // 
            this.lblLinkFormat.AutoSize = true;
            this.lblLinkFormat.Location = new System.Drawing.Point(3, 0);
            this.lblLinkFormat.Name = "lblLinkFormat";
            this.lblLinkFormat.Size = new System.Drawing.Size(42, 13);
            this.lblLinkFormat.TabIndex = 0;
            this.lblLinkFormat.Text = "Format:";
            // 
            // lblLinkType
            // 
            this.lblLinkType.AutoSize = true;
            this.lblLinkType.Location = new System.Drawing.Point(3, 0);
            this.lblLinkType.Name = "lblLinkType";
            this.lblLinkType.Size = new System.Drawing.Size(34, 13);
            this.lblLinkType.TabIndex = 0;
            this.lblLinkType.Text = "Type:";
            // 
            // cboLinkType
            // 
            this.cboLinkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinkType.FormattingEnabled = true;
            this.cboLinkType.Location = new System.Drawing.Point(6, 16);
            this.cboLinkType.Name = "cboLinkType";
            this.cboLinkType.Size = new System.Drawing.Size(232, 21);
            this.cboLinkType.TabIndex = 1;
            this.cboLinkType.SelectionChangeCommitted += new System.EventHandler(this.CboLinkTypeSelectionChangeCommitted);
            // 
            // lblValidTill
            // 
            this.lblValidTill.AutoSize = true;
            this.lblValidTill.Location = new System.Drawing.Point(3, 3);
            this.lblValidTill.Name = "lblValidTill";
            this.lblValidTill.Size = new System.Drawing.Size(49, 13);
            this.lblValidTill.TabIndex = 0;
            this.lblValidTill.Text = "Valid Till:";
            // 
            // dtpValidTill
            // 
            this.dtpValidTill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpValidTill.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpValidTill.Location = new System.Drawing.Point(6, 19);
            this.dtpValidTill.Name = "dtpValidTill";
            this.dtpValidTill.Size = new System.Drawing.Size(310, 20);
            this.dtpValidTill.TabIndex = 1;
            // 
            // lblFormatDescription
            // 
            this.lblFormatDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFormatDescription.Location = new System.Drawing.Point(19, 44);
            this.lblFormatDescription.Name = "lblFormatDescription";
            this.lblFormatDescription.Size = new System.Drawing.Size(315, 30);
            this.lblFormatDescription.TabIndex = 2;
            this.lblFormatDescription.Text = "The download format that the recipient will be able to view the document in.";
            // 
            // lblTypeDescription
            // 
            this.lblTypeDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTypeDescription.Location = new System.Drawing.Point(16, 53);
            this.lblTypeDescription.Name = "lblTypeDescription";
            this.lblTypeDescription.Size = new System.Drawing.Size(318, 30);
            this.lblTypeDescription.TabIndex = 2;
            this.lblTypeDescription.Text = "The type of links that will be created for the email.";
            // 
            // lblValidTillDescription
            // 
            this.lblValidTillDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValidTillDescription.Location = new System.Drawing.Point(19, 52);
            this.lblValidTillDescription.Name = "lblValidTillDescription";
            this.lblValidTillDescription.Size = new System.Drawing.Size(318, 45);
            this.lblValidTillDescription.TabIndex = 2;
            this.lblValidTillDescription.Text = "External links are only valid for a period of time.";
            // 
            // dtmReminder
            // 
            this.dtmReminder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtmReminder.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmReminder.Location = new System.Drawing.Point(27, 21);
            this.dtmReminder.Name = "dtmReminder";
            this.dtmReminder.Size = new System.Drawing.Size(289, 20);
            this.dtmReminder.TabIndex = 2;
            this.dtmReminder.Value = new System.DateTime(2013, 5, 29, 0, 0, 0, 0);
            // 
            // lblReminderDescription
            // 
            this.lblReminderDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReminderDescription.Location = new System.Drawing.Point(19, 56);
            this.lblReminderDescription.Name = "lblReminderDescription";
            this.lblReminderDescription.Size = new System.Drawing.Size(318, 43);
            this.lblReminderDescription.TabIndex = 3;
            this.lblReminderDescription.Text = "You can set a date to remind users to view the item.";
            // 
            // lblReminder
            // 
            this.lblReminder.AutoSize = true;
            this.lblReminder.Location = new System.Drawing.Point(3, 3);
            this.lblReminder.Name = "lblReminder";
            this.lblReminder.Size = new System.Drawing.Size(78, 13);
            this.lblReminder.TabIndex = 0;
            this.lblReminder.Text = "Add reminder  :";
            // 
            // checkboxSetReminder
            // 
            this.checkboxSetReminder.AutoSize = true;
            this.checkboxSetReminder.Location = new System.Drawing.Point(6, 25);
            this.checkboxSetReminder.Name = "checkboxSetReminder";
            this.checkboxSetReminder.Size = new System.Drawing.Size(15, 14);
            this.checkboxSetReminder.TabIndex = 1;
            this.checkboxSetReminder.UseVisualStyleBackColor = true;
            this.checkboxSetReminder.CheckedChanged += new System.EventHandler(this.ReminderCheckboxCheckedChanged);
            // 
            // typePanel
            // 
            this.typePanel.Controls.Add(this.cboLinkType);
            this.typePanel.Controls.Add(this.lblLinkType);
            this.typePanel.Controls.Add(this.lblTypeDescription);
            this.typePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.typePanel.Location = new System.Drawing.Point(0, 31);
            this.typePanel.Name = "typePanel";
            this.typePanel.Size = new System.Drawing.Size(337, 84);
            this.typePanel.TabIndex = 1;
            // 
            // formatPanel
            // 
            this.formatPanel.Controls.Add(this.cboLinkFormat);
            this.formatPanel.Controls.Add(this.lblLinkFormat);
            this.formatPanel.Controls.Add(this.lblFormatDescription);
            this.formatPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.formatPanel.Location = new System.Drawing.Point(0, 115);
            this.formatPanel.Name = "formatPanel";
            this.formatPanel.Size = new System.Drawing.Size(337, 82);
            this.formatPanel.TabIndex = 2;
            // 
            // validTillPanel
            // 
            this.validTillPanel.Controls.Add(this.dtpValidTill);
            this.validTillPanel.Controls.Add(this.lblValidTill);
            this.validTillPanel.Controls.Add(this.lblValidTillDescription);
            this.validTillPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.validTillPanel.Location = new System.Drawing.Point(0, 197);
            this.validTillPanel.Name = "validTillPanel";
            this.validTillPanel.Size = new System.Drawing.Size(337, 100);
            this.validTillPanel.TabIndex = 3;
            // 
            // reminderPanel
            // 
            this.reminderPanel.Controls.Add(this.dtmReminder);
            this.reminderPanel.Controls.Add(this.checkboxSetReminder);
            this.reminderPanel.Controls.Add(this.lblReminder);
            this.reminderPanel.Controls.Add(this.lblReminderDescription);
            this.reminderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.reminderPanel.Location = new System.Drawing.Point(0, 297);
            this.reminderPanel.Name = "reminderPanel";
            this.reminderPanel.Size = new System.Drawing.Size(337, 101);
            this.reminderPanel.TabIndex = 4;
            // 
            // showRecipientsPanel
            // 
            this.showRecipientsPanel.Controls.Add(this.showRecipientsInMail);
            this.showRecipientsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.showRecipientsPanel.Location = new System.Drawing.Point(0, 398);
            this.showRecipientsPanel.Name = "showRecipientsPanel";
            this.showRecipientsPanel.Size = new System.Drawing.Size(337, 61);
            this.showRecipientsPanel.TabIndex = 5;
            // 
            // showRecipientsInMail
            // 
            this.showRecipientsInMail.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.showRecipientsInMail.Location = new System.Drawing.Point(6, 3);
            this.showRecipientsInMail.Name = "showRecipientsInMail";
            this.showRecipientsInMail.Size = new System.Drawing.Size(328, 54);
            this.showRecipientsInMail.TabIndex = 0;
            this.showRecipientsInMail.Text = "Show recipients in mail when sending non-dataroom link type";
            this.showRecipientsInMail.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.showRecipientsInMail.UseVisualStyleBackColor = true;
            this.showRecipientsInMail.CheckedChanged += new System.EventHandler(this.ShowRecipientsInMailCheckedChanged);
            // 
            // protectMailDataroomPanel
            // 
            this.protectMailDataroomPanel.Controls.Add(this.pictureBox2);
            this.protectMailDataroomPanel.Controls.Add(this.selectProtectDataroomButton);
            this.protectMailDataroomPanel.Controls.Add(this.protectedDataroom);
            this.protectMailDataroomPanel.Controls.Add(this.protectedMailDataroomLabel);
            this.protectMailDataroomPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.protectMailDataroomPanel.Location = new System.Drawing.Point(0, 459);
            this.protectMailDataroomPanel.Name = "protectMailDataroomPanel";
            this.protectMailDataroomPanel.Size = new System.Drawing.Size(337, 68);
            this.protectMailDataroomPanel.TabIndex = 6;
            this.protectMailDataroomPanel.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(5, 32);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            // 
            // selectProtectDataroomButton
            // 
            this.selectProtectDataroomButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selectProtectDataroomButton.Location = new System.Drawing.Point(259, 30);
            this.selectProtectDataroomButton.Name = "selectProtectDataroomButton";
            this.selectProtectDataroomButton.Size = new System.Drawing.Size(75, 23);
            this.selectProtectDataroomButton.TabIndex = 2;
            this.selectProtectDataroomButton.Text = "Browse";
            this.selectProtectDataroomButton.UseVisualStyleBackColor = true;
            this.selectProtectDataroomButton.Click += new System.EventHandler(this.SelectProtectDataroomButtonClick);
            // 
            // protectedDataroom
            // 
            this.protectedDataroom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.protectedDataroom.Location = new System.Drawing.Point(27, 32);
            this.protectedDataroom.Name = "protectedDataroom";
            this.protectedDataroom.ReadOnly = true;
            this.protectedDataroom.Size = new System.Drawing.Size(226, 20);
            this.protectedDataroom.TabIndex = 1;
            // 
            // protectedMailDataroomLabel
            // 
            this.protectedMailDataroomLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.protectedMailDataroomLabel.Location = new System.Drawing.Point(3, 3);
            this.protectedMailDataroomLabel.Name = "protectedMailDataroomLabel";
            this.protectedMailDataroomLabel.Size = new System.Drawing.Size(331, 24);
            this.protectedMailDataroomLabel.TabIndex = 0;
            this.protectedMailDataroomLabel.Text = "Transfer protected messages to this Dataroom:";
            // 
            // buttonsDoc
            // 
            this.buttonsDoc.Controls.Add(this.btnRefresh);
            this.buttonsDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonsDoc.Location = new System.Drawing.Point(0, 0);
            this.buttonsDoc.Name = "buttonsDoc";
            this.buttonsDoc.Size = new System.Drawing.Size(337, 31);
            this.buttonsDoc.TabIndex = 0;
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleName = "";
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(308, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(26, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.TextKeyAccessibleName = "";
            this.btnRefresh.TextKeyName = "";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefreshOnClick);
            // 
            // LinkOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.protectMailDataroomPanel);
            this.Controls.Add(this.showRecipientsPanel);
            this.Controls.Add(this.reminderPanel);
            this.Controls.Add(this.validTillPanel);
            this.Controls.Add(this.formatPanel);
            this.Controls.Add(this.typePanel);
            this.Controls.Add(this.buttonsDoc);
            this.Name = "LinkOptionsControl";
            this.Size = new System.Drawing.Size(337, 591);
            this.Load += new System.EventHandler(this.LinkOptionsControlLoad);
            this.typePanel.ResumeLayout(false);
            this.typePanel.PerformLayout();
            this.formatPanel.ResumeLayout(false);
            this.formatPanel.PerformLayout();
            this.validTillPanel.ResumeLayout(false);
            this.validTillPanel.PerformLayout();
            this.reminderPanel.ResumeLayout(false);
            this.reminderPanel.PerformLayout();
            this.showRecipientsPanel.ResumeLayout(false);
            this.protectMailDataroomPanel.ResumeLayout(false);
            this.protectMailDataroomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.buttonsDoc.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
    }
}
