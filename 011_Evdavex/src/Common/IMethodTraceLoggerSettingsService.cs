using System.Globalization;

namespace Evdavex.Common
{
    /// <summary>
    /// The Settings of the method tracer.
    /// </summary>
    public interface IMethodTraceLoggerSettingsService
    {
        /// <summary>
        /// Gets the prefix method entrance.
        /// </summary>
        /// <value>
        /// The prefix method entrance.
        /// </value>
        string PrefixMethodEntrance { get; }

        /// <summary>
        /// Gets the prefix method exit.
        /// </summary>
        /// <value>
        /// The prefix method exit.
        /// </value>
        string PrefixMethodExit { get; }

        /// <summary>
        /// Gets the duration in milliseconds format string.
        /// </summary>
        /// <value>
        /// The duration in milliseconds format string.
        /// </value>
        string DurationInMillisecondsFormatString { get; }

        /// <summary>
        /// Gets the prefix message success.
        /// </summary>
        /// <value>
        /// The prefix message success.
        /// </value>
        string PrefixMessageSuccess { get; }

        /// <summary>
        /// Gets the prefix message failed.
        /// </summary>
        /// <value>
        /// The prefix message failed.
        /// </value>
        string PrefixMessageFailed { get; }

        /// <summary>
        /// Gets the parameter splitter.
        /// </summary>
        /// <value>
        /// The parameter splitter.
        /// </value>
        string ParameterSplitter { get; }

        /// <summary>
        /// Gets the exception behavior.
        /// </summary>
        /// <value>
        /// The exception behavior.
        /// </value>
        ExceptionFlowBehavior ExceptionFlowBehavior { get; }

        /// <summary>
        /// Gets a value indicating whether [measure time].
        /// </summary>
        /// <value>
        ///     True if measure time, false if not.
        /// </value>
        bool MeasureTime { get; }

        /// <summary>
        /// Gets a value indicating whether [log parameters of method].
        /// </summary>
        /// <value>
        /// True if log parameters of method, false if not.
        /// </value>
        bool LogParametersOfMethod { get; }

        /// <summary>
        /// Gets the trace level for method tracing.
        /// </summary>
        /// <value>
        /// The trace level for method tracing.
        /// </value>
        LoggingLevel TraceLevelForMethodTracing { get; }

        /// <summary>
        /// Gets the trace level for the method leaving state.
        /// </summary>
        LoggingLevel TraceLevelForMethodLeavingState { get; }

        /// <summary>
        /// Gets the culture info used for logging.
        /// </summary>
        CultureInfo LoggingCultureInfo { get; }
    }
}
