/*
 * Holds fixed defaults for method tracing: prefixes, the duration format, the parameter splitter,
 * the exception flow setting, the invariant culture and Info as both trace levels. Every property
 * is get-only and set once in the constructor, so an instance never changes.
 */
using System.Globalization;
using Evdavex.Common;

namespace Evdavex.Client.Office.Core.Logging
{
    [System.Serializable]
    public class MethodTraceLoggerSettingsService : IMethodTraceLoggerSettingsService
    {
        #region IMethodTraceLoggerSettingsService Members

        public MethodTraceLoggerSettingsService()
        {
            PrefixMethodEntrance = "/";
            PrefixMethodExit = "\\";
            // Used with string.Format and one millisecond value, so 12.5 becomes "--> 12.5ms"; the
            // text may only use the {0} placeholder.
            DurationInMillisecondsFormatString = "--> {0}ms";
            ParameterSplitter = ", ";
            PrefixMessageSuccess = "O";
            PrefixMessageFailed = "E";
            // Converted into PostSharp's FlowBehavior in OnException, where it decides what
            // happens to the exception after it is logged.
            ExceptionFlowBehavior = ExceptionFlowBehavior.RethrowException;
            LoggingCultureInfo = CultureInfo.InvariantCulture;
            MeasureTime = true;
            LogParametersOfMethod = true;
            TraceLevelForMethodTracing = LoggingLevel.Info;
            TraceLevelForMethodLeavingState = LoggingLevel.Info;
        }

        public string PrefixMethodEntrance { get; }

        public string PrefixMethodExit { get; }

        public string DurationInMillisecondsFormatString { get; }

        public string ParameterSplitter { get; }

        public ExceptionFlowBehavior ExceptionFlowBehavior { get; }

        public string PrefixMessageSuccess { get; }

        public string PrefixMessageFailed { get; }

        public bool MeasureTime { get; }

        public bool LogParametersOfMethod { get; }

        public LoggingLevel TraceLevelForMethodTracing { get; }

        public LoggingLevel TraceLevelForMethodLeavingState { get; }

        public CultureInfo LoggingCultureInfo { get; }

        #endregion
    }
}
