/*
 * Turns a mail whose only attachment matches a recorded sent item into a mail that carries a
 * server link to that item instead of the file. CheckForSentItem fetches the item, its dataroom
 * and its send options, and adjusts the mail parameters through CheckCanDownload. It then hands
 * the tag to InsertLink, which runs on a background task. InsertLink may clear earlier links and
 * recheck recipients, writes the link into the Word editor or the raw body, and raises
 * LinksInserted with true or false. A handler hooked before the insert deletes the attachments
 * once LinksInserted reports success, so the link takes the file's place.
 */
namespace Evdavex.Client.Office.Core.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using SydaRel.EvdavexServices;

    using Evdavex.Client.Common;
    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Service;
    using Evdavex.Client.Common.ServerOperations.Enums;
    using Evdavex.Client.Common.ServerOperations.Services;
    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Common.Setting;
    using Evdavex.Client.Tools.Helpers;
    using Evdavex.Client.Tools.Wrappers;
    using Evdavex.Client.Office.Core.Converters;
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Office.Core.Logging;
    using Evdavex.Client.Office.Core.Outlook;
    using Evdavex.Client.Office.Core.Service;
    using Evdavex.Client.Office.Core.Util;
    using Evdavex.Globalization;
    using Evdavex.Common;

    using Outlook = Microsoft.Office.Interop.Outlook;
    using Task = System.Threading.Tasks.Task;

    /// <summary>
    /// IStripOnSendFromOtherAddinService
    /// </summary>
    public class StripOnSendFromOtherAddinService : IStripOnSendFromOtherAddinService
    {
        #region fields

        /// <summary>
        /// LinksInserted
        /// </summary>
        public event EventHandler<DataLoadEventArgs<bool>> LinksInserted;

        private readonly ITranslationService translationService;

        private readonly ISettingsService settingsService;

        /// <summary>
        /// Owner window for the error and yes/no dialogs shown while checking and inserting links.
        /// </summary>
        private readonly IWin32Window win32Window;

        private readonly IApplicationInfo applicationInfo;

        /// <summary>
        /// The one Outlook mail that every method reads and changes; it is fixed for the life of
        /// this instance.
        /// </summary>
        private readonly Outlook.MailItem mailItem;

        #endregion

        public StripOnSendFromOtherAddinService(ITranslationService translationService, ISettingsService settingsService, IApplicationInfo applicationInfo, IWin32Window win32Window, Outlook.MailItem mailItem)
        {
            this.translationService = translationService;
            this.settingsService = settingsService;
            this.win32Window = win32Window;
            this.applicationInfo = applicationInfo;
            this.mailItem = mailItem;
        }

        #region public methods

        /// <summary>
        /// Check for a sent item contained
        /// </summary>
        /// <param name="wordEditor"></param>
        /// <param name="mailParameters"></param>
        public void CheckForSentItem(Microsoft.Office.Interop.Word.Document wordEditor, MailParameters mailParameters)
        {
            // Runs only when the setting is on and the mail has exactly one attachment; with zero
            // or several attachments nothing happens.
            if (settingsService.StripOnSendFromExcelWordOrPowerpoint && this.mailItem.Attachments.Count == 1)
            {
                // Outlook collections are 1-based, so index 1 is the single attachment.
                var attachment = this.mailItem.Attachments[1];
                // Looks up a stored sent-item record by the attachment's display name; null means
                // the attachment is not a known sent item and the method does nothing.
                var sentItem = settingsService.FindSendItem(attachment.DisplayName);
                if (sentItem != null)
                {
                    Logger.Write("CheckForSentItem(): Found object ID [ " + sentItem.ItemId + " ] Server [ " + sentItem.ServerUrl + " ]");
                    // A server URL that no longer resolves to a configured server ends the check
                    // quietly, after logging.
                    var server = ServerHelper.GetServer(sentItem.ServerUrl, DesignTime.ServiceLocator);
                    if (server == null)
                    {
                        Logger.Write("CheckForSentItem(): Could not find server");
                        return;
                    }

                    // Any result other than Success stops here, so the attachment stays in the
                    // mail.
                    var item = server.GetItem(sentItem.ItemId, 0);
                    if (item.Result != RequestResultCode.Success)
                    {
                        Logger.Write("CheckForSentItem(): Unable to get item");
                        return;
                    }

                    var itemData = item.Data;
                    var dataroom = server.GetDataroom(itemData.DataroomID).Data;
                    // The tag is typed as a plain send link, so CheckCanDownload takes its
                    // sendLink branch for it.
                    var tag = new ItemTag(server, new Recent(ServerWrappedObjectConverter.TreeItemConvert(itemData.ID, server), OneClientComponentType.Any, RecentObjectType.Document))
                        {
                            TreeItem = itemData as TreeItem,
                            Dataroom = dataroom,
                            ItemType = ItemType.sendLink
                        };

                    // The server's send options for this object decide the download and
                    // link-security limits applied below.
                    var sendResult = server.GetSendOptions(tag.ObjectID);
                    if (sendResult.Result != RequestResultCode.Success)
                    {
                        UserInteractionHelper.Instance.NotifyError(
                            new WindowWrapper(win32Window),
                            this.translationService.Translate("MsgText_UnableToSendOptions"),
                            null,
                            false);
                        return;
                    }

                    // The DownloadTag must be set before CheckCanDownload, which reads its
                    // CanDownload, MinimumLinkSecurity and ExpireDays.
                    tag.DownloadTag = new DownloadTag(sendResult.Data);
                    if (!CheckCanDownload(tag, mailParameters))
                    {
                        return;
                    }

                    // The handler is added before InsertLink starts its background task, so a
                    // successful insert reaches OnLinksInserted and removes the attachments.
                    LinksInserted += (sender, e) => this.OnLinksInserted(sender, e, this.mailItem);
                    InsertLink(new[] { tag }, false, wordEditor, mailParameters);
                    // Records the item as recent right after the insert is queued, without waiting
                    // for the background task to finish.
                    settingsService.AddRecent(new Recent(ServerWrappedObjectConverter.ItemTagConvert(tag), OneClientComponentType.Any, RecentObjectType.Document), OneClientComponentType.Any);
                }
            }
        }

        /// <summary>
        /// CheckCanDownload
        /// </summary>
        /// <param name="tag">tag</param>
        /// <param name="mailParameters">mailParameters</param>
        /// <returns>bool</returns>
        public bool CheckCanDownload(ItemTag tag, MailParameters mailParameters)
        {
            // Only the three link item types can be sent; any other type returns false and leaves
            // the parameters unchanged.
            if (tag.ItemType != ItemType.sendLink && tag.ItemType != ItemType.sharedSendLink && tag.ItemType != ItemType.roomFolderLink)
            {
                return false;
            }

            // Keeps the caller's link type from before any change, so the minimum-security test
            // below compares against the requested value and not one set earlier in this method.
            var requiredLinkSecurity = mailParameters.LinkType;
            if (tag.ItemType == ItemType.sharedSendLink || tag.ItemType == ItemType.roomFolderLink)
            {
                // Shared send links and room folder links get fixed values: PIN by SMS, 60 expiry
                // days and a maximum of 365, whatever the caller asked for.
                mailParameters.MinLinkType = SendLinkType.Sendlink_PINisSMS;
                mailParameters.LinkType = SendLinkType.Sendlink_PINisSMS;
                mailParameters.MaxExpireDays = 365;
                mailParameters.ExpireDays = 60;
            }
            else if (tag.ItemType == ItemType.sendLink)
            {
                // Set LinkSecurity to PIN via SMS if Downloading not allowed
                if (!tag.DownloadTag.CanDownload)
                {
                    // These PIN-by-SMS values can still be raised by the minimum-security step
                    // below, which runs afterwards and overwrites both fields.
                    mailParameters.LinkType = SendLinkType.Sendlink_PINisSMS;
                    mailParameters.MinLinkType = SendLinkType.Sendlink_PINisSMS;
                }

                // Turn off Brainmark Download if Original Download is allowed
                if (tag.DownloadTag.DownloadOriginal && mailParameters.DownloadBrainmark)
                {
                    mailParameters.DownloadBrainmark = false;
                }

                // Change Security if requirementes not met
                if (requiredLinkSecurity < tag.DownloadTag.MinimumLinkSecurity)
                {
                    // Relies on the ordering of the SendLinkType enum. A requested type that sorts
                    // below the server minimum is raised to that minimum, and both the current and
                    // the lowest allowed type are set to it.
                    mailParameters.MinLinkType = tag.DownloadTag.MinimumLinkSecurity;
                    mailParameters.LinkType = tag.DownloadTag.MinimumLinkSecurity;
                }

                // Change Expiration Days if requirements not met
                if (mailParameters.ExpireDays > tag.DownloadTag.ExpireDays)
                {
                    // Expiry is clamped down to the server limit. Example: 90 requested with a
                    // server limit of 30 becomes 30, while 14 requested stays 14.
                    mailParameters.ExpireDays = tag.DownloadTag.ExpireDays;
                }

                // Deny Brainmark Download if not allowed
                if (!tag.DownloadTag.DownloadBrainmark)
                {
                    mailParameters.AllowDownloadBrainmark = false;
                }

                // Deny Original Download if not allowed
                if (!tag.DownloadTag.DownloadOriginal)
                {
                    mailParameters.AllowDownloadOriginal = false;
                }

                // change max LinkExpirationDate if requirements not met
                if (mailParameters.MaxExpireDays > tag.DownloadTag.ExpireDays)
                {
                    // With a server limit of 30, a maximum of 365 becomes 30, so the user cannot
                    // pick a later expiry than the server allows.
                    mailParameters.MaxExpireDays = tag.DownloadTag.ExpireDays;
                }
            }

            // Reached for every link type, so true only means the type is sendable; the limits are
            // passed back through the changed mailParameters.
            return true;
        }

        /// <summary>
        /// Inserts link into Word document for later inserting into outgoing mail body
        /// </summary>
        /// <param name="itemTags">The selected item at the moment of history mail generation</param>
        /// <param name="addInLine">add link in line if answer or forward</param>
        /// <param name="wordEditor">The active Word document instance</param>
        /// <param name="mailParameters">The parameters to be used when the outgoing mail is sent</param>
        public void InsertLink(ItemTag[] itemTags, bool addInLine, Microsoft.Office.Interop.Word.Document wordEditor, MailParameters mailParameters)
        {
            // The work runs as a long-running task on the default scheduler, off the calling
            // thread, and its outcome is reported only through LinksInserted.
            System.Threading.Tasks.TaskScheduler scheduler = System.Threading.Tasks.TaskScheduler.Default;
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    ItemTag linkTag = null;
                    // Without a mail item the task ends without raising LinksInserted at all.
                    if (this.mailItem == null)
                    {
                        return;
                    }

                    // Checks the associated items against the current body text before new links
                    // are added.
                    mailParameters.ConfirmAssociatedItems(ItemHelper.GetBody(this.mailItem));
                    // First pass: every tag must have send options and pass CheckCanDownload
                    // before any link is written. One failure stops the whole batch.
                    foreach (var itemTag in itemTags)
                    {
                        // if item has something wrong, download the sendoptions it from the service and update the DownloadTag
                        if (itemTag.DownloadTag == null)
                        {
                            // A send link without options is refetched from its server. A failed
                            // request raises LinksInserted with false and the server error.
                            if (itemTag.ItemType == ItemType.sendLink)
                            {
                                var sendOptions = itemTag.Server.GetSendOptions(itemTag.ObjectID);
                                if (sendOptions.Result != RequestResultCode.Success)
                                {
                                    this.ErrorActionPerformed(sendOptions.Error);
                                    return;
                                }

                                itemTag.DownloadTag = new DownloadTag(sendOptions.Data);
                            }
                            else
                            {
                                // Other link types get local defaults instead: PIN by SMS with 60
                                // expiry days.
                                itemTag.DownloadTag = new DownloadTag(new SendOptions
                                    {
                                        LinkType = SendLinkType.Sendlink_PINisSMS,
                                        ExpireDays = 60
                                    });
                            }
                        }

                        // A rejected tag raises LinksInserted with false and no exception, and no
                        // link is inserted for any tag.
                        if (!CheckCanDownload(itemTag, mailParameters))
                        {
                            this.ErrorActionPerformed(null);
                            return;
                        }
                    }

                    // The first tag alone decides the server and dataroom of the mail, so all tags
                    // are assumed to come from the same dataroom.
                    linkTag = itemTags[0];
                    // An empty URL or an id of -1 means the mail is not yet tied to any server or
                    // dataroom.
                    var currentServerUrl = mailParameters.AssociatedServer != null ? mailParameters.AssociatedServer.URLWithoutProtocol : string.Empty;
                    var currentDataroomId = mailParameters.AssociatedDataroom != null ? mailParameters.AssociatedDataroom.ID : -1;
                    var serverUrl = linkTag.Server.URLWithoutProtocol;
                    var dataroomId = linkTag.Dataroom.ID;

                    // Earlier links are only reconsidered when the mail is already tied to both a
                    // server and a dataroom.
                    if (!string.IsNullOrWhiteSpace(currentServerUrl) && currentDataroomId != -1)
                    {
                        // A protected mail that has not had a link added yet is cleared before the
                        // new link goes in.
                        if (mailParameters.Protect && !mailParameters.HasHadLinkAdded)
                        {
                            this.ClearLinks(wordEditor, mailParameters);
                            currentServerUrl = null;
                        }
                        else if (serverUrl != currentServerUrl || dataroomId != currentDataroomId)
                        {
                            // When the dataroom changes and no items are associated, links are
                            // cleared without asking. With items present the user must confirm.
                            if (mailParameters.AssociatedItemCount == 0)
                            {
                                this.ClearLinks(wordEditor, mailParameters);
                                currentServerUrl = null;
                            }
                            else
                            {
                                // Answering No ends the task with the old links kept and without
                                // raising LinksInserted.
                                if (UserInteractionHelper.Instance.AskQuestionYesNo(new WindowWrapper(win32Window), "MsgText_DifferentDataroomRemoveLinks", null, UserInteractionResult.Yes, true) == UserInteractionResult.No)
                                {
                                    return;
                                }

                                this.ClearLinks(wordEditor, mailParameters);
                                currentServerUrl = null;
                            }
                        }
                    }

                    // The mail is now tied to the first tag's server and dataroom, which later
                    // recipient checks rely on.
                    mailParameters.AssociatedServer = linkTag.Server;
                    mailParameters.AssociatedDataroom = linkTag.Dataroom;

                    #region get email encryption

                    if (this.settingsService.CheckDataroomMailEncryptionSetting)
                    {
                        // The flag limits the dataroom encryption lookup to once per set of mail
                        // parameters.
                        if (!mailParameters.HasCheckedDataroomMailEncryption)
                        {
                            mailParameters.HasCheckedDataroomMailEncryption = true;

                            // Reads the dataroom property as a string. Only the exact value "1"
                            // turns protection on, and nothing here ever turns it off.
                            string emailEncryption =
                                linkTag.Dataroom.Properties.Where(mt => mt.Key == "EncryptOutgoingEmail").Select(mu => mu.Value as string).FirstOrDefault();

                            if (!string.IsNullOrWhiteSpace(emailEncryption))
                            {
                                if (emailEncryption == "1")
                                {
                                    mailParameters.Protect = true;
                                }
                            }
                        }
                    }

                    #endregion

                    // The recipient check runs only while no link has been added to the mail yet.
                    if (!mailParameters.HasHadLinkAdded)
                    {
                        this.CheckDataroomRecipients(mailParameters);
                    }

                    // Second pass: each tag is registered as an associated item and its link is
                    // written into the mail.
                    foreach (var itemTag in itemTags)
                    {
                        mailParameters.AddAssociatedItem(itemTag.TreeItem, itemTag.DownloadTag);
                        Logger.Write("Adding Item ID [ " + itemTag.ObjectID + " ] to mail");

                        if (wordEditor == null)
                        {
                            // Without a Word editor the body is edited directly. A plain or rich
                            // body gets the link text and a carriage return put in front of the
                            // existing text.
                            if (this.mailItem.BodyFormat != Outlook.OlBodyFormat.olFormatHTML)
                            {
                                this.mailItem.Body = EvdavexMailLink.GetLink(itemTag.ObjectID) + " \r" + this.mailItem.Body;
                            }
                            else
                            {
                                // Finds the first ">" after "<body", so the anchor lands at the
                                // start of the body content. For "<html><body class=x>Hi" the
                                // index is 20 and the link goes before "Hi". A body without
                                // "<body" would make IndexOf throw, ending in a false
                                // LinksInserted.
                                int index = this.mailItem.HTMLBody.IndexOf(">", this.mailItem.HTMLBody.IndexOf("<body", StringComparison.OrdinalIgnoreCase), StringComparison.OrdinalIgnoreCase) + 1;
                                this.mailItem.HTMLBody = this.mailItem.HTMLBody.Insert(
                                    index,
                                    "<a href=\"" + EvdavexMailLink.GetLink(itemTag.ObjectID) + "\">" + itemTag.Name + "</a><br/>");
                            }
                        }
                        else
                        {
                            // Unless the link goes in line, the cursor is moved to the first line,
                            // so the link appears at the top of the document.
                            if (!addInLine)
                            {
                                object item = Microsoft.Office.Interop.Word.WdGoToItem.wdGoToLine;
                                object direction = Microsoft.Office.Interop.Word.WdGoToDirection.wdGoToFirst;
                                wordEditor.GoTo(ref item, ref direction, Type.Missing, Type.Missing).Select();
                            }

                                        // The link is placed at the Word application's current
                                        // selection, whether the GoTo above set it or the user's
                                        // cursor did.
                                        Microsoft.Office.Interop.Word.Selection selection = wordEditor.Application.Selection;
                                        Microsoft.Office.Interop.Word.Range range = selection.Range;
                            
                            // A plain-text mail gets the bare link text, because a plain body
                            // cannot hold hyperlinks.
                            if (this.mailItem.BodyFormat == Outlook.OlBodyFormat.olFormatPlain)
                            {
                                selection.InsertAfter(EvdavexMailLink.GetLink(itemTag.ObjectID));
                                if (addInLine)
                                {
                                    // In line, several tags are split by a carriage return, while
                                    // a single tag gets a trailing space.
                                    range.InsertAfter(itemTags.Length > 1 ? "\r" : " ");
                                    selection.Move();
                                }
                                else
                                {
                                    selection.InsertAfter("\r");
                                }
                            }
                            else
                            {
                                // Word's Hyperlinks.Add takes its optional arguments as object
                                // refs. The item name is passed as the text to display, and range2
                                // is the same range boxed as the anchor.
                                object address = EvdavexMailLink.GetLink(itemTag.ObjectID);
                                object range2 = range;
                                object extraInfo = itemTag.Name;
                                object missing = Type.Missing;
                                object direction = Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd;
                                try
                                {
                                    range.Hyperlinks.Add(range2, ref address, Type.Missing, Type.Missing, ref extraInfo, ref missing);
                                }
                                catch (Exception ex)
                                {
                                    // An exception whose message contains this code is retried
                                    // once with the same arguments. Any other error is rethrown to
                                    // the outer catch and reported as a failed insert.
                                    if (ex.Message.Contains("800A1007"))
                                    {
                                        range.Hyperlinks.Add(range2, ref address, Type.Missing, Type.Missing, ref extraInfo, ref missing);
                                    }
                                    else
                                    {
                                        throw;
                                    }
                                }

                                // Collapsing to the end puts the separator after the new hyperlink
                                // rather than replacing it.
                                range.Collapse(ref direction);
                                if (addInLine)
                                {
                                    range.InsertAfter(itemTags.Length > 1 ? "\r" : " ");
                                    range.Move();
                                }
                                else
                                {
                                    range.InsertAfter("\r");
                                }
                            }

                            // The COM references to the range and the selection are released for
                            // each tag, so each loop pass gets fresh ones.
                            if (range != null)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(range);
                                range = null;
                            }

                            if (selection != null)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(selection);
                                selection = null;
                            }
                        }
                    }

                    // Starts another long-running request for the dataroom's users. Its result is
                    // not used here, and the success event does not wait for it.
                    Task.Factory.StartNew(() => linkTag.Server.GetUsers(linkTag.Dataroom.ID), System.Threading.Tasks.TaskCreationOptions.LongRunning);
                    // Success is signalled only after every tag has been written; handlers such as
                    // OnLinksInserted then run on this background thread.
                    if (this.LinksInserted != null)
                    {
                        var args = new DataLoadEventArgs<bool> { Data = true };
                        this.LinksInserted(null, args);
                    }
                }
                catch (Exception e)
                {
                    // Any exception in the task, including a rethrown Word error, is logged and
                    // reported as false with the exception wrapped in a ServerException.
                    Logger.Write("InsertLink() Error: " + e);
                    if (this.LinksInserted != null)
                    {
                        var args = new DataLoadEventArgs<bool> { Data = false, Exception = new ServerException(e) };
                        this.LinksInserted(null, args);
                    }
                }
            }, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.LongRunning, scheduler);
        }

        /// <summary>
        /// Clears the links in the mail body
        /// </summary>
        /// <param name="wordEditor">The active Word document instance</param>
        /// <param name="mailParameters">The parameters to be used when the outgoing mail is sent</param>
        public void ClearLinks(Microsoft.Office.Interop.Word.Document wordEditor, MailParameters mailParameters)
        {
        #region remove
              
        // Remove tag
        // remove server
        // remove dataroom id
        // remove dataroom name
        // remove dataroom logo url
        // remove object ids
        ItemHelper.RemoveProperty(this.mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexTag");
        ItemHelper.RemoveProperty(this.mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexServer");
        ItemHelper.RemoveProperty(this.mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexDataroomID");
        ItemHelper.RemoveProperty(this.mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexDataroomName");
        ItemHelper.RemoveProperty(this.mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexDataroomLogoURL");
        ItemHelper.RemoveProperty(this.mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexObjectIDs");
        #endregion
        // Builds the link string for each associated item, so the Word hyperlinks can be matched
        // by exact address.
        List<string> associatedLinks = new List<string>();
        foreach (AssociatedItem associatedItem in mailParameters.GetAssociatedItems())
        {
            Logger.Write("ClearLinks( ): Got item [ " + associatedItem.Item.ID + " ]");
            associatedLinks.Add(EvdavexMailLink.GetLink(associatedItem.Item.ID));
        }

        // Matching hyperlinks are collected first and deleted in a second loop, so the Hyperlinks
        // collection is not changed while it is being enumerated.
        List<Microsoft.Office.Interop.Word.Hyperlink> hyperlinkList = new List<Microsoft.Office.Interop.Word.Hyperlink>();
        if (wordEditor != null)
        {
            foreach (Microsoft.Office.Interop.Word.Hyperlink link in wordEditor.Hyperlinks)
            {
                Logger.Write("ClearLinks( ): Found hyperlink [ " + StringUtil.SanitizeString(link.Address) + " ]");
                if (associatedLinks.Contains(link.Address))
                {
                    Logger.Write("ClearLinks( ): Add to remove list");
                    hyperlinkList.Add(link);
                }
            }
        }

        // Deleting the hyperlink's range removes both the link and its shown text from the
        // document.
        foreach (Microsoft.Office.Interop.Word.Hyperlink link in hyperlinkList)
        {
            Logger.Write("ClearLinks( ): Remove link");
            Microsoft.Office.Interop.Word.Range range = link.Range;
            object target = Type.Missing;
            object extraInfo = Type.Missing;
            range.Delete(ref target, ref extraInfo);
        }

        // Clears the associated items after the links are gone, so a later InsertLink starts from
        // an empty association.
        mailParameters.ClearAssociated();
    }

        /// <summary>
        /// Check if all recipients are a part of the Evdavex dataroom
        /// </summary>
        /// <param name="mailParameters">The parameters to be used when the outgoing mail is sent</param>
        public void AreAllRecipientsInDataroom(MailParameters mailParameters)
        {
            try
            {
                // Without an associated dataroom the flag is left as it was.
                if (mailParameters.AssociatedDataroom == null)
                {
                    return;
                }

                // A mail with no recipients counts as fully inside the dataroom.
                if (this.mailItem.Recipients.Count == 0)
                {
                    mailParameters.AreAllRecipientsInDataroom = true;
                    return;
                }

                // Only resolved recipients are checked, so unresolved entries never count as
                // problems.
                RecipientList mailRecipients = this.GetSmtpAddressForRecipients(this.mailItem);
                string visibleProblems = this.CheckVisibleRecipients(mailParameters, mailRecipients, mailParameters.AssociatedDataroom.ID);
                if (string.IsNullOrWhiteSpace(visibleProblems))
                {
                    mailParameters.AreAllRecipientsInDataroom = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("AreAllRecipientsInDataroom(): " + ex);
            }

            // Reached when some recipient was not found or when an exception was caught, so any
            // error is treated as recipients outside the dataroom.
            mailParameters.AreAllRecipientsInDataroom = false;
        }

        /// <summary>
        /// Get lost recipients
        /// </summary>
        /// <param name="mailParameters">The parameters to be used when the outgoing mail is sent</param>
        /// <param name="recipientList">The recipient list</param>
        /// <param name="dataroomID">int</param>
        /// <returns>string</returns>
        public string CheckVisibleRecipients(MailParameters mailParameters, RecipientList recipientList, int dataroomID)
        {
            string issueList = null;
            // The user list comes from the associated server. A failed request returns null, which
            // AreAllRecipientsInDataroom treats the same as no problems.
            var result = mailParameters.AssociatedServer.GetUsers(dataroomID);
            if (result.Result == RequestResultCode.Success)
            {
                int count = 0;
                foreach (EvdavexRecipient recipient in recipientList.GetAll())
                {
                    // Lists at most 10 missing addresses. Once 10 are collected, the next
                    // recipient adds "..." and stops the loop. With 12 missing, the result is 10
                    // lines followed by "...".
                    if (count == 10)
                    {
                        issueList += "...";
                        break;
                    }

                        bool found = false;
                        foreach (User user in result.Data.DataSource)
                        {
                            if (user.Email.ToLower().Trim() == recipient.SmtpAddress.ToLower().Trim())
                            {
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            issueList += recipient.SmtpAddress + Environment.NewLine;
                            count++;
                        }
                    }

                // Null or empty means every checked recipient was found in the dataroom's user
                // list.
                return issueList;
            }

            return issueList;
        }

        /// <summary>
        /// Find attachment
        /// </summary>
        /// <param name="attachmentName">The name of the attachment</param>
        /// <returns>Outlook.Attachment</returns>
        public Outlook.Attachment FindAttachment(string attachmentName)
        {
            // Returns the first attachment whose file name matches exactly, case-sensitive, or
            // null when none does.
            foreach (Outlook.Attachment attachment in this.mailItem.Attachments)
            {
                if (attachment.FileName == attachmentName)
                {
                    return attachment;
                }
            }

            return null;
        }

        /// <summary>
        /// Get SMTP Email addresses for all recipients
        /// </summary>
        /// <param name="mailItem">The mailitem</param>
        /// <returns>RecipientList</returns>
        public RecipientList GetSmtpAddressForRecipients(Outlook.MailItem mailItem)
        {
            var ret = new RecipientList();

            foreach (Outlook.Recipient recipient in mailItem.Recipients)
            {
                // Unresolved recipients are skipped, because they have no address to look up yet.
                if (!recipient.Resolved)
                {
                    continue;
                }

                // Adds whatever the wrapper returns for this recipient to the list.
                var recipientWrapper = new WrappedRecipient(recipient);
                ret.Add(recipientWrapper.GetEvdavexRecipients());
            }

            return ret;
        }

        /// <summary>
        /// AddRecipient
        /// </summary>
        /// <param name="emailAddresses">string[]</param>
        public void AddRecipient(string[] emailAddresses)
        {
            // Each address is added as typed, and all recipients are resolved once after the loop.
            foreach (var item in emailAddresses)
            {
                this.mailItem.Recipients.Add(item);
            }

            this.mailItem.Recipients.ResolveAll();
        }

        /// <summary>
        /// Check if all recipients are a part of the Evdavex dataroom
        /// </summary>
        /// <param name="mailParameters">The parameters to be used when the outgoing mail is sent</param>
        public void CheckDataroomRecipients(MailParameters mailParameters)
        {
            // The flag must be set before UpdateStatus, which runs after it in this order.
            this.AreAllRecipientsInDataroom(mailParameters);
            mailParameters.UpdateStatus();
        }

        #endregion

        /// <summary>
        /// Error action performed
        /// </summary>
        /// <param name="exceptionParameter">IServerException</param>
        private void ErrorActionPerformed(IServerException exceptionParameter)
        {
            if (this.LinksInserted != null)
            {
                var args = new DataLoadEventArgs<bool>
                    {
                        Data = false
                    };

                // A null argument, as used when CheckCanDownload rejects a tag, raises the event
                // with no exception attached.
                if (exceptionParameter != null)
                {
                    args.Exception = exceptionParameter;
                }

                this.LinksInserted(null, args);
            }
        }

        /// <summary>
        /// Subscribed by CheckForSentItem. On a successful insert it deletes every attachment of
        /// the given mail; on failure the attachments stay.
        /// </summary>
        private void OnLinksInserted(object sender, DataLoadEventArgs<bool> e, Outlook.MailItem item)
        {
            if (e.Data)
            {
                // ToList takes a snapshot first, so deleting attachments does not change the
                // collection being looped over.
                foreach (Outlook.Attachment attachment in item.Attachments.Cast<Outlook.Attachment>().ToList())
                {
                    attachment.Delete();
                }
            }
        }
    }
}
