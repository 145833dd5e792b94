/*
 * Collects Outlook mail recipients without repeating an SMTP address, keeping them in the order
 * they were added. The full set can be read back, or only the addresses of the To, CC or BCC
 * recipients.
 */
using System.Collections.Generic;
using Evdavex.Client.Common.DataContainer;
using Microsoft.Office.Interop.Outlook;
using Evdavex.Client.Office.Core.Logging;
using System.Net.Mail;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Client.Common.Service;
using SydaRel.EvdavexServices;

namespace Evdavex.Client.Office.Core.Outlook
{
    public class RecipientList
    {
        private readonly List<EvdavexRecipient> mRecipientList = new List<EvdavexRecipient>();

        public int Count
        {
            get
            {
                return this.mRecipientList.Count;
            }
        }

        /// <summary>
        /// Addresses are compared with ordinal, case-sensitive string equality. A repeat within the
        /// same input array is also dropped, because the list grows as the loop runs. Each
        /// duplicate is logged with a sanitized address.
        /// </summary>
        public void Add(EvdavexRecipient[] evdavexRecipients)
        {
            foreach (EvdavexRecipient recipient in evdavexRecipients)
            {
                bool addresssAlreadyExists = false;
                // Don't add duplicates
                foreach (EvdavexRecipient oneRecipient in mRecipientList)
                {
                    if (recipient.SmtpAddress == oneRecipient.SmtpAddress)
                    {
                        Logger.Write("RecipientList(): Email address [ " + StringUtil.SanitizeEmail(recipient.SmtpAddress) + " ] is already a recipient");
                        addresssAlreadyExists = true;
                        break;
                    }
                }

                if (!addresssAlreadyExists)
                {
                    mRecipientList.Add(recipient);
                }
            }
        }

        public EvdavexRecipient[] GetAll()
        {
            return this.mRecipientList.ToArray();
        }

        public string[] GetBcc()
        {
            return GetRecipients(OlMailRecipientType.olBCC);
        }

        public string[] GetCc()
        {
            return GetRecipients(OlMailRecipientType.olCC);
        }

        public string[] GetTo()
        {
            return GetRecipients(OlMailRecipientType.olTo);
        }

        /// <summary>
        /// Returns an empty array when no recipient has the requested type.
        /// </summary>
        private string[] GetRecipients(OlMailRecipientType recipientType)
        {
            List<string> list = new List<string>();
            foreach (EvdavexRecipient recipient in this.mRecipientList)
            {
                if (recipient.RecipientType == recipientType)
                {
                    list.Add(recipient.SmtpAddress);
                }
            }

            return list.ToArray();
        }
    }
}
