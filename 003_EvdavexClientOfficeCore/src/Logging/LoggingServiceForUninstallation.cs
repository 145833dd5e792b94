using System;
using Evdavex.Common;

namespace Evdavex.Client.Office.Core.Logging
{
    /// <summary>
    /// Writes to the console instead of to files, so nothing depends on the log folder or on
    /// scheduled flushing.
    /// </summary>
    internal class LoggingServiceForUninstallation : ILoggingService
    {
        public void Log(LoggingLevel level, string message, object[] arguments)
        {
            // When arguments are given, the message is used as a composite format string, so braces
            // in it must match the arguments or the write throws.
            if (arguments == null || arguments.Length == 0)
                Console.WriteLine(level + ": " + message);
            else
                Console.WriteLine(level + ": " + message, arguments);
        }

        public void LogEssential(LoggingLevel level, string message, object[] arguments)
        {
            // Same as Log but tagged essential; the level is not checked here, so every message is
            // printed.
            if (arguments == null || arguments.Length == 0)
                Console.WriteLine(level + " (essential): " + message);
            else
                Console.WriteLine(level + " (essential): " + message, arguments);
        }
    }
}
