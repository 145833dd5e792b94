/*
 * Builds email body text from templates embedded in the assembly. Each template is read once and
 * kept in a static cache keyed by resource name. Every call then fills in a fixed set of
 * placeholders, first with caller-supplied values (empty when a key is absent) and then with
 * translated strings.
 */
namespace Evdavex.Client.Office.Helper.Util
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Reflection;

    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Office.Core.Logging;
    using Evdavex.Client.Tools.Helpers;

    [ExcludeFromCodeCoverage]
    public static class MailBodyReplacement
    {
        /// <summary>
        /// Holds the template text before any replacement, so each call fills in the placeholders
        /// fresh. Entries are never removed, and the dictionary has no locking.
        /// </summary>
        private static readonly Dictionary<string, string> FileContents = new Dictionary<string, string>(); // buffer for opened resources so that no io is needed

        public static string GetText(Dictionary<string, string> values, string resource)
        {
            Logger.Write("MailBodyReplacement.GetText( ): Getting text from resource");

            string text;
            if (FileContents.ContainsKey(resource))
            {
                text = FileContents[resource];
            }
            else
            {
                // The entry is added only after ReadToEnd succeeds, so a failed read leaves
                // nothing cached and the next call retries.
                using (var stream = IOUtil.GetResourceStream(Assembly.GetExecutingAssembly(), resource))
                {
                    using (var reader = new StreamReader(stream))
                    {
                        text = reader.ReadToEnd();
                        FileContents.Add(resource, text);
                    }
                }
            }

            // Keys in values include the braces. If values has no "{ITEM_URL}" entry, that
            // placeholder becomes an empty string rather than staying in the text.
            text = text.Replace("{DATAROOM_LOGO_URL}", GetValue(values, "{DATAROOM_LOGO_URL}"));
            text = text.Replace("{SERVER_URL}", GetValue(values, "{SERVER_URL}"));
            text = text.Replace("{MAIL_URL}", GetValue(values, "{MAIL_URL}"));
            text = text.Replace("{DATAROOM_NAME}", GetValue(values, "{DATAROOM_NAME}"));
            text = text.Replace("{ITEM_NAME}", GetValue(values, "{ITEM_NAME}"));
            text = text.Replace("{ITEM_URL}", GetValue(values, "{ITEM_URL}"));

            // The translation is used as a format string, with the "{USER}" value as its only
            // argument.
            text = text.Replace("{Email_PermissionRequestDescription}", string.Format(DesignTime.TranslationService.Translate("Email_PermissionRequestDescription"), GetValue(values, "{USER}")));
            // Translations are applied after the caller values, so a caller value containing one
            // of these placeholders is also translated.
            text = text.Replace("{Email_PermissionsGranted}", DesignTime.TranslationService.Translate("Email_PermissionsGranted"));
            text = text.Replace("{Email_PermissionGrantedDescription}", DesignTime.TranslationService.Translate("Email_PermissionGrantedDescription"));
            text = text.Replace("{Email_YouHaveBeenSentAMessage}", DesignTime.TranslationService.Translate("Email_YouHaveBeenSentAMessage"));
            text = text.Replace("{Email_In}", DesignTime.TranslationService.Translate("Email_In"));
            text = text.Replace("{Email_PermissionsRequest}", DesignTime.TranslationService.Translate("Email_PermissionsRequest"));
            text = text.Replace("{Email_SolutionName}", DesignTime.TranslationService.Translate("Email_SolutionName"));
            text = text.Replace("{Email_Help}", DesignTime.TranslationService.Translate("Email_Help"));
            text = text.Replace("{Email_Here}", DesignTime.TranslationService.Translate("Email_Here"));
            text = text.Replace("{Email_HeaderDescription}", DesignTime.TranslationService.Translate("Email_HeaderDescription"));
            text = text.Replace("{Email_LinkExpires}", DesignTime.TranslationService.Translate("Email_LinkExpires"));

            text = text.Replace("{Email_TO}", DesignTime.TranslationService.Translate("Email_TO"));
            text = text.Replace("{Email_CC}", DesignTime.TranslationService.Translate("Email_CC"));
            text = text.Replace("{Email_ReplyAll}", DesignTime.TranslationService.Translate("Email_ReplyAll"));
            text = text.Replace("{Email_RE}", DesignTime.TranslationService.Translate("Email_RE"));

            return text;
        }

        private static string GetValue(Dictionary<string, string> d, string key)
        {
            // A missing key gives string.Empty; a null dictionary throws.
            return d.ContainsKey(key) ? d[key] : string.Empty;
        }
    }
}
