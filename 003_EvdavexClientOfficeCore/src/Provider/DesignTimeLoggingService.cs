using System.Diagnostics;
using Evdavex.Common;

namespace Evdavex.Provider
{
    /// <summary>
    /// Logging service used when no container is available (designer): writes to the debug trace.
    /// </summary>
    public class DesignTimeLoggingService : ILoggingService
    {
        public void Log(LoggingLevel level, string message, params object[] arguments)
        {
            Debug.WriteLine(level + ": " + Format(message, arguments));
        }

        public void LogEssential(LoggingLevel level, string message, params object[] arguments)
        {
            Debug.WriteLine(level + " (essential): " + Format(message, arguments));
        }

        private static string Format(string message, object[] arguments)
        {
            return arguments != null && arguments.Length > 0 ? string.Format(message, arguments) : message;
        }
    }
}
