/*
 * Starts a file or link with the shell's default action. The exception is names ending in .reg,
 * .bat or .cmd, matched case-insensitively, which are opened with the Edit verb instead of being
 * run.
 */
using System;

namespace Evdavex.Client.Office.Core
{
    public class ProcessHelper : IProcessHelper
    {
        public void StartProcess(string fileName)
        {
            var processInfo = new System.Diagnostics.ProcessStartInfo(fileName);

            if (fileName.ToLower().EndsWith(".reg") || fileName.ToLower().EndsWith(".bat") || fileName.ToLower().EndsWith(".cmd"))
            {
                processInfo.Verb = "Edit";
            }

            System.Diagnostics.Process.Start(processInfo);
        }
    }
}
