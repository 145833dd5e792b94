using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Evdavex.Client.Common.Constants;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Exceptions;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.ServerOperations.Services;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.BL;
using Evdavex.Client.Office.Core.DataContainer;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Forms;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Outlook;
using Evdavex.Client.Office.Core.Outlook.Transfers;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Services;
using Evdavex.Client.Office.Core.Service.FileTransfer.Transfers;
using Evdavex.Client.Office.Core.Translations;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Outlook.BL;
using Evdavex.Client.Tools;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Client.Tools.Wrappers;
using SydaRel.EvdavexServices;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools;
using Outlook = Microsoft.Office.Interop.Outlook;
using MailItem = Microsoft.Office.Interop.Outlook.MailItem;
using Task = System.Threading.Tasks.Task;
using Dataroom = SydaRel.EvdavexServices.Dataroom;
using Word = Microsoft.Office.Interop.Word;
using WdGoToItem = Microsoft.Office.Interop.Word.WdGoToItem;
using WdGoToDirection = Microsoft.Office.Interop.Word.WdGoToDirection;
using OlBodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat;
using WdCollapseDirection = Microsoft.Office.Interop.Word.WdCollapseDirection;
using Evdavex.Common;

namespace Evdavex.Client.Office.Outlook
{
    /// <summary>
    /// Wraps an <see cref="Inspector"/> that is available for the Outlook item inspector
    /// </summary>
    public class WrappedInspector
    {
        #region Private members

        private readonly MailParameters _mailParameters;
        private readonly ISettingsService _oneClientSettingsService;
        private DateTime _lastDontAskForSameAttachmentCounter;
        private DateTime _lastCancelCounter;
        private int _lastAssociatedDataroomID;
        private int _lastContentHashCode;
        private bool _tempDontAskForSameAttachments;
        private System.Timers.Timer _timer;
        private int _lastAssociatedServerObjectId;
        private AddLinksPane2 _oneClientInsertLinkPane;
		private EventHandler<DataLoadEventArgs<bool>> _eventLinksInserted;
        private bool _autoInsertLinks;
        private Word.Document _wordEditor;
		private Win32Window _win32Window;

        internal ICustomTaskPane InsertLinkPane { get; private set; }

        internal Inspector Inspector { get; private set; }

        internal MailItem InspectorMailItem { get; private set; }

        /// <summary>
        /// The recipient, link and attachment work on this inspector's mail.
        /// </summary>
        private IStripOnSendFromOtherAddinService OutlookHelper { get; set; }

        internal ICustomTaskPane OneClientStatusPane { get; private set; }

        #endregion

        #region Constructor

        public WrappedInspector(Inspector inspector)
        {
            this._oneClientSettingsService = DesignTime.SettingsService;
            this.Inspector = inspector;
            this.InspectorMailItem = inspector.CurrentItem as MailItem;
            this.Win32Window = Win32Window.GetWin32Window(inspector);
            // -1: no target folder chosen and no body hash taken yet.
            this._lastAssociatedServerObjectId = -1;
            this._lastContentHashCode = -1;

            this.OutlookHelper = new StripOnSendFromOtherAddinService(DesignTime.TranslationService, this._oneClientSettingsService, Globals.AddIn.ApplicationInfo, this.Win32Window, this.InspectorMailItem);
            this._mailParameters = new MailParameters();
            this._mailParameters.Updated += this.MailParameters_Updated;
            this.LinksInserted += this.WrappedInspector_LinksInserted;

            if (this.InspectorMailItem != null)
            {
                this.InspectorMailItem.BeforeAttachmentAdd += this.Application_AttachmentAdd;
                this.InspectorMailItem.PropertyChange += this.InspectorMailItem_PropertyChange;

                // A draft keeps the mail parameters it was saved with.
                var serializedParameters = ItemHelper.GetProperty(this.InspectorMailItem, MailProperties.EvdavexMailParameters, string.Empty);
                if (!string.IsNullOrWhiteSpace(serializedParameters))
                {
                    this.LoadDraftEmailParameters(serializedParameters);
                }
            }

            inspector.Activate += this.OnInspectorActivate;
            inspector.Close += this.OnInspectorClose;

            this._timer = new System.Timers.Timer(1000);
            this._timer.Elapsed += this.OneClientStatusPane_VisibleChanged;
            this._timer.Start();
        }

        #endregion

        #region Public members

        /// <summary>
        /// The deserialized mail parameters.
        /// </summary>
        public MailParameters MailParameters => this._mailParameters;

        /// <summary>
        /// Fires a event when all links have been inserted.
        /// </summary>
        public event EventHandler<DataLoadEventArgs<bool>> LinksInserted
        {
            // Lock-free subscribe: the handler is combined into a copy, and the compare-exchange
            // only stores it if no other thread has replaced the delegate since it was read.
            // Otherwise the loop retries with the newer value, so concurrent subscribers never
            // overwrite each other.
            add
            {
                EventHandler<DataLoadEventArgs<bool>> eventLinksInserted = this._eventLinksInserted;
                EventHandler<DataLoadEventArgs<bool>> eventHandler;
                do
                {
                    eventHandler = eventLinksInserted;
                    EventHandler<DataLoadEventArgs<bool>> newHandler = (EventHandler<DataLoadEventArgs<bool>>) Delegate.Combine(eventHandler, value);
                    eventLinksInserted = Interlocked.CompareExchange(ref this._eventLinksInserted, newHandler, eventHandler);
                }
                while (eventLinksInserted != eventHandler);
            }
            // Same compare-exchange retry loop as in add, so a concurrent add or remove is never
            // lost.
            remove
            {
                EventHandler<DataLoadEventArgs<bool>> eventLinksInserted = this._eventLinksInserted;
                EventHandler<DataLoadEventArgs<bool>> eventHandler;
                do
                {
                    eventHandler = eventLinksInserted;
                    EventHandler<DataLoadEventArgs<bool>> newHandler = (EventHandler<DataLoadEventArgs<bool>>) Delegate.Remove(eventHandler, value);
                    eventLinksInserted = Interlocked.CompareExchange(ref this._eventLinksInserted, newHandler, eventHandler);
                }
                while (eventLinksInserted != eventHandler);

            }
        }

        /// <summary>
        /// Determines whether links shal be automatically inserted when an attachment is added.
        /// </summary>
        /// <value><c>true</c> if links shal be inserted automatically into the message; otherwise, <c>false</c>.</value>
        public bool AutoInsertLinks
        {
            get { return this._autoInsertLinks; }
            set { this._autoInsertLinks = value; }
        }

        /// <summary>
        /// Gets the Win32Window wrapper object of the Outlook main window.
        /// </summary>
        /// <value>
        /// The Win32 window wrapper.
        /// </value>
        public Win32Window Win32Window
        {
            get { return this._win32Window; }
            private set { this._win32Window = value; }
        }

        /// <summary>
        /// Gets the Word editor.
        /// </summary>
        /// <value>The Word editor.</value>
        public Word.Document WordEditor
        {
            get { return this._wordEditor; }
            private set { this._wordEditor = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Inserts a recipient into the message.
        /// </summary>
        /// <param name="emailAddresses">The SMTP email addresses to insert</param>
        public void AddRecipient(string[] emailAddresses)
        {
            OutlookHelper.AddRecipient(emailAddresses);
        }

        /// <summary>
        /// Check all recipients are in the Data Room and insert them if they aren't.
        /// </summary>
        public void AreAllRecipientsInDataroom()
        {
            OutlookHelper.AreAllRecipientsInDataroom(this.MailParameters);
        }

        /// <summary>
        /// Returns true if the user can check whether the target users have certain rights on the given <see cref="Item"/>.
        /// </summary>
        /// <param name="tag"><see cref="Item"/></param>
        private bool CanCheckUserRights(ItemTag tag)
        {
            var result = false;
            // Only files can be checked; any other item type returns false.
            if(tag.ItemType != ItemType.Document) return result;
            var permissions = tag.TreeItem.PermissionMask;
            if((permissions & (uint)PermissionMask.SeeUser) == (uint)PermissionMask.SeeUser)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Check all recipients are in the Data Room and insert them if they aren't.
        /// Check only the email addresses list for the dataroom shown in the add-in.
        /// </summary>
        public void CheckDataroomRecipients()
        {
			OutlookHelper.CheckDataroomRecipients(this.MailParameters);
        }

        /// <summary>Checks if the email has already been sent.</summary>
        public void CheckForSentItem()
        {
            OutlookHelper.CheckForSentItem(this.WordEditor, this.MailParameters);
        }

        /// <summary>
        /// Checks the visible recipients for users who cannot read the linked file.
        /// </summary>
        /// <param name="recipientList">The recipient list.</param>
        /// <param name="dataroomID">The dataroom ID.</param>
        /// <returns></returns>
        public string CheckVisibleRecipients(RecipientList recipientList, int dataroomID)
        {
            return OutlookHelper.CheckVisibleRecipients(this.MailParameters, recipientList, dataroomID);
        }

        /// <summary>Removes all links that are inserted by this add-in.</summary>
        public void ClearLinks()
        {
			OutlookHelper.ClearLinks(this.WordEditor, this.MailParameters);
        }

        /// <summary>Finds the attachment with the specified file name in the associated collection.</summary>
        /// <param name="attachmentName">Name of the attachment.</param>
        /// <returns>The attachment with the specified name or <c>null</c> if it could not be found.</returns>
        public Attachment FindAttachment(string attachmentName)
        {
            return OutlookHelper.FindAttachment(attachmentName);
        }

        /// <returns>The email addresses of all recipients (contacts and ad users) of the mail item</returns>
        public RecipientList GetSmtpAddressForRecipients()
        {
            return OutlookHelper.GetSmtpAddressForRecipients(this.InspectorMailItem);
        }

        /// <summary>Handles the insert of all token in <c>itemTags</c></summary>
        /// <param name="itemTags"></param>
        /// <param name="addInLine">if set to <c>true</c> then the link item is added in a new line</param>
        public void InsertLink(ItemTag[] itemTags, bool addInLine)
        {
            // All work runs on a long-running background task, so this method returns before any
            // link is inserted. Success and failure are reported only through LinksInserted.
            var scheduler = TaskScheduler.Default;

            Task.Factory.StartNew(
                (() =>
                {
                    try
                    {
                        // No mail item means nothing can be linked; the method returns without
                        // raising LinksInserted.
                        if (this.InspectorMailItem == null) return;

                        // Syncs the associated items with what is actually in the body before the
                        // server and dataroom comparison below.
                        this.MailParameters.ConfirmAssociatedItems(ItemHelper.GetBody(this.InspectorMailItem));

                        // get link properties
                        // check all selected items
                        foreach (var tag in itemTags)
                        {
                            // A tag without a DownloadTag gets one here. Files take the server's
                            // send options for that object; any other item type gets a OneClick
                            // link that expires in 60 days.
                            if (tag.DownloadTag == null)
                            {
                                // no DownloadTag available
                                if (tag.ItemType == ItemType.Document)
                                {
                                    // link type file  
                                    // -->  get default link properties (protected, expires in 60 days)
                                    var presult = tag.Server.GetSendOptions(tag.ObjectID);
                                    if (presult.Result != RequestResultCode.Success)
                                    {
                                        this.OnInsertLinkError(presult.Error);
                                        // One failing lookup aborts the whole call, so no links
                                        // are inserted for any of the tags.
                                        return;
                                    }
                                    tag.DownloadTag = new DownloadTag(presult.Data);
                                }
                                else
                                {
                                    // link type workbox
                                    // -->  work with open end expiration date
                                    tag.DownloadTag = new DownloadTag(new SendOptions()
                                    {
                                        LinkType = SendLinkType.OneClick,
                                        ExpireDays = 60
                                    });
                                }
                            }

                            // Files without the SeeUser permission bit stop the whole insert and
                            // report a failure with a null error; other items are not checked.
                            if (tag.ItemType == ItemType.Document && CanCheckUserRights(tag) == false)
                            {
                                // check the user rights of the target users on the item
                                // this operation is implemented for BLItem of the type _BLType.T_FILE in the TreeItem class
                                this.OnInsertLinkError(null);
                                return;
                            }
                        }

                        // The first tag alone decides the server and dataroom the message is bound
                        // to, so itemTags must not be empty. Later tags are not compared against
                        // it.
                        var firstItemTag = itemTags[0];
                        var currentServerUrl = this.MailParameters.AssociatedServer == null ? string.Empty : this.MailParameters.AssociatedServer.URLWithoutProtocol;
                        // -1 stands for "no dataroom bound yet". An empty server URL does the same
                        // for the server.
                        var currentDataroomId = this.MailParameters.AssociatedDataroom == null ? -1 : this.MailParameters.AssociatedDataroom.ID;
                        var firstServerUrl = firstItemTag.Server.URLWithoutProtocol;
                        var firstDataroomId = firstItemTag.Dataroom.ID;

                        // Existing links are only reconsidered when the message is already bound
                        // to both a server and a dataroom.
                        if (!string.IsNullOrWhiteSpace(currentServerUrl) && currentDataroomId != -1)
                        {
                            //For links from different servers or dataroom
                            if (this.MailParameters.Protect && !this.MailParameters.HasHadLinkAdded)
                            {
                                //Remove links if the message is protected and no link has been added yet.
                                this.ClearLinks();
                                currentServerUrl = null;
                            }
                            else if ((firstServerUrl != currentServerUrl ||
                                      firstDataroomId != currentDataroomId))
                            {
                                if (this.MailParameters.AssociatedItemCount == 0)
                                {
                                    //If there is no item (only recipients "protect") the links must be removed, without asking the user
                                    this.ClearLinks();
                                    currentServerUrl = null;
                                }
                                else
                                {
                                    // Answering No keeps the existing links and binding and ends
                                    // the call without raising LinksInserted.
                                    if (UserInteractionHelper.Instance.AskQuestionYesNo(new WindowWrapper(this.Win32Window), "MsgText_DifferentDataroomRemoveLinks", null, UserInteractionResult.Yes, true) == UserInteractionResult.No)
                                    {
                                        return;
                                    }
                                    this.ClearLinks();
                                    currentServerUrl = null;
                                }
                            }
                        }

                        // The binding is overwritten unconditionally; by this point any links to a
                        // different dataroom have been cleared.
                        this.MailParameters.AssociatedServer = firstItemTag.Server;
                        this.MailParameters.AssociatedDataroom = firstItemTag.Dataroom;

                        if (this._oneClientSettingsService.CheckDataroomMailEncryptionSetting)
                        {
                            if (!this.MailParameters.HasCheckedDataroomMailEncryption)
                            {
                                // The flag is set before the property is read, so the dataroom
                                // encryption check runs at most once per message, even if the
                                // property is absent.
                                this.MailParameters.HasCheckedDataroomMailEncryption = true;

                                var encryptionkey =
                                    firstItemTag.Dataroom.Properties.Where(x => x.Key == "EncryptOutgoingEmail").Select(x => x.Value as string).FirstOrDefault();
                                if (!string.IsNullOrWhiteSpace(encryptionkey))
                                {
                                    // Only the exact value "1" switches protection on. This code
                                    // never switches it off.
                                    if (encryptionkey == "1")
                                    {
                                        this.MailParameters.Protect = true;
                                    }
                                }
                            }
                        }

                        // Recipients are checked only before the first link, because later changes
                        // to the To line are handled by the property change handler.
                        if (!this.MailParameters.HasHadLinkAdded)
                        {
                            //No links were added yet, so check and insert if anyone is missing.
                            this.CheckDataroomRecipients();
                        }

                        foreach (var tag in itemTags)
                        {
                            this.MailParameters.AddAssociatedItem(tag.TreeItem, tag.DownloadTag);

                            Logger.Write("Adding Item ID [ " + tag.ObjectID + " ] to mail");

                            // Without a Word editor the body is edited as a string, and addInLine
                            // has no effect.
                            if (this.WordEditor == null)
                            {

                                if (this.InspectorMailItem.BodyFormat != OlBodyFormat.olFormatHTML)
                                {
                                    // In plain text the link goes at the very top, followed by a
                                    // carriage return.
                                    this.InspectorMailItem.Body = EvdavexMailLink.GetLink(tag.ObjectID) + " " + ((char)13) +
                                                    this.InspectorMailItem.Body;
                                }
                                else
                                {
                                    // The anchor is placed right after the '>' that closes the
                                    // opening body tag, so the link becomes the first content of
                                    // the body.
                                    var insertLineIndex = this.InspectorMailItem.HTMLBody.IndexOf(">",
                                        this.InspectorMailItem.HTMLBody.IndexOf("<body", StringComparison.OrdinalIgnoreCase), StringComparison.OrdinalIgnoreCase) + 1;
                                    this.InspectorMailItem.HTMLBody = this.InspectorMailItem.HTMLBody.Insert(insertLineIndex,
                                        "<a href=\"" + EvdavexMailLink.GetLink(tag.ObjectID) + "\">" + tag.Name + "</a><br/>");
                                }
                            }
                            else
                            {
                                #region New messages

                                // Links that are not in-line go to the first line of the document;
                                // otherwise they go at the current cursor position.
                                if (!addInLine)
                                {
                                    object unit = WdGoToItem.wdGoToLine;
                                    object direction = WdGoToDirection.wdGoToFirst;
                                    object missing = Type.Missing;
                                    this.WordEditor.GoTo(ref unit, ref direction, ref missing, ref missing).Select();
                                }

                                var selection = this.WordEditor.Application.Selection;
                                var selectionRange = selection.Range;

                                // insert link

                                if (this.InspectorMailItem.BodyFormat == OlBodyFormat.olFormatPlain)
                                {
                                    selection.InsertAfter(EvdavexMailLink.GetLink(tag.ObjectID));

                                    // With several tags each link ends in a paragraph break; a
                                    // single link is followed only by a space.
                                    if (addInLine)
                                    {
                                        //Word requires that a new paragraph followed by a link has to be \r. Otherwise link will not
                                        //fallback to default link
                                        selectionRange.InsertAfter(itemTags.Length > 1? "\r" : " ");
                                    
                                        selection.Move();
                                    }
                                    else
                                    {
                                        selection.InsertAfter("\r");
                                    }
                                }
                                else
                                {
                                    var cleanLink = EvdavexMailLink.GetLink(tag.ObjectID);
                                    object linkUrl = cleanLink;
                                    object range = selectionRange;
                                    object linkText = tag.Name;
                                    object newEmail = new object();
                                    object address = WdCollapseDirection.wdCollapseEnd;

                                    try
                                    {
                                        //TextToDisplay must be provided when document contains href anchor
                                        selectionRange.Hyperlinks.Add(range, ref linkUrl, Type.Missing, Type.Missing, ref linkText, ref newEmail);
                                    }
                                    catch (System.Exception e)
                                    {
                                        // A failure whose message contains this code is retried
                                        // once with identical arguments. Any other exception is
                                        // rethrown and ends up in the outer catch.
                                        if (e.Message.Contains("800A1007"))
                                        {
                                            selectionRange.Hyperlinks.Add(range, ref linkUrl, Type.Missing, Type.Missing, ref linkText, ref newEmail);
                                        }
                                        else
                                        {
                                            throw;
                                        }
                                    }

                                    // Collapsing to the end puts the following separator after the
                                    // hyperlink instead of replacing it.
                                    selectionRange.Collapse(ref address);


                                    if (addInLine)
                                    {
                                        //Word requires that a new paragraph followed by a link has to be \r. Otherwise link will not
                                        //fallback to default link
                                        selectionRange.InsertAfter(itemTags.Length > 1 ? "\r" : " ");
                                    
                                        selectionRange.Move();
                                    }
                                    else
                                    {
                                        selectionRange.InsertAfter("\r");
                                    }
                                }

                                // The Selection and Range COM objects are released on every loop
                                // pass so that Word does not keep references for each inserted
                                // link.
                                if (selectionRange != null)
                                {
                                    Marshal.ReleaseComObject(selectionRange);
                                    selectionRange = null;
                                }

                                if (selection != null)
                                {
                                    Marshal.ReleaseComObject(selection);
                                    selection = null;
                                }
                            #endregion
                            }


                        }

                        // The status pane is created or shown only after all links are in place.
                        this.CreateStatusPane();


                        // The user lookup is started but not awaited; its result does not affect
                        // the LinksInserted notification.
                        var authTask = Task.Factory.StartNew((() =>
                        {
                            return firstItemTag.Server.GetUsers(firstItemTag.Dataroom.ID);
                        }),TaskCreationOptions.LongRunning);

                        if (this._eventLinksInserted != null)
                        {
                            // Raised with a null sender; WrappedInspector_LinksInserted reacts to
                            // Data = true by deleting all attachments.
                            this._eventLinksInserted(null, new DataLoadEventArgs<bool>() {Data = true});
                        }
                    }
                    catch (System.Exception exception)
                    {
                        Logger.Write("InsertLink() Error: " + exception);
                        if (this._eventLinksInserted != null)
                        {
                            this._eventLinksInserted(null,
                                new DataLoadEventArgs<bool>()
                                {
                                    Data = false,
                                    Exception = new ServerException(exception)
                                });
                        }                         
                    }
                }), CancellationToken.None, TaskCreationOptions.LongRunning, scheduler);

        }

        /// <summary>
        /// Protects the message.
        /// </summary>
        public void ProtectMessage()
        {
            // An unprotected message with no linked items only has its links cleared.
            if (!MailParameters.Protect && MailParameters.AssociatedItemCount < 1)
            {
                ClearLinks();
                return;
            }

            // All attachments should be protected. Offer to send them to the protect message dataroom.
            this.InspectorMailItem.Save();

            // The wrappers are collected before any upload starts, so the loop below does not walk
            // the live collection while uploads may remove attachments from it.
            var strippedSafeAttachments = new List<WrappedAttachment>();

            foreach (Attachment attachment in this.InspectorMailItem.Attachments)
            {
                var _safeAttachment = new WrappedAttachment(attachment, true);
                strippedSafeAttachments.Add(_safeAttachment);
            }

            foreach (var safeStrippedAttachment in strippedSafeAttachments)
            {
                // The first attachment the user does not store (declined or aborted) switches
                // protection off and stops. Attachments already queued for upload stay queued.
                if (SaveAttachmentToDataroom(safeStrippedAttachment.Attachment, false) != AttachDecision.Yes)
                {
                    MailParameters.Protect = false;
                    return;
                }
            }

            //If there are already attachments, then the previously set dataroom should be used.

            if (!string.IsNullOrWhiteSpace(ItemHelper.GetProperty(this.InspectorMailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexServer", string.Empty)))
            {
                // A server already stored on the item means a dataroom was chosen earlier, so no
                // new one is picked.
                return;
            }


            //Check for previously set dataroom information
            if (MailParameters.AssociatedServer != null && MailParameters.AssociatedDataroom != null)
            {
                return;
            }

            IServer server = null;
            Dataroom myDataroom = null;

            // Order of preference: the saved protect dataroom, then the last used location (which
            // is then saved as the protect dataroom), then asking the user.
            var protectDataroom = _oneClientSettingsService.ProtectMessageDataroom;
            if (protectDataroom == null)
            {
                var recent = this._oneClientSettingsService.GetLastLocation(Globals.AddIn.ApplicationInfo.Application);
                if (recent != null)
                {
                    // Get the last location, this will also he set for Protect messages
                    server = ServerHelper.GetServer(recent, DesignTime.ServiceLocator);

                    if (server != null)
                    {
                        var dataroomResult = server.GetDataroom(recent.DataroomID);
                        if (dataroomResult.Result == RequestResultCode.Success)
                        {
                            myDataroom = dataroomResult.Data;
                            if (myDataroom != null)
                            {
                                this._oneClientSettingsService.ProtectMessageDataroom =
                                    new ProtectMessageDataroom(server.URLWithoutProtocol, myDataroom.ID,
                                        myDataroom.Name);
                            }
                        }
                    }
                }
            }
            else
            {
                server = ServerHelper.GetServer(protectDataroom.ServerUrl, DesignTime.ServiceLocator);

                if (server != null)
                {
                    var myDataroomResult = server.GetDataroom(protectDataroom.DataroomId);
                    if (myDataroomResult.Result == RequestResultCode.Success)
                    {
                        myDataroom = myDataroomResult.Data;
                    }
                }
            }

            //If at this point 'server' and 'myDataroom' are not null, then we don't need to ask user
            //where to put message; we already have previously saved credentials. No need to 
            //check whether user is still a member; since he is protecting it, will can still read it.

            if (server == null || myDataroom == null)
            {
                //If now they are null, ask user where the message should be stored.
                using (var form = new DataroomSelectorForm(Globals.AddIn.ApplicationInfo))
                {
                    // Cancelling the selector leaves the message unprotected.
                    if (form.ShowDialog(this.Win32Window) != DialogResult.OK)
                    {
                        MailParameters.Protect = false;
                        return;
                    }

                    Logger.Write("btnProtectMessage_Click() : Going to protect this message!");

                    //DataroomSelectorForm deals only with recents in OneClient.
                    //It has no idea about the ProtectMessageDataroom object.
                    //So recents returned here can be used to save ProtectMessageDataroom object.

                    var selectedItem = form.SelectedItem;

                    var selectedTag = ListViewHelper.GetTag(selectedItem);
                    server = selectedTag.Server;
                    myDataroom = selectedTag.Dataroom;

                    if (server != null && myDataroom != null)
                    {
                        this._oneClientSettingsService.ProtectMessageDataroom =
                            new ProtectMessageDataroom(
                                server.URLWithoutProtocol,
                                myDataroom.ID,
                                myDataroom.Name);
                    }
                }
            }

            // Server and dataroom are assigned even if the selected tag lacked one of them.
            MailParameters.AssociatedServer = server;
            MailParameters.AssociatedDataroom = myDataroom;

            //Time to insert all Ad Users in the new dataroom/server
            CheckDataroomRecipients();

            this.CreateStatusPane();
        }

        /// <summary>
        /// Refresh the browser part of the insert link pane.
        /// </summary>
        /// <param name="recent">The _OneClientRecent object determining the new browser content.</param>
        public void ResetBrowser(IRecent recent)
        {
            // Does nothing while the pane is missing or hidden.
            if (this.InsertLinkPane == null || !this.InsertLinkPane.Visible) return;
            ((AddLinksPane2)this.InsertLinkPane.Control).cntrlBrowse.ReInitBrowser(recent);
        }

        /// <summary>
        /// Save an attachment in a BL dataroom.
        /// </summary>
        /// <param name="attachment">Attachment object to save.</param>
        /// <param name="isOnSendAttachment">True if this is a save from Inspector.Send() method, otherwise false.</param>
        /// <returns>AttachDecision of action taken.</returns>
        public AttachDecision SaveAttachmentToDataroom(Attachment attachment, bool isOnSendAttachment)
        {
            // After the user chose not to store attachments, send-time saves are skipped for the
            // rest of this inspector's life.
            if (this._tempDontAskForSameAttachments && isOnSendAttachment)
                return AttachDecision.No;

            //Is the current execution on a timebase closer than 500ms to the last cancel request?

            if (this._lastCancelCounter > DateTime.Now.AddMilliseconds(-500))
            {
                // The timestamp is refreshed, so a burst of events less than 500 ms apart keeps
                // aborting after a single Cancel.
                this._lastCancelCounter = DateTime.Now;
                return AttachDecision.Abort; //Yes -> exit with specific code
            }

            //Is the current execution on a timebase closer than 500ms to the last store request?

            if (this._lastDontAskForSameAttachmentCounter > DateTime.Now.AddMilliseconds(-500))
            {
                // Same sliding 500 ms window for "don't store". Each event within it extends the
                // window.
                this._lastDontAskForSameAttachmentCounter = DateTime.Now;
                return AttachDecision.No; //Yes -> exit silently. Don't store, they are immediate store events 
            }

            //Inspected mail items have the dataroom tree visible in the rightmost Outlook pane.

            if (this.InsertLinkPane == null)
            {
                this.ShowInsertLinkPane();
            }

            var oneClientInsertLinkPane = (AddLinksPane2)this.InsertLinkPane.Control;

            //if automatic upload is enabled on a manual store and there is a last location, it is used
            //otherwise the user has to select the dataroom.
            var recent = this._oneClientSettingsService.GetLastLocation(Globals.AddIn.ApplicationInfo.Application);
            // -1 means no target folder has been chosen yet; either missing value forces a new
            // choice of location.
            if (this._lastAssociatedServerObjectId == -1 || this.MailParameters.AssociatedServer == null)
            {
                // The dialog is skipped only for a manual store with auto upload enabled and a
                // last location whose ObjectID is positive.
                if (this._oneClientSettingsService.AutoUploadEnabled && !isOnSendAttachment && recent != null && recent.ObjectID > 0)
                {
                    this.AutoInsertLinks = true;
                }
                else
                {
                    //Show the SaveAttachment form where the user has to select a dataroom.
                    using (var form = new AttachmentAddForm(Globals.AddIn.ShowOptionsDialog, Globals.AddIn.ApplicationInfo, Globals.AddIn.AddInRibbon.InvalidateRecentsButtons))
                    {
                        form.radioAddAttachments.Enabled = !MailParameters.Protect;
                        form.radioAddAttachments.Checked = !this._tempDontAskForSameAttachments && form.radioAddAttachments.Enabled;
                        form.dontAskMeAgainCheckbox.Visible = !MailParameters.Protect;
                        form.cancelButton.Visible = true;

                        //Show dataroom selection form

                        var rButton = form.ShowDialog(Win32Window);

                        // Cancel aborts. Any other result that is not OK means "keep as
                        // attachment" and also suppresses later send-time questions.
                        if (rButton != DialogResult.OK)
                        {
                            if (rButton == DialogResult.Cancel)
                            {
                                this._lastCancelCounter = DateTime.Now;
                                return AttachDecision.Abort;
                            }
                            this._tempDontAskForSameAttachments = true;
                            this._lastDontAskForSameAttachmentCounter = DateTime.Now;
                            return AttachDecision.No;
                        }
                        //Memorize selected recent.
                        this.AutoInsertLinks = form.autoInsertLinkAfterStore.Checked;
                        recent = form.GetSelectedRecent();
                    }
                }

                // The chosen folder and dataroom are reused for every later upload from this
                // inspector.
                this._lastAssociatedServerObjectId = recent.ObjectID;
                this._lastAssociatedDataroomID = recent.DataroomID;

                this.MailParameters.AssociatedServer = ServerHelper.GetServer(recent, DesignTime.ServiceLocator);

                //Reinit browsing control. When the selected object was in a different dataroom than the current
                //one, the browser must be refreshed in that way that all contacts in the new dataroom are shown.
                if (oneClientInsertLinkPane != null)
                {
                    oneClientInsertLinkPane.cntrlBrowse.ReInitBrowser(recent);
                }
            }
            else
            {
                // A newer recent location is adopted only if it is a different folder in the same
                // dataroom.
                if (recent != null && this._lastAssociatedServerObjectId != recent.ObjectID && this._lastAssociatedDataroomID == recent.DataroomID)
                {
                    // Update
                    this._lastAssociatedServerObjectId = recent.ObjectID;
                }
            }

            //Copy the attachment to a temp directory. The temp file is passed to the Upload object.

            var attachmentTempName = IOUtil.GetTempFilename(".temp", 4);
            // The attachment is copied to a temp file because the upload reads from disk;
            // DeleteSourceAfterUpload removes that copy afterwards.
            attachment.SaveAsFile(attachmentTempName);
            Evdavex.Client.Tools.IO.FilePermissionsService.AddSecurity(attachmentTempName);

            // The upload removes the attachment from the mail once it finishes and, for send-time
            // saves, sends the mail when done.
            var upload = new BoaTransferUpload(this._oneClientSettingsService, attachmentTempName, System.IO.Path.GetFileName(attachment.FileName), this.MailParameters.AssociatedServer, -1, this._lastAssociatedServerObjectId)
            {
                DeleteSourceAfterUpload = true,
                CheckCRC = true,
                Attachment = attachment,
                RemoveAttachmentAfterUpload = true,
                SendMailOnCompletion = isOnSendAttachment,
                InsertLinkAfterUpload = this.AutoInsertLinks,
                DataroomId = this._lastAssociatedDataroomID,
                Mode=TransferUploadMode.Extended
            };
            Logger.Write("SaveAttachmentToDataroom(): Created transfer [ " + upload.ID + " ] Name [ "
                         + StringUtil.SanitizeFilename(upload.Name) + " ]");

            //Insert upload object in the dataroom tree pane...
            if (oneClientInsertLinkPane != null)
            {
                oneClientInsertLinkPane.cntrlBrowse.AddTransfer(upload);
            }

            // Yes only means the upload was queued, not that it has completed.
            return AttachDecision.Yes;
        }
        /// <summary>
        /// Sends the mail item of this inspector.
        /// </summary>
        public void SendMail()
        {
            this.InspectorMailItem.Send();
        }

        /// <summary>
        /// Attaches the data from the Word editor window to this Inspector.
        /// </summary>
        public void SetWordEditor()
        {
            // The editor is captured once; later calls keep the first document.
            if (this.WordEditor != null)
            {
                return;
            }

            if (this.Inspector != null)
            {
                this.WordEditor = (Word.Document) this.Inspector.WordEditor;
            }
        }

        /// <summary>
        /// Focuses the Inspector editor control.
        /// Removes the "use compact spacing" dialog.
        /// </summary>
        public void SetFocusToEditor(bool insertSpace)
        {
            Globals.AddIn.ThreadDispatcherService.Invoke((() =>
            {
                try
                {
                    // Without the Outlook window handle nothing can be focused.
                    if (this.Win32Window == null) return;

                    // Send ALT+ALT+SPACE to activate the BL window and the OWC
                    SendKeys.Send("%");
                    SendKeys.Send("%");

                    IntPtr ptrHWndOutlook = this.Win32Window.Handle;

                    GCHandle gch = GCHandle.Alloc(new List<IntPtr>());
                    OleWindowHelper.WindowEnumDelegate wed = OleWindowHelper.WindowEnumProc;
                    // Reset before enumerating, so a handle found for an earlier inspector is
                    // never focused. The enumeration callback fills it in.
                    OleWindowHelper.InspectorEditorPtrWwG = IntPtr.Zero;
                    OleWindowHelper.EnumChildWindows(ptrHWndOutlook, wed, (IntPtr)gch);

                    OleWindowHelper.SetFocus(OleWindowHelper.InspectorEditorPtrWwG);
                    
                    if(insertSpace)SendKeys.Send(" ");
                }
                catch (System.Exception e)
                {
                    Logger.Write("WrappedInspector.SetFocusToEditor() Failed: " + e);
                }
            }));
        }

        /// <summary>
        /// Display the insert link pane.
        /// </summary>
        public void ShowInsertLinkPane()
        {
            Globals.AddIn.ThreadDispatcherService.Invoke((() =>
            {
                if (this.InsertLinkPane == null)
                {
                    #region Insert pane
                this._oneClientInsertLinkPane = new AddLinksPane2(Globals.AddIn.ApplicationInfo);
                this._oneClientInsertLinkPane.cntrlBrowse.SetWrappedInspector(this);
                this._oneClientInsertLinkPane.cntlOptions.SetWrappedInspector(this);
                this._oneClientInsertLinkPane.cntrlRecipient.SetWrappedInspector(this);

                this.InsertLinkPane = Globals.AddIn.CustomTaskPanes.Add(this._oneClientInsertLinkPane, AddInPaneType.Outlook, DesignTime.TranslationService.Translate("Pane_Add_Link"), false, this.Inspector);
                this.InsertLinkPane.DockPosition = DockPosition.Right;
                this.InsertLinkPane.DockPositionRestrict = DockPositionRestrict.NoHorizontal;
                // Width is restored from the last width the user left the pane at.
                this.InsertLinkPane.Width = this._oneClientSettingsService.OulookTaskPaneWidth;
                this.InsertLinkPane.VisibleChanged += this.OneClientInsertLinkPane_VisibleChanged;
                this._oneClientInsertLinkPane.SizeChanged += this.OneClientInsertLinkPane_SizeChanged;
                this._oneClientInsertLinkPane.RecentAdded += (x,y) => Globals.AddIn.AddInRibbon.InvalidateRecentsButtons();
                #endregion
                }

                // The pane is shown and its browser reinitialised on every call, not only when it
                // is first created.
                this.InsertLinkPane.Visible = true;

                ((AddLinksPane2)this.InsertLinkPane.Control).cntrlBrowse.ReInitBrowser(this._oneClientSettingsService.GetLastLocation(OneClientComponentType.Outlook));

                this.SetFocusTo(this.InsertLinkPane);
                ((AddLinksPane2)this.InsertLinkPane.Control).cntrlBrowse.Focus();
            }));
        }


        /// <summary>
        /// Whether the insert link pane is shown.
        /// </summary>
        internal bool IsPaneActive
        {
            get { return this.InsertLinkPane != null && this.InsertLinkPane.Visible; }
        }

        /// <summary>
        /// Removes the insert link pane from the window; the next ShowInsertLinkPane creates a new one.
        /// </summary>
        public void RemovePane()
        {
            Globals.AddIn.CustomTaskPanes.Remove(this.InsertLinkPane);
            this.InsertLinkPane = null;
        }

        /// <summary>
        /// Display the insert link pane at the given folder.
        /// </summary>
        public void ShowInsertLinkPane(IRecent recent)
        {
            this.ShowInsertLinkPane();
            Globals.AddIn.ThreadDispatcherService.Invoke(() => ((AddLinksPane2)this.InsertLinkPane.Control).cntrlBrowse.ReInitBrowser(recent));
        }

        /// <summary>
        /// Shows the add-in's buttons on the compose ribbon of a window that was opened without a
        /// NewInspector event (reply, forward, Simple MAPI).
        /// </summary>
        public void AddEvdavexComposeButton()
        {
            Globals.AddIn.AddInRibbon.InvalidateButtons();
        }

        /// <summary>
        /// Goes to the Options tab and shows the Options pane.
        /// </summary>
        public void ShowOptionsTab()
        {
            if (this.InsertLinkPane == null)
            {
                this.ShowInsertLinkPane();
            }
            this.InsertLinkPane.Visible = true;
            // Tab index 2 is the Options tab.
            this._oneClientInsertLinkPane.tabControl.SelectedIndex = 2;
        }

        /// <summary>
        /// Sets the focus on the CustomTaskPane.
        /// </summary>
        public void SetFocusTo(ICustomTaskPane customTaskPane)
        {
            Globals.AddIn.ThreadDispatcherService.Invoke((() =>
            {
                try
                {
                    if (customTaskPane == null || customTaskPane.Control == null)
                    {
                        return;
                    }

                    OleWindowHelper.SetFocus(customTaskPane.Control.Handle);
                }
                catch (System.Exception e)
                {
                    Logger.Write("WrappedInspector.SetFocusToStorePane() Failed: " + e);
                }
            }));
        }

        /// <summary>
        /// Goes to the Recipients tab and shows the Options pane.
        /// </summary>
        public void ShowRecipientsTab()
        {
            this.InsertLinkPane.Visible = true;
            // Tab index 1 is the Recipients tab; InsertLinkPane must already exist.
            this._oneClientInsertLinkPane.tabControl.SelectedIndex = 1;
        }

        #endregion

        #region Private methods


        /// <summary>
        /// Invoked after the Insert Link-Pane has been resized.
        /// </summary>
        private void OneClientInsertLinkPane_SizeChanged(object sender, EventArgs e)
        {
            if (this.InsertLinkPane == null)
            {
                return;
            }

            // Outlook versions before 15.0 enforce a minimum width of 350. The width is reset and
            // ESC sent, and an undersized width is never saved.
            if (new Version(Globals.AddIn.ApplicationInfo.ApplicationVersion) < new Version(15, 0))
            {
                if (this.InsertLinkPane.Width < 350)
                {
                    this.InsertLinkPane.Width = 350;
                    SendKeys.Send("{ESC}");
                    return;
                }
            }

            // Writes the setting only when the width actually changed.
            if (this._oneClientSettingsService.OulookTaskPaneWidth != this.InsertLinkPane.Width)
            {
                this._oneClientSettingsService.OulookTaskPaneWidth = this.InsertLinkPane.Width;
            }
        }

        private void OneClientStatusPane_SizeChanged(object sender, EventArgs e)
        {
            if (this.OneClientStatusPane == null)
            {
                return;
            }

            // Before 15.0 the status pane is held at its 42 pixel minimum height.
            if (new Version(Globals.AddIn.ApplicationInfo.ApplicationVersion) < new Version(15, 0))
            {
                if (this.OneClientStatusPane.Height < 42)
                {
                    this.OneClientStatusPane.Height = 42;
                    SendKeys.Send("{ESC}");
                    return;
                }
            }

            return;
        }

        /// <summary>
        /// Invoked after the Insert Link-Pane has been shown or hidden.
        /// </summary>
        private void OneClientInsertLinkPane_VisibleChanged(object sender, EventArgs e)
        {
            // Remembers whether the pane was open, for the next inspector that starts.
            this._oneClientSettingsService.StartInspectorPaneOpen = this.InsertLinkPane.Visible;

            if (this.InsertLinkPane.Visible)
            {
                // The browser is initialised lazily, the first time the pane becomes visible.
                if (!this._oneClientInsertLinkPane.cntrlBrowse.BrowserInitiated)
                {
                    this._oneClientInsertLinkPane.cntrlBrowse.ReInitBrowser(this._oneClientSettingsService.GetLastLocation(OneClientComponentType.Outlook));
                }
            }
        }

        private void OneClientStatusPane_VisibleChanged(object sender, EventArgs e)
        {
            // Only a real task pane sender is handled.
            var taskPane = sender as CustomTaskPane;
            if (taskPane == null)
            {
                return;
            }

            //a hidden status pane is only shown again for a protected message with items
            if (!taskPane.Visible && (this.MailParameters.AssociatedItemCount == 0 || !this.MailParameters.Protect))
            {
                return;
            }

            // The re-show is posted with BeginInvoke so that Visible is not set from inside its
            // own VisibleChanged handler.
            MethodInvoker methodInvoker = (() => taskPane.Visible = true);

            taskPane.Control.BeginInvoke(methodInvoker);
        }

        /// <summary>
        /// Invoked when the timer has elapsed.
        /// </summary>
        private void OneClientStatusPane_VisibleChanged(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer is stopped while the check runs so that ticks do not overlap. It is
            // restarted only if it still exists afterwards, since it may be dropped while the
            // handler runs.
            if (this._timer == null)
            {
                return;
            }

            this._timer.Stop();

            System.Action idOutlookInThread = this.TimerOnElapsed;

            if (Globals.AddIn.ThreadDispatcherService != null)
            {
                Globals.AddIn.ThreadDispatcherService.Invoke(idOutlookInThread);
            }

            if (this._timer != null)
            {
                this._timer.Start();
            }
        }

        /// <summary>
        /// Removes attachments or cancels the sending.
        /// </summary>
        /// <param name="attachment">Object of the send attachment.</param>
        /// <param name="cancel">Flag to add.</param>
        private void Application_AttachmentAdd(Attachment attachment, ref bool cancel)
        {
            //If storing on add is not enabled and the message is not protected then exit the method
            //without storing any attachments
            if (!this._oneClientSettingsService.StripOnAdd && !this.MailParameters.Protect)
            {
                return;
            }

            // If the warning property is set, an unprotected message with no target folder keeps
            // its attachment.
            if (ItemHelper.GetProperty(this.InspectorMailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexAlreadyDoneAttachmentWarning", false))
            {
                if (!this.MailParameters.Protect && this._lastAssociatedServerObjectId == -1)
                {
                    return;
                }
            }

            var safeAtt = new WrappedAttachment(attachment, true);

            //Check whether added files are mail attachments requested for stripping.
            if (!safeAtt.StripAttachment)
            {
                return;
            }

            //Store the file and set the cancel bit to silently remove the attachment from the mail.
            cancel = this.SaveAttachmentToDataroom(attachment, false) != AttachDecision.No;

            // Keeping an attachment in the mail is incompatible with protection, so protection is
            // switched off.
            if (!cancel)
            {
                if (this.MailParameters.Protect)
                {
                    this.MailParameters.Protect = false;
                }
            }
        }

        /// <summary>
        /// Removes attachments that sent before(doesn't need to be saved again)
        /// </summary>
        private void RemoveDirectLinks()
        {
            Task.Factory.StartNew((() =>
            {
                try
                {
                    Globals.AddIn.ThreadDispatcherService.Invoke(() =>
                    {
                        var wrapper = new MailHtmlWrapper(ItemHelper.GetBody(this.InspectorMailItem));

                        var result = wrapper.RemoveDirectLinks();

                        if (!result) return;

                        ItemHelper.SetBody(this.InspectorMailItem, wrapper.Html);
                    });
                    
                }
                catch (System.Exception ex)
                {

                    Logger.Write("RemoveDirectLinks(): " + ex);
                }

            }));
        }

        /// <summary>
        ///Creates attachments-count-pane at bottom of Outlook.
        /// </summary>
        private void CreateStatusPane()
        {
            Globals.AddIn.ThreadDispatcherService.Invoke((() =>
            {
                if (this.OneClientStatusPane == null)
                {
                    #region Status pane

                    var statusPane = new StatusPane();
                    statusPane.SetTranslatedAccessibleName("Pane_Email_Status");
                    statusPane.SetWrappedInspector(this);
                    this.OneClientStatusPane = Globals.AddIn.CustomTaskPanes.Add(statusPane, AddInPaneType.Outlook, DesignTime.TranslationService.Translate("Pane_Email_Status"), true, this.Inspector);
                    this.OneClientStatusPane.DockPosition = DockPosition.Bottom;
                    this.OneClientStatusPane.DockPositionRestrict = DockPositionRestrict.NoHorizontal;
                    // Starts at the same 42 pixel minimum that OneClientStatusPane_SizeChanged
                    // enforces.
                    this.OneClientStatusPane.Height = 42;
                    statusPane.SizeChanged += this.OneClientStatusPane_SizeChanged;
                    this.OneClientStatusPane.VisibleChanged += this.OneClientStatusPane_VisibleChanged;
                    #endregion
                }

                this.OneClientStatusPane.Visible = true;
                ((StatusPane)this.OneClientStatusPane.Control).SetLabels();
            }));
        }

        /// <summary>
        /// Loads the serialized mail parameters of a draft and applies them to this inspector.
        /// </summary>
        /// <param name="serializedParameters">The serialized mail parameters.</param>
        private void LoadDraftEmailParameters(string serializedParameters)
        {
            Task loadTask = null;
            // Loading runs in the background. Any missing server, dataroom or item throws, and the
            // exception is only logged by the faulted continuation.
            loadTask = Task.Factory.StartNew(() =>
            {
                MailParameters parameters;
                SerializeHelper.DeSerializeObject(serializedParameters, out parameters);

                parameters.AssociatedServer = ServerHelper.GetServer(parameters.AssociatedServerURLWithoutProtocol, DesignTime.ServiceLocator);
                if (parameters.AssociatedServer == null)
                {
                    throw new MailParametersMissingServerException();
                }

                var dataroomResult = parameters.AssociatedServer.GetDataroom(parameters.AssociatedDataroomId);
                if (dataroomResult.Result != RequestResultCode.Success)
                {
                    throw new MailParametersMissingDataroomException();
                }

                parameters.AssociatedDataroom = dataroomResult.Data;

                // A single missing item or send option discards the whole load; nothing is copied
                // into this message.
                foreach (var itemId in parameters.AssociatedItemIds)
                {
                    var itemResult = parameters.AssociatedServer.GetItem(itemId, 0);
                    if (itemResult.Result != RequestResultCode.Success)
                    {
                        throw new MailParametersMissingItemsException();
                    }

                    var sendOptionsResult = parameters.AssociatedServer.GetSendOptions(itemId);
                    if (sendOptionsResult.Result != RequestResultCode.Success)
                    {
                        throw new MailParametersMissingItemsException();
                    }

                    parameters.AddAssociatedItem(itemResult.Data, new DownloadTag(sendOptionsResult.Data));
                }

                // Values are copied into the existing MailParameters instance so that holders of
                // that reference see them; the parsed object itself is not kept.
                this.MailParameters.AllowDownloadBrainmark = parameters.AllowDownloadBrainmark;
                this.MailParameters.AllowDownloadOriginal = parameters.AllowDownloadOriginal;
                this.MailParameters.DownloadBrainmark = parameters.DownloadBrainmark;
                this.MailParameters.ExpireDays = parameters.ExpireDays;
                this.MailParameters.ReminderDays = parameters.ReminderDays;
                this.MailParameters.SetReminder = parameters.SetReminder;
                this.MailParameters.Protect = parameters.Protect;
                this.MailParameters.MaxExpireDays = parameters.MaxExpireDays;
                this.MailParameters.LinkType = parameters.LinkType;
                this.MailParameters.MinLinkType = parameters.MinLinkType;
                this.MailParameters.AssociatedServer = parameters.AssociatedServer;
                this.MailParameters.AssociatedDataroom = parameters.AssociatedDataroom;

                foreach (var associatedItem in parameters.GetAssociatedItems())
                {
                    this.MailParameters.AddAssociatedItem(associatedItem.Item, associatedItem.DownloadTag);
                }
            });

            // The status pane appears only after a complete load.
            loadTask.ContinueWith(task => this.CreateStatusPane(), TaskContinuationOptions.OnlyOnRanToCompletion);
            loadTask.ContinueWith(task => Logger.Write("LoadDraftEmailParameters(): Failed to get params: " + loadTask.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Checks the recipients of the dataroom when the To line of a message with links or protection changes.
        /// </summary>
        /// <param name="propertyName">Name of the changed property.</param>
        private void InspectorMailItem_PropertyChange(string propertyName)
        {
            // Only changes to the To line trigger the recipient check.
            if (propertyName != "To")
            {
                return;
            }

            if (this.MailParameters != null && (this.MailParameters.HasHadLinkAdded || this.MailParameters.Protect))
            {
                this.CheckDataroomRecipients();
            }
        }

        /// <summary>
        /// Refreshes the panes after the mail parameters have been updated.
        /// </summary>
        private void MailParameters_Updated(object sender, EventArgs e)
        {
            // Update events are suspended while the panes refresh, so that refreshing cannot raise
            // this handler again. The finally block resumes them even on error.
            this.MailParameters.SuspendUpdateEvent = true;
            try
            {
                if (this.InsertLinkPane != null)
                {
                    this._oneClientInsertLinkPane.cntrlBrowse.UpdateProtectMessageCheckbox();
                    this._oneClientInsertLinkPane.cntlOptions.RefreshControl();
                }

                if (this.OneClientStatusPane == null || !this.OneClientStatusPane.Visible)
                {
                    return;
                }

                ((StatusPane)this.OneClientStatusPane.Control).SetLabels();
            }
            finally
            {
                this.MailParameters.SuspendUpdateEvent = false;
            }
        }

        /// <summary>
        /// Deletes the attachments of the mail after the links have been inserted.
        /// </summary>
        private void WrappedInspector_LinksInserted(object sender, DataLoadEventArgs<bool> e)
        {
            // After a failed insert the attachments are kept.
            if (!e.Data)
            {
                return;
            }

            // Every attachment is deleted, not only those that were linked.
            foreach (Attachment attachment in this.InspectorMailItem.Attachments.Cast<Attachment>().ToList())
            {
                attachment.Delete();
            }
        }

        /// <summary>
        /// Invoked when the inspector has been activated.
        /// </summary>
        private void OnInspectorActivate()
        {
            this.SetWordEditor();
        }

        /// <summary>
        /// Invoked when the inspector window closes: its timer stops and the add-in forgets it.
        /// </summary>
        private void OnInspectorClose()
        {
            var timer = this._timer;
            this._timer = null;
            if (timer != null)
            {
                timer.Stop();
            }
            Globals.AddIn.RemoveWrappedInspector(this.Inspector);
        }

        /// <summary>
        /// Notifies the listeners that inserting the links failed.
        /// </summary>
        /// <param name="error">The server error or <c>null</c>.</param>
        private void OnInsertLinkError(IServerException error)
        {
            if (this._eventLinksInserted != null)
            {
                var eventArgs = new DataLoadEventArgs<bool>() { Data = false };
                // A null error still signals failure; only the Exception property stays empty.
                if (error != null)
                {
                    eventArgs.Exception = error;
                }
                this._eventLinksInserted(null, eventArgs);
            }
        }

        /// <summary>
        /// Checks for new protected items on timer elapsed.
        /// </summary>
        private void TimerOnElapsed()
        {
            try
            {
                // The timer can fire after the inspector is gone, so each part is checked.
                if (this.Inspector == null || this.InspectorMailItem == null || this._mailParameters == null)
                {
                    return;
                }

                // Messages with neither links nor protection are never scanned.
                if (!this.MailParameters.HasHadLinkAdded && !this.MailParameters.Protect)
                {
                    return;
                }

                var contentContainer = ItemHelper.GetBody(this.InspectorMailItem);
                // The string hash only detects changes cheaply, so an unlucky collision can miss
                // an edit. -1 means not initialised: the first tick only records the hash.
                var contentContainerHashCode = contentContainer.GetHashCode();

                if (this._lastContentHashCode == -1)
                {
                    // Initialize hash value.
                    this._lastContentHashCode = contentContainerHashCode;
                }

                // Has text in the body changed? (This is a fast method for not doing a full serialize)
                if (this._lastContentHashCode == contentContainerHashCode)
                {
                    return;
                }

                this._lastContentHashCode = contentContainerHashCode;

             
                // Check if items have been added or removed
                this.MailParameters.ConfirmAssociatedItems(contentContainer);

                // Attachments are only moved to the dataroom for protected messages.
                if (!this.MailParameters.Protect)
                {
                    return;
                }

               

                // Handle removed attachments
                this.InspectorMailItem.Save();

                // There are attachments that needs to be stored!
                Logger.Write("We have a protected message and " + this.InspectorMailItem.Attachments.Count + " attachments");

                // The mail is saved first so that the count reflects the current attachments.
                if (this.InspectorMailItem.Attachments.Count <= 0)
                {
                    return;
                }

                try
                {
                    // Loop through all the attachments to add and set dataroom from the message
                    foreach (Attachment att in this.InspectorMailItem.Attachments.Cast<Attachment>().ToList())
                    {
                        // The first attachment not stored switches protection off and ends the
                        // pass; attachments deleted earlier in the loop stay deleted.
                        if (this.SaveAttachmentToDataroom(att, false) != AttachDecision.Yes)
                        {
                            if (this.MailParameters.Protect)
                            {
                                this.MailParameters.Protect = false;
                                return;
                            }
                        }

                        att.Delete();
                    }

                    var containerWrapper = new MailHtmlWrapper(ItemHelper.GetBody(this.InspectorMailItem));

                    // Images are stripped from the body as well, and the body is only rewritten if
                    // something was removed.
                    if (containerWrapper.RemoveImages())
                    {
                        ItemHelper.SetBody(this.InspectorMailItem, containerWrapper.Html);
                    }
                }
                catch (System.Exception e)
                {
                    Logger.Write("WrappedInspector.TimerOnElapsed() Failed to remove attachment from protected mail " + e);
                }
            }
            catch (System.Exception exception)
            {
                Logger.Write("WrappedInspector.TimerOnElapsed() Failed to check for changes: " + exception);
            }
        }

        #endregion

        /// <summary>
        /// Holds information of which bl control should be invalidated.
        /// </summary>
        public class InvalidateEventArgs : EventArgs
        {
            private readonly string _controlID;

            public InvalidateEventArgs(string controlID)
            {
                this._controlID = controlID;
            }

            /// <summary>
            /// Gets the ControlID.
            /// </summary>
            /// <value>The ControlID.</value>
            public string ControlID
            {
                get { return this._controlID; }
            }
        }
    }
}
