using System;
using Microsoft.Office.Interop.Outlook;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Client.Office.Core.Logging;

namespace Evdavex.Client.Office.Outlook
{
    public class WrappedAttachment
    {
        /// <summary>
        /// MAPI property tag URIs read through the Outlook PropertyAccessor.
        /// </summary>
        private const string PR_ATTACH_ENCODING = "http://schemas.microsoft.com/mapi/proptag/0x3712001E";
        private const string PR_DISPLAY_TYPE = "http://schemas.microsoft.com/mapi/proptag/0x7FFE000B";

        private readonly PropertyAccessor propertyAccessor;
        private Attachment attachment;
        private bool handleEmbeddedItemAsValueItem;

        #region ctor
        public WrappedAttachment(Attachment attachment, bool handleEmbeddedItemAsValueItem)
        {
            Attachment = attachment;
            this.propertyAccessor = attachment.PropertyAccessor;
            this.HandleEmbeddedItemAsValueItem = handleEmbeddedItemAsValueItem;

            // Logging reads StripAttachment, so both MAPI properties are queried once at
            // construction.
            Logger.Write(string.Format("WrappedAttachment: Name [ {0} ], Type [ {3} ] StripAttachment [ {1} ], HandleEmbeddedItemAsValueItem [ {2} ]",
                StringUtil.SanitizeFilename(attachment.DisplayName), this.StripAttachment, handleEmbeddedItemAsValueItem, attachment.Type));
        }
        #endregion

        #region properties
        public Attachment Attachment
        {
            get { return attachment; }
            set { attachment = value; }
        }

        public bool HandleEmbeddedItemAsValueItem
        {
            get
            {
                return this.handleEmbeddedItemAsValueItem;
            }
            private set
            {
                this.handleEmbeddedItemAsValueItem = value;
            }
        }

        /// <summary>
        /// Evaluated again on every read, since nothing is cached.
        /// </summary>
        public bool StripAttachment
        {
            get
            {
                //hidden attachments or non win32 file attachments 

                string encoding = EncodingProperties;
                string type = DisplayType;

                // An attachment carrying both an encoding and a display type is kept. If either is
                // missing or blank, including when the read fails and returns null, it goes on to
                // the next check.
                if ((!string.IsNullOrWhiteSpace(encoding)) && (!string.IsNullOrWhiteSpace(type)))
                {
                    return false;
                }

                // Embedded mail items are kept unless the caller asked to treat them as ordinary
                // value items; in that case they are stripped like any other attachment lacking
                // both properties.
                if ((!this.HandleEmbeddedItemAsValueItem) && (Attachment.Type == OlAttachmentType.olEmbeddeditem))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Specifies the format in which an attachment was encoded.
        /// Specifies the encoding format of the attachment for a Post office protocol (POP) 
        /// or Internet Message Access Protocol (IMAP) message attachment. 
        /// PR_ATTACH_ENCODING is a string containing a separated list of MIME encodings in the order in which they were applied. 
        /// For example, if a file is compressed by using ZIP format and then translated to Base64, 
        /// the PR_ATTACH_ENCODING property is "zip/Base64". Encodings can have one of the following forms:
        /// Multipurpose Internet Mail Extension (MIME) or MS-Exchange Compress="Algorithm/Encoding"
        /// </summary>
        private string EncodingProperties
        {
            get
            {
                try
                {
                    // GetProperty throws when the property is absent; that case and any other
                    // failure yield null, which StripAttachment treats the same as empty.
                    return propertyAccessor.GetProperty(PR_ATTACH_ENCODING).ToString();
                }
                catch
                {
                }
                return null;
            }
        }

        /// <summary>
        /// indicates the current content type of an attachment (embedded item, link, picture...)
        /// </summary>
        private string DisplayType
        {
            get
            {
                try
                {
                    // Same fallback as the encoding: a missing display type reads as null.
                    return propertyAccessor.GetProperty(PR_DISPLAY_TYPE).ToString();
                }
                catch
                {
                }
                return null;
            }
        }
        #endregion

        public override string ToString()
        {
            return string.Format("Attachment: StripAttachment [ {0}] DisplayName [ {1}] Type [ {2} ] Size [ {3} ]",
                this.StripAttachment, StringUtil.SanitizeFilename(Attachment.DisplayName), Attachment.Type, Attachment.Size);
        }
    }
}
