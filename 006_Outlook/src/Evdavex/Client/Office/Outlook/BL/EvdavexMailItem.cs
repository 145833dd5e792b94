/*
 * Sends an Outlook mail through a dataroom server instead of sending the mail itself. Process
 * refuses while the link pane still has transfers running. Otherwise it starts a one-second timer
 * that opens a progress dialog on its own thread if the work runs long. It records the associated
 * documents on the original mail, asks the server for one token link per recipient, and builds a
 * copy of the mail for each recipient whose body carries that link. The copies are sent together
 * and the original is deleted. Process sets the shared fields _server and _md before the helpers
 * that read them run.
 */
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Exceptions;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Outlook;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Evdavex.Client.Office.Outlook.BL
{
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Exceptions;
    using Evdavex.Client.Common.Service;
    using Evdavex.Client.Common.ServerOperations.Enums;
    using Evdavex.Client.Common.Setting;
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Office.Core.Logging;
    using Evdavex.Client.Office.Core.Outlook;
    using Evdavex.Client.Office.Core.Util;
    using Evdavex.Client.Tools.Forms;
    using Evdavex.Client.Tools.Helpers;
    using HtmlAgilityPack;
    using Microsoft.Office.Interop.Outlook;
    using System.Linq;
    using System.Timers;
    using Excepts = Evdavex.Client.Common.Exceptions;

    /// <summary>
    /// Holds the mail, its inspector and the settings passed in; every other field is filled only
    /// during Process.
    /// </summary>
    public class EvdavexMailItem
    {
        private readonly ISettingsService _settingsService;
        private readonly MailItem _mailItem;
        private readonly WrappedInspector _wrappedInspector;

        /// <summary>
        /// Server reply from CreateMailItem; it stays null until Process assigns it, and
        /// GetUrlByEmail reads its TokenURLs.
        /// </summary>
        private SydaRel.EvdavexServices.MailItem _md;

        /// <summary>
        /// Set only by Process; the timer is set back to null once it fires or once the work
        /// completes.
        /// </summary>
        private ProgressForm _progressBar;
        private IServer _server;
        private Timer _timer;

        public EvdavexMailItem(ISettingsService settingsService, MailItem mailItem, WrappedInspector activeWrappedInspector)
        {
            _settingsService = settingsService;
            _mailItem = mailItem;
            _wrappedInspector = activeWrappedInspector;
        }

        /// <summary>
        /// Sends the mail through the dataroom: the server makes a link per recipient, and every
        /// recipient gets an own copy of the mail with that link in place of the item placeholders.
        /// Returns true (cancel) in every case, since the copies take the place of this mail.
        /// </summary>
        public bool Process()
        {
            // Uploads still running: the mail would go out without their links.
            if (HasManualAttachmentsLeft())
            {
                UserInteractionHelper.Instance.NotifyInformation(new Evdavex.Client.Tools.Wrappers.WindowWrapper(_wrappedInspector.Win32Window), "MsgText_UploadsNotFinished");
                return true;
            }

            var mailParameters = _wrappedInspector.MailParameters;
            _server = mailParameters.AssociatedServer;
            _progressBar = new ProgressForm(key => DesignTime.TranslationService.Translate(key), true);
            // The dialog is not shown here. After one second the tick starts a thread that shows
            // it, so work that ends sooner normally stops the timer before any dialog appears.
            _timer = new Timer(1000);
            _timer.Elapsed += ProgressTimer_Tick;
            _timer.Start();
            try
            {
                // Runs before the server call, so the mail carries its document references and is
                // saved even if the request below fails.
                SetReferencedItems();

                var recipients = _wrappedInspector.GetSmtpAddressForRecipients();
                // These item IDs go to the server and are passed again to CreateMailItem, where
                // each copy's body is rewritten.
                var tags = mailParameters.GetAssociatedItemIds();
                // CCEmails gets the CC addresses followed by the BCC addresses. The body is sent
                // as a UTF-8 HTML stream. DueDays is null unless a reminder is set.
                var result = _server.CreateMailItem(new SydaRel.EvdavexServices.CreateMailItemRequest
                {
                    CreateParameters = new SydaRel.EvdavexServices.CreateMailParameters
                    {
                        TOEmails = recipients.GetTo(),
                        CCEmails = recipients.GetCc().Concat(recipients.GetBcc()).ToArray(),
                        Subject = _mailItem.Subject,
                        AttachedItems = tags,
                        DataroomID = mailParameters.AssociatedDataroom.ID,
                        LinkType = mailParameters.LinkType,
                        ExpireDays = mailParameters.ExpireDays,
                        DueDays = mailParameters.SetReminder ? mailParameters.ReminderDays : (int?)null,
                        DownloadBrainmark = mailParameters.DownloadBrainmark,
                        DownloadOriginal = mailParameters.AllowDownloadOriginal
                    },
                    HtmlStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(ItemHelper.GetBody(_mailItem)))
                });
                // On failure the user sees the server's error message, or none when Error is null,
                // and true is returned, so the original mail is neither sent nor deleted.
                if (result.Result != RequestResultCode.Success)
                {
                    UserInteractionHelper.Instance.NotifyError(new Evdavex.Client.Tools.Wrappers.WindowWrapper(_wrappedInspector.Win32Window), result.Error == null ? null : result.Error.Message, null, false);
                    return true;
                }
                _md = result.Data;

                ChangeText(DesignTime.TranslationService.Translate("Lbl_ProgressSendingMails"));
                var mails = new MailItemCollection();
                foreach (var recipient in recipients.GetAll())
                {
                    // LinkExpiry is computed locally as today plus ExpireDays, in the current
                    // culture's short date format, so it can differ from the server's own expiry.
                    var mailItemProperties = new MailBodyReplacement.MailItemProperties
                    {
                        Recipient = recipient,
                        RecipientList = recipients,
                        LinkUrl = GetUrlByEmail(recipient),
                        ItemUrl = _server.URL + Evdavex.Client.Common.Constants.Web.DataroomURL + mailParameters.AssociatedDataroom.ID,
                        ServerUrl = _server.URL,
                        DataroomName = mailParameters.AssociatedDataroom.Name,
                        MailName = _mailItem.Subject,
                        LinkExpiry = DateTime.Now.AddDays(mailParameters.ExpireDays).ToShortDateString(),
                        Protect = mailParameters.Protect,
                        ShowRecipients = mailParameters.ShowRecipients
                    };
                    // Each copy is taken from the untouched original, so it starts with all
                    // recipients and the original body before CreateMailItem narrows it to one
                    // recipient.
                    mails.Add(CreateMailItem((MailItem)_mailItem.Copy(), tags, mailItemProperties));
                }
                // The original is deleted only after SendAll returns. If anything above throws,
                // the original remains and the finally block still closes the progress dialog.
                mails.SendAll();
                _mailItem.Delete();
                return true;
            }
            finally
            {
                // Runs on every exit: the normal return, the early return on server failure, and
                // exceptions.
                SetProgressBarComplete();
            }
        }

        /// <summary>
        /// Sets a flag property on the mail and appends one ReferencedItem per associated document
        /// to the collection already stored on the mail. Repeated calls therefore add further
        /// entries, and non-document items are skipped. The collection is serialized back into the
        /// property and the mail is saved.
        /// </summary>
        private void SetReferencedItems()
        {
            ItemHelper.SetProperty(_mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexRef", true, true);
            string serializedReferencedItems = ItemHelper.GetProperty(_mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexReferencedItems", string.Empty);
            ReferencedItemCollection references = new ReferencedItemCollection();
            if (!String.IsNullOrWhiteSpace(serializedReferencedItems))
            {
                // An empty or whitespace-only property keeps the new empty collection created
                // above.
                SerializeHelper.DeSerializeObject<ReferencedItemCollection>(serializedReferencedItems, out references);
            }
            foreach (var item in _wrappedInspector.MailParameters.GetAssociatedItems())
            {
                if (item.Item.Type == SydaRel.EvdavexServices.ItemType.Document)
                {
                    references.AddReferencedItem(new ReferencedItem(_server.URLWithoutProtocol, item.Item.Name, item.Item.ID));
                }
            }
            string b64data = SerializeHelper.SerializeObject<ReferencedItemCollection>(references);
            ItemHelper.SetProperty(_mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexReferencedItems", b64data);
            _mailItem.Save();
        }

        private MailItem CreateMailItem(MailItem copyFromItem, int[] tags, MailBodyReplacement.MailItemProperties mailItemProperties)
        {
            Logger.Write("CreateMailItem(): For recipient [ " + StringUtil.SanitizeEmail(mailItemProperties.Recipient.SmtpAddress) + " ]");
            // Removes from the end because the Recipients collection is 1-based, so Count is
            // always the index of the last entry.
            while (copyFromItem.Recipients.Count > 0)
            {
                copyFromItem.Recipients.Remove(copyFromItem.Recipients.Count);
            }

            Recipient newRecipient = copyFromItem.Recipients.Add(mailItemProperties.Recipient.SmtpAddress);
            newRecipient.Type = (int)mailItemProperties.Recipient.RecipientType;
            newRecipient.Resolve();

            var link = new ExternalLink(mailItemProperties.LinkUrl, mailItemProperties.ItemUrl);
            ExternalLink.ExternalLinks.Add(link);

            if (mailItemProperties.Protect)
            {
                copyFromItem.BodyFormat = OlBodyFormat.olFormatHTML;
                copyFromItem.HTMLBody = MailBodyReplacement.GetText(mailItemProperties, @"Evdavex.Client.Office.Outlook.Resources.html.protect_mail.htm");
                // The subject is built from the original mail's subject, not from the copy's.
                copyFromItem.Subject = DesignTime.TranslationService.Translate("Email_ProtectedEmailSubject") + ": " + StringUtil.ObfuscateString(StringUtil.RemoveEmailSubjectPrefix(_mailItem.Subject));
            }
            else
            {
                // Important detail: MailItem.Body always contains the text as it appears in the email's first representation
                //(https://msdn.microsoft.com/de-de/library/office/ff868136.aspx), so before sending we have to set it as the new Body/HTMLBody
                ItemHelper.SetBody(copyFromItem, EvdavexMailLink.ReplaceExternalLink(tags, mailItemProperties.LinkUrl, ItemHelper.GetBody(copyFromItem)));
                // The body is read again after the first SetBody, so the header is added to text
                // that already holds the link.
                ItemHelper.SetBody(copyFromItem, EvdavexMailHeader.AddHeaderToBody(ItemHelper.GetBody(copyFromItem), copyFromItem.BodyFormat, mailItemProperties));
            }

            // Saved so the new recipient and body are stored before SendAll runs.
            copyFromItem.Save();
            return copyFromItem;
        }

        private string GetUrlByEmail(EvdavexRecipient evdavexRecipient)
        {
            foreach (var tokenUrl in _md.TokenURLs)
            {
                if (tokenUrl.Key.ToLower().Equals(evdavexRecipient.SmtpAddress.ToLower()))
                {
                    return tokenUrl.Value;
                }
            }

            throw new NoTokenFoundException(string.Format(DesignTime.TranslationService.Translate("MsgText_CouldNotFindLinkForUsers"), evdavexRecipient.SmtpAddress));
        }

        /// <summary>
        /// Returns false when there is no inspector, no link pane or no browse control. Otherwise
        /// it asks the browse control whether transfers are still running.
        /// </summary>
        private bool HasManualAttachmentsLeft()
        {
            if (_wrappedInspector == null)
            {
                return false;
            }

            var pane = _wrappedInspector.InsertLinkPane;
            if (pane == null)
            {
                return false;
            }

            AddLinksPane2 addLinksPane = (AddLinksPane2)pane.Control;
            if (addLinksPane == null || addLinksPane.cntrlBrowse == null)
            {
                return false;
            }

            return addLinksPane.cntrlBrowse.HasOutstandingTransfers();
        }

        /// <summary>
        /// Skips a dialog that is already disposed.
        /// </summary>
        private void ChangeText(string text)
        {
            if (_progressBar != null && !_progressBar.IsDisposed)
            {
                _progressBar.SetText(text);
            }
        }

        /// <summary>
        /// Stopping the timer and setting it to null keeps a later tick from opening the dialog
        /// after the work has ended. CompleteProgress is called whether or not the dialog was ever
        /// shown.
        /// </summary>
        private void SetProgressBarComplete()
        {
            if (_timer != null)
            {
                _timer.Stop();
                _timer = null;
            }

            if (_progressBar != null)
            {
                _progressBar.CompleteProgress();
            }
        }

        /// <summary>
        /// Fires at most once: the timer is stopped and dropped, then a new thread shows the modal
        /// dialog while Process keeps running on its own thread.
        /// </summary>
        private void ProgressTimer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            _timer = null;
            Thread thread = new Thread(new ThreadStart(ShowProgressBar));
            thread.Start();
        }

        /// <summary>
        /// ShowDialog blocks this extra thread until the dialog closes. A dialog disposed before
        /// the thread gets here is not shown.
        /// </summary>
        private void ShowProgressBar()
        {
            if (_progressBar.IsDisposed)
            {
                return;
            }

            _progressBar.ShowDialog(_wrappedInspector == null ? null : _wrappedInspector.Win32Window);
        }
    }
}
