/*
 * Gives static code one call that writes text at Warning level. It resolves the ILoggingService
 * from DesignTime.ServiceLocator on first use and reuses it afterwards.
 */
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Common;

namespace Evdavex.Client.Office.Core.Logging
{
    public static class Logger
    {
        private static readonly object GetInstanceSyncRoot = new object();
        private static volatile ILoggingService _loggingService;

        private static ILoggingService LoggingService
        {
            get
            {
                // Double-checked locking: the volatile field lets threads skip the lock once it is
                // set, and the second check inside the lock stops two threads from resolving the
                // service twice.
                if (_loggingService == null)
                {
                    lock (GetInstanceSyncRoot)
                    {
                        if (_loggingService == null)
                        {
                            _loggingService = DesignTime.ServiceLocator.GetInstance<ILoggingService>();
                        }
                    }
                }
                return _loggingService;
            }
        }

        public static void Write(string logText)
        {
            LoggingService.Log(LoggingLevel.Warning, logText);
        }
    }
}
