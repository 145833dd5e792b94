/*
 * Traces one block of code as a disposable scope. The constructor logs an entrance line with the
 * method name and optional arguments, and Dispose logs an exit line with the elapsed milliseconds.
 * Both lines use the trace level and prefixes from IMethodTraceLoggerSettingsService. The timing
 * is kept in a SurveillanceObject created at construction.
 */
using System;
using System.Globalization;
using System.Linq;
using Evdavex.Common;

namespace Evdavex.Client.Office.Core.Logging
{
    public class MethodTraceLogger: IDisposable
    {
        private readonly ILoggingService _loggingService;
        private readonly IDateTimeService _dateTimeService;
        private readonly IMethodTraceLoggerSettingsService _settingsService;
        private readonly ISurveillanceObject _surveillanceObject;

        protected MethodTraceLogger(ILoggingService loggingService, IDateTimeService dateTimeService, IMethodTraceLoggerSettingsService settingsService, string methodname, Func<object[]> getArguments = null)
        {
            _loggingService = loggingService;
            _dateTimeService = dateTimeService;
            _settingsService = settingsService;
            _surveillanceObject = new SurveillanceObject(_dateTimeService.NowLocal, methodname);
            string message = _surveillanceObject.Identifier;
            if(getArguments != null)
            {
                // Strings are kept as they are, and every other value goes through
                // Convert.ToString with the invariant culture. So null becomes an empty string,
                // and 1.5 stays "1.5" in any locale.
                var arguments = getArguments().Select(pe => new {pe, pef = pe as string}).Select(pe => pe.pef ?? Convert.ToString(pe.pe, CultureInfo.InvariantCulture)).ToList();

                if (arguments.Count > 0)
                {
                    // With the splitter ", " and arguments "a" and 3, the line gets " a, 3" after
                    // the identifier; an empty array adds nothing.
                    message = message + " " + string.Join(_settingsService.ParameterSplitter, arguments);
                }
            }
            _loggingService.Log(_settingsService.TraceLevelForMethodTracing, _settingsService.PrefixMethodEntrance + " " + message);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_surveillanceObject != null)
                {
                    _surveillanceObject.Ended = _dateTimeService.NowLocal;
                    string durationInMillisecondsFormatString = string.Format(_settingsService.DurationInMillisecondsFormatString, _surveillanceObject.GetDuration(_dateTimeService).TotalMilliseconds);
                    _loggingService.Log(_settingsService.TraceLevelForMethodTracing, string.Format("{0} {1} {2}", _settingsService.PrefixMethodExit, _surveillanceObject.Identifier, durationInMillisecondsFormatString));
                }
            }
        }
    }
}
