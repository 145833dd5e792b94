using System;
using Evdavex.Common;

namespace Evdavex.Provider
{
    /// <summary>
    /// Exception handler provider that writes every handled exception to the log as an essential error.
    /// </summary>
    public class LoggingServiceExceptionHandlerProvider : IExceptionHandlerProvider
    {
        private readonly ILoggingService loggingService;

        public LoggingServiceExceptionHandlerProvider(ILoggingService loggingService)
        {
            this.loggingService = loggingService;
        }

        public string ProviderName
        {
            get { return "LoggingService"; }
        }

        public void HandleException(Exception ex)
        {
            loggingService.LogEssential(LoggingLevel.Error, "{0}", ex);
        }

        public void HandleException(Exception ex, string formatString, object[] parameters)
        {
            // Formatting happens only when there are parameters. A plain message with braces is
            // logged as it is instead of failing in string.Format.
            var message = parameters != null && parameters.Length > 0 ? string.Format(formatString, parameters) : formatString;
            loggingService.LogEssential(LoggingLevel.Error, "{0}: {1}", message, ex);
        }
    }
}
