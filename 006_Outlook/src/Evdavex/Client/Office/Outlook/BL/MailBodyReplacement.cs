/*
 * Builds mail HTML from an embedded template resource by plain string substitution of {TOKEN}
 * placeholders. Each template is read once per resource name and cached in a static dictionary.
 * Each call then fills in URLs, names, expiry, recipient lists, mailto links and translated labels
 * from a MailItemProperties instance. EvdavexMailItem fills a MailItemProperties for each
 * recipient copy.
 */
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Outlook;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools;
using Evdavex.Client.Tools.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Evdavex.Client.Office.Outlook.BL
{
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Office.Core.Logging;
    using Evdavex.Client.Office.Core.Outlook;
    using Evdavex.Client.Office.Core.Util;
    using Evdavex.Client.Tools.Helpers;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;

    public static class MailBodyReplacement
    {
        /// <summary>
        /// Raw template text keyed by resource name, stored before any substitution and shared by
        /// every call.
        /// </summary>
        private static readonly Dictionary<string, string> _allHtmlResources = new Dictionary<string, string>();

        public static string GetText(MailItemProperties mailItemProperties, string resource)
        {
            Logger.Write("MailBodyReplacement.GetText( ): Getting text from resource");
            string result;
            // If resource-item is already present
            if (_allHtmlResources.ContainsKey(resource))
            {
                result = _allHtmlResources[resource];
            }
            else
            {
                // The first request for a resource reads it whole and caches it. The cached text
                // never changes, because string.Replace returns new strings.
                using (Stream stream = IOUtil.GetResourceStream(Assembly.GetExecutingAssembly(), resource))
                using (TextReader txtReader = new StreamReader(stream))
                {
                    result = txtReader.ReadToEnd();
                    _allHtmlResources.Add(resource, result);
                }
            }

            // Replace substitutes every occurrence, and a token missing from the template is
            // simply ignored. A null value, such as an unset LinkUrl, removes the token.
            result = result.Replace("{DATAROOM_LOGO_URL}", mailItemProperties.DataroomLogo);
            result = result.Replace("{SERVER_URL}", mailItemProperties.ServerUrl);
            result = result.Replace("{MAIL_URL}", mailItemProperties.LinkUrl);

            if (mailItemProperties.Protect)
            {
                result = result.Replace("{MAIL_NAME}", DesignTime.TranslationService.Translate("Email_ProtectedEmailSubject") + ": " + StringUtil.ObfuscateString(StringUtil.RemoveEmailSubjectPrefix(mailItemProperties.MailName)));
            }
            else
            {
                result = result.Replace("{MAIL_NAME}", mailItemProperties.MailName);
            }

            result = result.Replace("{DATAROOM_NAME}", mailItemProperties.DataroomName);
            result = result.Replace("{LINK_EXPIRY}", mailItemProperties.LinkExpiry);

            // Without a recipient list, the recipient, comment-marker and mailto-link tokens stay
            // in the text as literals.
            if (mailItemProperties.RecipientList != null)
            {
                result = result.Replace("{TO_RECIPIENTS}", string.Join("; ", mailItemProperties.RecipientList.GetTo()));
                result = result.Replace("{CC_RECIPIENTS}", string.Join("; ", mailItemProperties.RecipientList.GetCc()));
            }

            // EscapeUriString leaves & unescaped, so it is encoded by hand to keep it from
            // splitting the mailto query; for example "Q&A" becomes "Q%26A".
            result = result.Replace("{ESCAPED_MAIL_NAME}", Uri.EscapeUriString(mailItemProperties.MailName).Replace("&", "%26"));
            // Reply subject for the mailto links: the translated prefix, an encoded space, then
            // the encoded mail name.
            string contentTemp = DesignTime.TranslationService.Translate("Email_RE") + "%20" + Uri.EscapeUriString(mailItemProperties.MailName).Replace("&", "%26");

            if (mailItemProperties.RecipientList != null)
            {
                string strReplyAllLink = "mailto:";
                // An empty To list wraps the To block in an HTML comment to hide it; {TO_LINK}
                // then stays unreplaced inside that comment.
                if (mailItemProperties.RecipientList.GetTo().Length > 0)
                {
                    result = result.Replace("{TO_LINK}", "mailto:" + string.Join("; ", mailItemProperties.RecipientList.GetTo()) + "?subject=" + contentTemp);
                    result = result.Replace("{TO_STARTCOMMENT}", string.Empty);
                    result = result.Replace("{TO_ENDCOMMENT}", string.Empty);

                    strReplyAllLink += string.Join("; ", mailItemProperties.RecipientList.GetTo());
                }
                else
                {
                    result = result.Replace("{TO_STARTCOMMENT}", "<!--");
                    result = result.Replace("{TO_ENDCOMMENT}", "-->");
                }

                if (mailItemProperties.RecipientList.GetCc().Length > 0)
                {
                    // The CC link uses an empty mailto address with a cc query, so replying goes
                    // to the CC addresses only.
                    result = result.Replace("{CC_LINK}", "mailto:?cc=" + string.Join("; ", mailItemProperties.RecipientList.GetCc()) + "&subject=" + contentTemp);
                    result = result.Replace("{CC_STARTCOMMENT}", string.Empty);
                    result = result.Replace("{CC_ENDCOMMENT}", string.Empty);

                    strReplyAllLink += "?cc=" + string.Join("; ", mailItemProperties.RecipientList.GetCc());
                }
                else
                {
                    result = result.Replace("{CC_STARTCOMMENT}", "<!--");
                    result = result.Replace("{CC_ENDCOMMENT}", "-->");
                }

                // Example: To a@x, b@x and CC c@x give "mailto:a@x; b@x?cc=c@x&subject=…". With no
                // CC the link ends "?subject=…". With neither list it is "mailto:?subject=…".
                strReplyAllLink += (mailItemProperties.RecipientList.GetCc().Length > 0) ? "&" : "?";
                strReplyAllLink += "subject=" + contentTemp;

                result = result.Replace("{REPLY_ALL_LINK}", strReplyAllLink);
            }

            // Each fixed label token is replaced by the translation whose key has the same name.
            result = result.Replace("{Email_YouHaveBeenSentAMessage}", DesignTime.TranslationService.Translate("Email_YouHaveBeenSentAMessage"));
            result = result.Replace("{Email_In}", DesignTime.TranslationService.Translate("Email_In"));
            result = result.Replace("{Email_ProtectedEmailDescription}", DesignTime.TranslationService.Translate("Email_ProtectedEmailDescription"));
            result = result.Replace("{Email_SolutionName}", DesignTime.TranslationService.Translate("Email_SolutionName"));
            result = result.Replace("{Email_Help}", DesignTime.TranslationService.Translate("Email_Help"));
            result = result.Replace("{Email_Here}", DesignTime.TranslationService.Translate("Email_Here"));
            result = result.Replace("{Email_HeaderDescription}", DesignTime.TranslationService.Translate("Email_HeaderDescription"));
            result = result.Replace("{Email_LinkExpires}", DesignTime.TranslationService.Translate("Email_LinkExpires"));
            result = result.Replace("{Email_TO}", DesignTime.TranslationService.Translate("Email_TO"));
            result = result.Replace("{Email_CC}", DesignTime.TranslationService.Translate("Email_CC"));
            result = result.Replace("{Email_ReplyAll}", DesignTime.TranslationService.Translate("Email_ReplyAll"));
            result = result.Replace("{Email_RE}", DesignTime.TranslationService.Translate("Email_RE"));

            return result;
        }

        #region MailItemProperties

        /// <summary>
        /// Holds the values for one recipient's templated mail. The constructor makes strings empty
        /// so that missing values blank their tokens, but LinkUrl stays null and Protect false. A
        /// null RecipientList skips every recipient-related token.
        /// </summary>
        public class MailItemProperties
        {
            public MailItemProperties()
            {
                this.DataroomLogo = string.Empty;
                this.ServerUrl = string.Empty;
                this.ItemUrl = string.Empty;
                this.MailName = string.Empty;
                this.DataroomName = string.Empty;
                this.LinkExpiry = string.Empty;
                this.ShowRecipients = false;
                this.RecipientList = null;
            }

            public RecipientList RecipientList { get; set; }

            public string DataroomLogo { get; set; }

            public string DataroomName { get; set; }

            public string ItemUrl { get; set; }

            public string LinkExpiry { get; set; }

            public string LinkUrl { get; set; }

            public string MailName { get; set; }

            public bool Protect { get; set; }

            public EvdavexRecipient Recipient { get; set; }

            public string ServerUrl { get; set; }

            public bool ShowRecipients { get; set; }
        }

        #endregion MailItemProperties
    }
}
