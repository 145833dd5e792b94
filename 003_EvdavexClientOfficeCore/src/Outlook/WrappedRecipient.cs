using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using Evdavex.Client.Common.Exceptions;
using Evdavex.Client.Tools.Helpers;
using Microsoft.CSharp.RuntimeBinder;

using MSOutlook = Microsoft.Office.Interop.Outlook;
using Evdavex.Client.Office.Core.Logging;

namespace Evdavex.Client.Office.Core.Outlook
{
    /// <summary>
    /// Class to wrap an Outlook recipient.
    /// </summary>
    public class WrappedRecipient
    {
        /// <summary>
        /// Property schema
        /// </summary>
        private const string SPropSmtpaddress = "http://schemas.microsoft.com/mapi/proptag/0x6001001F";

        /// <summary>
        /// Property schema
        /// </summary>
        private const string SPropAddrType = "http://schemas.microsoft.com/mapi/proptag/0x3001001E";

        /// <summary>
        /// Property schema
        /// </summary>
        private const string SPropEmailAddress = "http://schemas.microsoft.com/mapi/proptag/0x3003001E";

        /// <summary>
        /// Property schema
        /// </summary>
        private const string SPropAccountName = "http://schemas.microsoft.com/mapi/proptag/0x3A13001E";

        /// <summary>
        /// Property schema
        /// </summary>
        private const string SPropTransmitableDisplayName = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";

        /// <summary>
        /// Property schema
        /// </summary>
        private const string SPropAddressEntrySmptAddress = "http://schemas.microsoft.com/mapi/proptag/0x39FE001F";

        /// <summary>
        /// Static dictionary of calculated recipients
        /// </summary>
        private static readonly Dictionary<string, string[]> StaticCalculatedRecipients = new Dictionary<string, string[]>();
        /// <summary>
        /// The wrapped Outlook recipient; its EntryID keys the shared cache and its Type is stamped
        /// on every address produced, including members of nested lists.
        /// </summary>
        private readonly MSOutlook.Recipient _recipient;

        /// <summary>
        /// Initializes a new instance of the <see cref="WrappedRecipient"/> class.
        /// </summary>
        /// <param name="recipient">Recipient to wrap into a generic Evdavex recipient.</param>
        public WrappedRecipient(MSOutlook.Recipient recipient)
        {
            this._recipient = recipient;
        }

        /// <summary>
        /// Gets the recipients.
        /// If the recipient is a distribution list then it will recursivly read the list members.
        /// </summary>
        /// <returns>List of EvdavexRecipients</returns>
        public EvdavexRecipient[] GetEvdavexRecipients()
        {
            // A distribution list can expand to many addresses, so one recipient yields an array,
            // possibly empty if a list has no members.
            var result = new List<EvdavexRecipient>();

            // Look into the Cache dictionary
            if (!string.IsNullOrWhiteSpace(this._recipient.EntryID) && StaticCalculatedRecipients.ContainsKey(this._recipient.EntryID))
            {
                var recips = StaticCalculatedRecipients[this._recipient.EntryID];
                for (int i = 0; i < recips.Length; i++)
                {
                    string email = recips[i];
                    // Only addresses are cached, so the recipient type is taken from the current
                    // recipient rather than from whichever instance filled the cache.
                    result.Add(new EvdavexRecipient(email, (MSOutlook.OlMailRecipientType)this._recipient.Type));
                }

                return result.ToArray();
            }

            // If we don't have the values in our cache then we need to calculate them again
            this.AddRecipient(this._recipient.AddressEntry, result);

            // And save them to the cache for later usage
            if (!string.IsNullOrWhiteSpace(this._recipient.EntryID))
            {
                // Add throws on a duplicate key; it is reached only after the ContainsKey check
                // above found no entry. If resolving throws, nothing is cached, so a failed
                // recipient is retried on the next call.
                StaticCalculatedRecipients.Add(this._recipient.EntryID, result.Select(op => op.SmtpAddress).ToArray());
            }

            return result.ToArray();
        }

        /// <summary>
        /// Adds a recipient to the result list.
        /// </summary>
        /// <param name="ae">AddressEntry to add.</param>
        /// <param name="result">Result list every value gets added to.</param>
        private void AddRecipient(MSOutlook.AddressEntry ae, List<EvdavexRecipient> result)
        {
            // Recursive for distribution lists: each member is resolved by the same switch, so
            // lists nested inside lists are flattened into the one result list.
            Logger.Write("GetEvdavexRecipients(): Processing AddressEntry [ " + StringUtil.SanitizeString(ae.Name) + " ] Type [ " + ae.AddressEntryUserType.ToString() + " ]");

            switch (ae.AddressEntryUserType)
            {
                // Process contact list
                case MSOutlook.OlAddressEntryUserType.olOutlookDistributionListAddressEntry:
                    foreach (MSOutlook.AddressEntry contact in ae.Members)
                    {
                        this.AddRecipient(contact, result);
                    }

                    break;

                // Exchange email
                case MSOutlook.OlAddressEntryUserType.olExchangeUserAddressEntry:
                case MSOutlook.OlAddressEntryUserType.olExchangePublicFolderAddressEntry:
                case MSOutlook.OlAddressEntryUserType.olExchangeAgentAddressEntry:
                case MSOutlook.OlAddressEntryUserType.olExchangeOrganizationAddressEntry:
                case MSOutlook.OlAddressEntryUserType.olExchangeRemoteUserAddressEntry:
                    this.GetSmtpFromExchangeUser(ae, result);
                    break;

                // Any failure while reading an Exchange list is logged and turned into
                // ExchangeErrorException, discarding the original exception type; members already
                // added stay in the result list.
                case MSOutlook.OlAddressEntryUserType.olExchangeDistributionListAddressEntry:
                    // it's an Exchange DL, read recipients
                    try
                    {
                        var members = ae.GetExchangeDistributionList().GetExchangeDistributionListMembers();

                        foreach (MSOutlook.AddressEntry member in members)
                        {
                            this.AddRecipient(member, result);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Write("GetEvdavexRecipients(): Error reading exchange Distribution List " + ex);
                        throw new ExchangeErrorException();
                    }

                    break;
                // All other entry types, such as plain SMTP or contact entries, are resolved from
                // the address or MAPI properties.
                default:
                    this.GetSmtpFromProperty(ae, result);
                    break;
            }
        }

        /// <summary>
        /// Fetches the SMTP from exchange user object.
        /// </summary>
        /// <param name="ae">The ae to process.</param>
        /// <param name="result">Result list every value gets added to.</param>
        private void GetSmtpFromExchangeUser(MSOutlook.AddressEntry ae, List<EvdavexRecipient> result)
        {
            var ret = ae.GetExchangeUser();
            // GetExchangeUser can return null for Exchange entry types that are not users, so
            // those fall back to the property lookup.
            if (ret == null)
            {
                this.GetSmtpFromProperty(ae, result);
            }
            else
            {
                var email = ret.PrimarySmtpAddress;
                Logger.Write("GetEvdavexRecipients().GetSmtpFromExchangeUser(): Got email [ " + StringUtil.SanitizeEmail(email) + " ]");
                // An Exchange entry without a valid primary SMTP address aborts the whole
                // resolution rather than being skipped.
                if (!StringUtil.IsEmailAddressValid(email))
                {
                    throw new InvalidSmtpAddressException(email);
                }
                
                result.Add(new EvdavexRecipient(email, (MSOutlook.OlMailRecipientType)this._recipient.Type));
            }
        }

        /// <summary>
        /// Fetches the SMTP from object field.
        /// </summary>
        /// <param name="ae">The ae to process.</param>
        /// <param name="result">Result list every value gets added to.</param>
        private void GetSmtpFromProperty(MSOutlook.AddressEntry ae, List<EvdavexRecipient> result)
        {
            string returnString = null;

            // Strategy 1: Is the address, the SMPT address?
            string emailProperty = ae.Address;
            // Exchange entries carry a non-SMTP Address, so the MAPI properties below are tried
            // only when Address fails validation.
            if (StringUtil.IsEmailAddressValid(emailProperty))
            {
                Logger.Write("GetEvdavexRecipients().GetSmtpFromProperty():  Got email [ " + StringUtil.SanitizeEmail(emailProperty) + " ]");
                result.Add(new EvdavexRecipient(emailProperty, (MSOutlook.OlMailRecipientType)this._recipient.Type));
                return;
            }

            // Strategy 2: Check Properties
            string[] propArray = new string[] { SPropTransmitableDisplayName, SPropEmailAddress, SPropAddrType, SPropAddressEntrySmptAddress, SPropSmtpaddress, SPropAccountName };

            // Properties are tried in array order and the first one that yields a canonical email
            // wins, so reordering the array can change which address is chosen.
            foreach (string prop in propArray)
            {
                MSOutlook.PropertyAccessor pa = ae.PropertyAccessor;
                // A property that is absent or fails to convert throws; the catch moves on to the
                // next property instead of failing.
                try
                {
                    if (StringUtil.GetCanonicalEmail(out returnString, pa.GetProperty(prop).ToString()))
                    {
                        Logger.Write("GetEvdavexRecipients().GetSmtpFromProperty() Got email [ " + StringUtil.SanitizeEmail(returnString) + " ]");
                        result.Add(new EvdavexRecipient(returnString, (MSOutlook.OlMailRecipientType)this._recipient.Type));
                        return;
                    }
                }
                catch
                {
                    // intentionally ignored
                }
            }

            // Reached only when no strategy produced an address; the exception carries the raw
            // Address value, which may be null.
            throw new InvalidSmtpAddressException(emailProperty);
        }
    }
}
