using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Globalization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Evdavex.Client.Office.Outlook.BL
{
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Office.Core.Logging;
    using Evdavex.Client.Tools.Helpers;
    using Evdavex.Globalization;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;

    public static class WelcomeEmail
    {
        /// <summary>
        /// The thread is background so it does not keep Outlook's process alive on exit.
        /// </summary>
        public static void OpenEmail()
        {
            // Run this logic on a worker thread so it doesn't block Outlook's main UI thread
            Thread thread = new Thread(new ThreadStart(RunWelcomeEmail)) { IsBackground = true };
            thread.Start();
        }

        [MethodTraceLogging(false)]
        private static void RunWelcomeEmail()
        {
            try { 
                // Copy welcome email to temporary file (with "Welcome to Evdavex ..." filename)
                string tempPath = Environment.GetEnvironmentVariable("temp");
                string welcomeEmailPath = tempPath + Path.DirectorySeparatorChar + "Welcome to the Evdavex Outlook Add-in!.msg";
                // A stale copy is deleted because FileMode.CreateNew below fails if the file
                // exists.
                if (File.Exists(welcomeEmailPath))
                {
                    File.Delete(welcomeEmailPath);
                }

                // Determine user's user interface language and prepare resource names
                // to search, we will get the resource related to the user's current
                // interface language if defined, if not then it will get the /en/ resource
                List<string> supportedCounterparts = new List<string>();
                // The user's language is tried first, with English as the lookup default and as
                // the second candidate.
                supportedCounterparts.Add(string.Format("Evdavex.Client.Office.Outlook.Resources.welcome.Welcome to the Evdavex Outlook Add-in!_{0}.msg", TranslationLanguageLookUpService.Get2LetterKey(DesignTime.SettingsService.CurrentLanguage, "en")));
                supportedCounterparts.Add(string.Format("Evdavex.Client.Office.Outlook.Resources.welcome.Welcome to the Evdavex Outlook Add-in!_{0}.msg", "en"));

                var executingAssembly = Assembly.GetExecutingAssembly();
                string[] resNames = executingAssembly.GetManifestResourceNames();
                foreach (var supportedCounterpart in supportedCounterparts)
                {
                    if (resNames.Contains(supportedCounterpart))
                    {
                        using (Stream stream = IOUtil.GetResourceStream(executingAssembly, supportedCounterpart))
                        using (FileStream fs = new FileStream(welcomeEmailPath, FileMode.CreateNew))
                        {
                            IOUtil.ReadWriteStream(stream, fs, true);
                        }

                        // Stops after the first resource found, so English is used only when the
                        // localized one is missing.
                        break;
                    }
                }

                // Open copied email with preferred email client (which resides in the context of the common user)
                Process.Start(welcomeEmailPath);
            }
            catch (Exception ex)
            {
                Logger.Write("OpenWelcomeEmail(): Problem opening welcome mail: "+ex);
            }
        }
    }
}
