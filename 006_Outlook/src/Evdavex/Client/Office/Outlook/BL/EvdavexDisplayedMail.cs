/*
 * Rewrites the HTML body of a displayed Outlook mail item so that its links carry the sender's
 * SMTP address. Process leaves untouched any mail whose message class contains SMIME in any
 * casing, any mail with a non-HTML body and any mail with no sender address. Mails flagged as a
 * permission request or a granted permission go to CheckMailAndAddLink. Other mails have a
 * serialized list of referenced items turned into direct links through MailHtmlWrapper. When the
 * mail was shown from a list, dataroom links of known servers are then turned into passcode links.
 * Each change is written back with SetBody and then Save, and exceptions go to the exception
 * service instead of the caller.
 */
using Evdavex.Client.Common.Constants;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Outlook;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Common;
using Evdavex.DependencyInjection;
using System;
using Microsoft.Office.Interop.Outlook;

namespace Evdavex.Client.Office.Outlook.BL
{
	/// <summary>
	/// Holds only injected services and keeps no per-mail state between calls.
	/// </summary>
	public class EvdavexDisplayedMail : IEvdavexDisplayedMail
	{
        #region Private members

        private readonly ILoggingService _loggingService;
        private readonly IExceptionHandleService _exceptionService;
		/// <summary>
		/// Passed to ServerHelper.GetServer, where a null result for a server URL makes every
		/// branch skip that URL.
		/// </summary>
		private readonly IServiceLocator _serviceLocator;
        #endregion

        #region Constructor

        public EvdavexDisplayedMail(ILoggingService loggingService, IExceptionHandleService exceptionService, IServiceLocator serviceLocator)
		{
            _loggingService = loggingService;
            _exceptionService = exceptionService;
			_serviceLocator = serviceLocator;
        }
        #endregion

        #region Interface implementation

        [MethodTraceLogging(false)]
		public void Process(MailItem displayedMailItem, bool displayedFromList)
        {
            try
            {
                if (!displayedMailItem.MessageClass.ToUpper().Contains("SMIME"))
                {
                    if (displayedMailItem.BodyFormat != OlBodyFormat.olFormatHTML) 
                        return;

                    if (string.IsNullOrWhiteSpace(displayedMailItem.SenderEmailAddress))
                        return;

                    // If resolving the SMTP address throws, "-" stays as the sender field in every
                    // generated link, and link building still goes ahead.
                    var smtpMail = "-";
                    try
                    {
                        var sender = new WrappedSender(displayedMailItem.SenderEmailAddress, displayedMailItem.SenderEmailType);
                        smtpMail = sender.GetSmtpAddress();
                    }
                    catch (System.Exception ex)
                    {
                        _exceptionService.HandleException(ex, "EvdavexDisplayedMail.Process(): There was a problem getting the Senders email.");
                    }

                    // Either flag sends the mail down the permission path only, so such mails get
                    // neither direct links nor passcode links from this call.
                    if (ItemHelper.GetProperty(displayedMailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexPermissionRequest", false) || ItemHelper.GetProperty(displayedMailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexPermissionGranted", false))
                    {
                        CheckMailAndAddLink(displayedMailItem, smtpMail);
                    }
                    else
                    {
                        // The wrapper is built outside the inner try, so the passcode step below
                        // still runs on it, including any direct links already added, even when
                        // adding links fails.
                        var mailHtmlWrapper = new MailHtmlWrapper(ItemHelper.GetBody(displayedMailItem));
                        try
                        {
                            var referenceResult = ItemHelper.GetProperty(displayedMailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexReferencedItems", string.Empty);
                            var collection = new ReferencedItemCollection();
                            // With an empty property the collection stays the new empty one, and
                            // the loop below is skipped.
                            if (!string.IsNullOrWhiteSpace(referenceResult))
                            {
                                SerializeHelper.DeSerializeObject(referenceResult, out collection);
                            }
                            if (collection.ReferencedItems.Count > 0)
                            {
                                var hasChanges = false;
                                foreach (var item in collection.ReferencedItems)
                                {
                                    var server = ServerHelper.GetServer(item.ServerUrl, _serviceLocator);
                                    if(server != null)
                                    {
                                        // For server S, item 42 and sender M the link reads
                                        // evdavex:download&S&42&M, and AddDirectLink appends &o or
                                        // &e to it.
                                        var directLink = "evdavex:download&" + item.ServerUrl + "&" + item.ItemID + "&" + smtpMail;
                                        // Every item is tried even after one succeeds, and
                                        // hasChanges records whether any anchor changed, so the
                                        // mail is saved at most once here.
                                        if (mailHtmlWrapper.AddDirectLink(item.Name, directLink))
                                            hasChanges = true;
                                    }
                                }
                                if (hasChanges)
                                {
                                    _loggingService.Log(LoggingLevel.Verbose, "WindowOnSelectionChange: Direct Links Added (Saving mail)");
                                    ItemHelper.SetBody(displayedMailItem, mailHtmlWrapper.Html);
                                    displayedMailItem.Save();
                                }
                            }
                        }
                        catch (System.Exception ex1)
                        {
                            // A failure while adding links is reported but does not stop the
                            // passcode step below.
                            _exceptionService.HandleException(ex1, "WindowOnSelectionChange - Links");
                        }

                        // This step works on the wrapper's current HTML, so anchors already turned
                        // into evdavex: links no longer match the dataroom URL pattern and are
                        // left alone.
                        if (!displayedFromList) return;
                        if (!mailHtmlWrapper.ReplaceDirectLinksWithOtp()) return;
                        _loggingService.Log(LoggingLevel.Verbose, "WindowOnSelectionChange: Replaced dataroom links");
                        ItemHelper.SetBody(displayedMailItem, mailHtmlWrapper.Html);
                        displayedMailItem.Save();
                    }
                }
            }
            catch (System.Exception ex)
            {
				_exceptionService.HandleException(ex, "WindowOnSelectionChange");
            }
        }

		#endregion

		#region Helper methods

		/// <summary>
		/// Acts on at most one flag per call, and the request flag wins when both are set. The flag
		/// is removed before the server check, so a mail with a missing or unknown server loses the
		/// flag without gaining a link.
		/// </summary>
		private void CheckMailAndAddLink(MailItem mailItem, string smtpMail)
		{
			if (ItemHelper.GetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexPermissionRequest", false))
			{
				ItemHelper.RemoveProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexPermissionRequest");

				var requestServerUrl = ItemHelper.GetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexServer", string.Empty);
				if (string.IsNullOrWhiteSpace(requestServerUrl) || ServerHelper.GetServer(requestServerUrl, _serviceLocator) == null)
					return;

				// Fields are joined with & in a fixed order: server, item ID, user ID, sender
				// SMTP, requested permissions. A missing property becomes an empty field, so the
				// field count stays the same, e.g. url:evdavex:permissionrequest&S&7&3&M&P.
				var permissionRequestUrl = "url:evdavex:permissionrequest";
				permissionRequestUrl += "&" + requestServerUrl;
				permissionRequestUrl += "&" + ItemHelper.GetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexID", string.Empty);
				permissionRequestUrl += "&" + ItemHelper.GetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexUserID", string.Empty);
				permissionRequestUrl += "&" + smtpMail;
                permissionRequestUrl += "&" + ItemHelper.GetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexPermissionsRequested", string.Empty);

                string modifiedMail;
                // A non-HTML body has no place for a button, so the link is appended as text after
                // a blank line.
                if (mailItem.BodyFormat == OlBodyFormat.olFormatHTML)
				{
					// With no div whose id contains PermissionRequestButton, the body is still
					// written back, with &nbsp; replaced and otherwise as the parser serialises
					// it.
					var mailWrapper = new MailHtmlWrapper(ItemHelper.GetBody(mailItem));
					mailWrapper.AddPermissionRequestButton(permissionRequestUrl);
					modifiedMail = mailWrapper.Html;
				}
				else
				{
                    modifiedMail = ItemHelper.GetBody(mailItem);
					modifiedMail += "\n\nClick here to grant permissions:\n";
					modifiedMail += permissionRequestUrl;
				}
                ItemHelper.SetBody(mailItem, modifiedMail);
				mailItem.Save();
			}
			else if (ItemHelper.GetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexPermissionGranted", false))
			{
                ItemHelper.RemoveProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexPermissionGranted");

				var grantedServerUrl = ItemHelper.GetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexServer", string.Empty);
				if (string.IsNullOrWhiteSpace(grantedServerUrl) || ServerHelper.GetServer(grantedServerUrl, _serviceLocator) == null)
					return;

				// Same order as the request link but with no user ID field: server, item ID,
				// sender SMTP, requested permissions.
				var permissionGrantedUrl = "url:evdavex:download";
				permissionGrantedUrl += "&" + grantedServerUrl;
				permissionGrantedUrl += "&" + ItemHelper.GetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexID", string.Empty);
				permissionGrantedUrl += "&" + smtpMail;
				permissionGrantedUrl += "&" + ItemHelper.GetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexPermissionsRequested", string.Empty);

                string modifiedMail;
                if (mailItem.BodyFormat == OlBodyFormat.olFormatHTML)
				{
					var mailWrapper = new MailHtmlWrapper(ItemHelper.GetBody(mailItem));
					mailWrapper.AddPermissionGrantedButton(permissionGrantedUrl);
					modifiedMail = mailWrapper.Html;
				}
				else
				{
                    modifiedMail = ItemHelper.GetBody(mailItem);
					modifiedMail += "\n\nClick here to download:\n";
					modifiedMail += permissionGrantedUrl;
				}
                ItemHelper.SetBody(mailItem, modifiedMail);
				mailItem.Save();
			}
		}

		#endregion
	}
}
