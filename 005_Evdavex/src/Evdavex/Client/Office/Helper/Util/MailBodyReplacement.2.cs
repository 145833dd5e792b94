/*
 * Loads an embedded HTML template by its manifest resource name and replaces each dictionary key
 * in it with that key's value. A missing resource yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Evdavex.Client.Office.Core.Logging;

namespace Evdavex.Client.Office.Helper.Util
{
    public static class MailBodyReplacement
    {
        [MethodTraceLogging]
        public static string GetText(Dictionary<string, string> dic, string viewFilename)
        {
            var assembly = Assembly.GetExecutingAssembly();

            var stream = assembly.GetManifestResourceStream(viewFilename);

            var bodyText = "";
            if (stream != null)
            {
                var reader = new StreamReader(stream);
                bodyText = reader.ReadToEnd();
            }

            // Keys are applied one after another over the whole text, so a value inserted earlier
            // that contains a later key is replaced as well.
            return dic.Keys.Aggregate(bodyText, (current, key) => current.Replace(key, dic[key]));
        }
    }
}
