/*
 * Prepares a mail item in up to three steps. A mail flagged for deletion is deleted, and nothing
 * else runs. A mail flagged as holding external links has each replaceable entry of the shared
 * ExternalLink.ExternalLinks list replaced, is saved once, and those entries are dropped from the
 * list. A serialized recipient list, when present, then replaces all current recipients.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Outlook;
using Evdavex.Client.Office.Core.Util;
using Microsoft.Office.Interop.Outlook;
#pragma warning disable 219

namespace Evdavex.Client.Office.Outlook.BL
{
    [MethodTraceLogging(false)]
    public static class EvdavexMailCleaner
    {
        public static void CleanMail(MailItem mailItem)
        {
			if (ItemHelper.GetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexDelete", false))
			{
				mailItem.Delete();
				return;
			}

            //replace the copied links
			if (ItemHelper.GetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexExternalLink", false))
            {
                var externalLinks = new List<ExternalLink>();
                var isChanged = false;

                // Replaced entries are only collected here and removed after the loop, so the list
                // is not changed while foreach enumerates it.
                foreach (var externalLink in ExternalLink.ExternalLinks)
                {
					if (!ExternalLink.ReplaceLink(mailItem, externalLink.Url, externalLink.ReplacementUrl)) continue;
					isChanged = true;
					externalLinks.Add(externalLink);
                }

                if (isChanged)
					mailItem.Save();

                foreach (var link in externalLinks)
                	ExternalLink.ExternalLinks.Remove(link);
            }


			try
			{
				var property = ItemHelper.GetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexMailRecipients", (string)null);
				if (!string.IsNullOrWhiteSpace(property))
				{
					EvdavexRecipient[] recipients;
					SerializeHelper.DeSerializeObject(property, out recipients);
					// Always removes the last index, since Recipients is 1-based and shrinks with
					// each removal.
					while (mailItem.Recipients.Count > 0)
					{
						mailItem.Recipients.Remove(mailItem.Recipients.Count);
					}
					foreach (var evdavexRecipient in recipients)
					{
						var recipient = mailItem.Recipients.Add(evdavexRecipient.SmtpAddress);
						recipient.Type = (int)evdavexRecipient.RecipientType;
						recipient.Resolve();
					}
					mailItem.Save();
				}
			}
			catch (System.Exception ex)
			{
				// Failures while rebuilding recipients are only logged and never reach the caller.
				Logger.Write("CleanLinks(): Problem with recreating split users " + ex);
			}
        }
    }
}
