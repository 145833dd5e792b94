using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Util;
using Microsoft.Office.Interop.Outlook;
using System.Collections.Generic;

namespace Evdavex.Client.Office.Outlook.BL
{
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Setting;
    using Evdavex.Client.Office.Core.Logging;
    using Evdavex.Client.Office.Core.Util;
    using Microsoft.Office.Interop.Outlook;
    using System.Collections.Generic;

    /// <summary>
    /// Method trace logging is turned off for this class.
    /// </summary>
    [Evdavex.Client.Office.Core.Logging.MethodTraceLoggingAttribute(false)]
    public static class AttachmentCheck
    {
        /// <summary>
        /// Returns true when sending should go on with attachments handled by the link pane, false
        /// when there is nothing to do.
        /// </summary>
        public static bool CheckItem(ISettingsService settingsService, object item)
        {
            var mailItem = item as MailItem;
            if (mailItem == null)
            {
                return false;
            }

            // Check if setting "Work with attachments automatically" was set to true
            if (!settingsService.StripOnSend)
            {
                // Development Thesis: Automatically Protect checkbox is disabled, so email is not protected,
                // so no attachment was saved to dataroom
                return false;
            }

            IList<WrappedAttachment> attachments = new List<WrappedAttachment>();

            // Check if this mail item has already been checked.
            // This can happen, if add-in is 1) not running or 2) outlook is starting up
            if (!ItemHelper.GetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexAlreadyDoneAttachmentWarning", false))
            {
                // The item is saved first so its attachments are up to date before they are
                // enumerated.
                mailItem.Save();
                foreach (Microsoft.Office.Interop.Outlook.Attachment attachment in mailItem.Attachments)
                {
                    var wa = new WrappedAttachment(attachment, true);
                    if (wa.StripAttachment)
                    {
                        attachments.Add(wa);
                    }
                }

                if (attachments.Count == 0)
                {
                    return false;
                }

                // Only the attachments to strip (files, not hidden inline content) are offered to the link pane.
                var wrappedInspector = Globals.AddIn.GetWrappedInspector(mailItem.GetInspector);
                wrappedInspector.ShowInsertLinkPane();
                bool retval = true;

                foreach (var attachment in attachments)
                {
                    var ad = wrappedInspector.SaveAttachmentToDataroom(attachment.Attachment, true);
                    // SendEmailOnly ends the loop at once and allows the send.
                    if (ad == AttachDecision.SendEmailOnly)
                    {
                        return true;
                    }
                    // Each decision overwrites the result, so only the last attachment's decision
                    // counts; true only if it was Other.
                    retval = (ad == AttachDecision.Other) ? true : false;
                }
                return retval;
            }
            return false;
        }
    }
}
