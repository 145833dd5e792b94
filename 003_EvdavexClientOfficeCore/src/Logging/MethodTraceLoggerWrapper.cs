/*
 * Lets callers open a method trace scope from just a method name and an optional argument
 * supplier. The logging, clock and settings services are resolved from DesignTime.ServiceLocator.
 */
using System;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Common;

namespace Evdavex.Client.Office.Core.Logging
{
    public class MethodTraceLoggerWrapper : MethodTraceLogger
    {
        public MethodTraceLoggerWrapper(string methodname, Func<object[]> getArguments = null)
            : base(DesignTime.ServiceLocator.GetInstance<ILoggingService>(), DesignTime.ServiceLocator.GetInstance<IDateTimeService>(), DesignTime.ServiceLocator.GetInstance<IMethodTraceLoggerSettingsService>(), methodname, getArguments)
        {
        }
    }
}
