namespace Evdavex.Client.Office.Core.Services
{
    #region using directives

    using System.Collections.Generic;
    using System.Linq;

    using Evdavex.Client.Common.Exceptions;
    using Evdavex.Client.Office.Core.Outlook;
    using Evdavex.Client.Office.Core.Util;

    using Microsoft.Office.Interop.Word;

    using Outlook = Microsoft.Office.Interop.Outlook;
    #endregion

    /// <summary>
    /// A plugin for Outlook should implement this interface to be usable for "strip on send" mailitems 
    /// </summary>
    public interface IStripOnSendFromOtherAddinService
    {
        #region methods

        /// <summary>
        /// Gets the smtp addresses of the recipients of the given mail.
        /// </summary>
        /// <param name="mailItem">
        /// represents the mail which have to be checked.
        /// </param>
        /// <returns>
        /// RecipientList of emailaddress
        /// </returns>
        RecipientList GetSmtpAddressForRecipients(Outlook.MailItem mailItem);

        /// <summary>
        /// the plugin have to check if download from actual tag (dataroom and file identifier) is allowed.
        /// </summary>
        /// <param name="tag">
        /// contains the itemid/dataroomid based on a link to a file in the sent mail which are used for request.
        /// </param>
        /// <param name="mailParameters">
        /// all other parameters which are grouped in MailParameters.
        /// </param>
        /// <returns>
        /// Return value if the download of a file through link is allowed (true) or disallowed (false).
        /// </returns>
        bool CheckCanDownload(ItemTag tag, MailParameters mailParameters);

        /// <summary>
        /// the plugin have to care if the mail has been sent or not.
        /// </summary>
        /// <param name="wordEditor">
        /// contains a reference to the actual word document which could be checked for Sent-Properties.
        /// </param>
        /// <param name="mailParameters">
        /// all other parameters which are grouped in MailParameters.
        /// </param>
        void CheckForSentItem(Document wordEditor, MailParameters mailParameters);

        /// <summary>
        /// the plugin have to add an new recipient to actual mail to avoid visible recipients without weblink to dataroomfile.
        /// The recipient could be added in Bcc
        /// </summary>
        /// <param name="emailAddresses">
        /// It contains emailaddress for new recipients.
        /// </param>
        void AddRecipient(string[] emailAddresses);

        /// <summary>
        /// the plugin have to check if at least one recipient is member of the given dataroomid.
        /// </summary>
        /// <param name="mailParameters">
        /// all other parameters which are grouped in MailParameters.
        /// </param>
        void CheckDataroomRecipients(MailParameters mailParameters);

        /// <summary>
        /// the plugin have to check if all recipients of given mailparameters are member of the given dataroomid. Throws a NotAllRecipientsInDataroomException if not
        /// </summary>
        /// <param name="mailParameters">
        /// all other parameters which are grouped in MailParameters.
        /// </param>
        void AreAllRecipientsInDataroom(MailParameters mailParameters);

        /// <summary>
        /// checks the recipients of the mail in mailParameters which are not blind copy carbon recipients to find out if they are in the dataroom
        /// </summary>
        /// <param name="mailParameters">
        /// contains all otherer parameters which are grouped in MailParameters.
        /// </param>
        /// <param name="recipientList">
        /// List of recipients which are not blind copy carbon recipients.
        /// </param>
        /// <param name="dataroomID">
        /// the dataroom identification of the dataroom to be checked
        /// </param>
        /// <returns>the email address of the first member of the dataroom found or an empty string if no user is a member of the dataroom</returns>
        string CheckVisibleRecipients(MailParameters mailParameters, RecipientList recipientList, int dataroomID);

        /// <summary>
        /// the plugin have to insert the links to the dataroom files into the mail.
        /// </summary>
        /// <param name="itemTags">
        /// This array contains the attachments/links which are added to the mail.
        /// Sometimes it is neccessary to remove the attachment which are not a link to the dataroom.
        /// </param>
        /// <param name="addInLine">
        /// whether the links are added inline.
        /// </param>
        /// <param name="wordEditor">
        /// contains a reference to the actual word document which have to be modified (links have to be added
        /// </param>
        /// <param name="mailParameters">
        /// all other parameters which are grouped in MailParameters.
        /// </param>
        void InsertLink(ItemTag[] itemTags, bool addInLine, Document wordEditor, MailParameters mailParameters);

        /// <summary>
        /// the plugin have to remove all previously created links.
        /// </summary>
        /// <param name="wordEditor">
        /// contains a reference to the actual word document which have to be modified (links have to be added)
        /// </param>
        /// <param name="mailParameters">
        /// all other parameters which are grouped in MailParameters.
        /// </param>
        void ClearLinks(Document wordEditor, MailParameters mailParameters);

        /// <summary>
        /// tried to find a link to an existing attachment in the mailItem by its name in the email
        /// </summary>
        /// <param name="attachmentName">
        /// name of the attachment to search for
        /// </param>
        /// <returns>the Attachment object or null if there is no attachment with the given name</returns>
        Outlook.Attachment FindAttachment(string attachmentName);
        #endregion
    }
}
