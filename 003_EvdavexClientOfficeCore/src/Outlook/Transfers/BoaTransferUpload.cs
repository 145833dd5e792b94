#region

using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Service.FileTransfer.Transfers;
using Microsoft.Office.Interop.Outlook;
using MSOutlook = Microsoft.Office.Interop.Outlook;

#endregion

namespace Evdavex.Client.Office.Core.Outlook.Transfers
{
    /// <summary>
    /// A BOA UploadTransfer
    /// </summary>
    public class BoaTransferUpload : TransferUpload
    {
        /// <summary>
        /// Plain option flags read by whatever processes the upload; this class only stores them.
        /// </summary>
        private bool insertLinkAfterUpload;

        private bool removeAttachmentAfterUpload;

        private bool sendMailOnCompletion;

        /// <summary>
        /// The mail attachment this upload came from, used when RemoveAttachmentAfterUpload or
        /// InsertLinkAfterUpload is applied.
        /// </summary>
        private Attachment repAttachment;

        /// <summary>
        /// Defaults to 0 until DataroomId is set; the base constructor does not receive it.
        /// </summary>
        private int _roomID;

        /// <summary>
        /// Initializes a new instance of the <see cref="BoaTransferUpload" /> class.
        /// </summary>
        /// <param name="settingsService">The setting service.</param>
        /// <param name="localFileLocation">The local file location.</param>
        /// <param name="name">The name.</param>
        /// <param name="server">The server of the dataroom.</param>
        /// <param name="itemID">The item ID of the transfer.</param>
        /// <param name="folderID">The folder ID of the transfer.</param>
        public BoaTransferUpload(ISettingsService settingsService,  string localFileLocation, string name, IServer server, int itemID, int folderID) 
            : base(settingsService, localFileLocation, name, server, itemID, folderID)
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the link should be added to the body after the upload.
        /// </summary>
        public bool InsertLinkAfterUpload
        {
            get
            {
                return this.insertLinkAfterUpload;
            }

            set
            {
                this.insertLinkAfterUpload = value;
            }
        }
    
        /// <summary>
        /// Gets or sets a value indicating whether the attachment should be removed after the upload.
        /// </summary>        
        public bool RemoveAttachmentAfterUpload
        {
            get
            {
                return this.removeAttachmentAfterUpload;
            }

            set
            {
                this.removeAttachmentAfterUpload = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a mail should be sent after the upload.
        /// </summary>
        public bool SendMailOnCompletion
        {
            get
            {
                return this.sendMailOnCompletion;
            }

            set
            {
                this.sendMailOnCompletion = value;
            }
        }

        /// <summary>
        /// Gets or sets the attachment
        /// </summary> 
        public Attachment Attachment
        {
            get 
            {                     
                return this.repAttachment;
            }

            set
            {
                this.repAttachment = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Dataroom ID
        /// </summary> 
        public int DataroomId
        {
            get
            {
                return this._roomID;
            }

            set
            {
                this._roomID = value;
            }
        }
    }
}
