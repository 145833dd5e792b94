/*
 * Exposes the values of the public string constants, found by reflection.
 */
using System.Collections.Generic;
using System.Linq;

namespace Evdavex.Client.Common.Constants
{
    public static class MsoCommands
    {
        public const string FileSendAsAttachment = "FileSendAsAttachment";
        public const string XmlValueAttachToTrigger = "AttachToTrigger";
        public const string XmlValueDoNotAttachToTrigger = "DoNotAttachToTrigger";
        private static IEnumerable<string> _all;

        public static IEnumerable<string> GetValues()
        {
            // GetFields without binding flags returns only public fields, so the private cache is
            // skipped and the three constants are yielded; the Select query is stored on the first
            // call.
            return _all ?? (_all = typeof(MsoCommands).GetFields().Select(fi => fi.GetValue(null).ToString()));
        }
    }
}
