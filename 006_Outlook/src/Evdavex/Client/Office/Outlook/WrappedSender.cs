/*
 * Turns a sender's stored address into a canonical SMTP address. If the stored value already
 * canonicalizes, it is returned at once. For "EX" addresses, Outlook resolves the address on a
 * temporary mail item that is then discarded. An empty string is returned when no SMTP address is
 * obtained.
 */
using Evdavex.Client.Office.Core.Outlook;
using Evdavex.Client.Tools.Helpers;
using System;


using M = Microsoft.Office.Interop.Outlook;

namespace Evdavex.Client.Office.Outlook
{
    public class WrappedSender
    {
        /// <summary>
        /// Not readonly because GetSmtpAddress overwrites it with the resolved address, so later
        /// calls can return from the first check without resolving again.
        /// </summary>
        private string _emailAddress;

        public WrappedSender(string emailAddress, string emailAddressType)
        {
            _emailAddress = emailAddress;
            this._emailAddressType = emailAddressType;
        }

        private readonly string _emailAddressType;

        /// <summary>
        /// Checks, if the _emailAddress value is an SMTP address. If not it tries to resolve it. The result is returns.
        /// </summary>
        public string GetSmtpAddress()
        {
            string smtpAddress;

            if (StringUtil.GetCanonicalEmail(out smtpAddress, _emailAddress))
            {
                return smtpAddress;
            }

            // Only "EX" addresses are resolved through Outlook; any other type that fails the
            // first check returns an empty string.
            if (this._emailAddressType == "EX")
            {
                M::MailItem mailItem = (M::MailItem) Globals.AddIn.Application.CreateItem(M::OlItemType.olMailItem);
                mailItem.Recipients.Add(_emailAddress);
                mailItem.Recipients.ResolveAll();
                // Outlook's Recipients collection is 1-based, so index 1 is the single recipient
                // added above.
                EvdavexRecipient[] recipients = new WrappedRecipient(mailItem.Recipients[1]).GetEvdavexRecipients();
                _emailAddress = recipients[0].SmtpAddress;
                // olDiscard closes the temporary item without saving it.
                mailItem.Close(M::OlInspectorClose.olDiscard);
                if (StringUtil.GetCanonicalEmail(out smtpAddress, _emailAddress))
                {
                    return smtpAddress;
                }
            }

            return String.Empty;
        }
    }
}
