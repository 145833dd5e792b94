/*
 * Traces methods through a PostSharp boundary aspect. Each traced call logs an entry line with its
 * arguments, a success line, an exit line with the return value and optional duration, and on
 * failure an exception line handed to IExceptionHandleService. CompileTimeInitialize fixes the
 * name, return type and exclusion at build time, while services are resolved lazily at run time.
 * Every callback returns early when settings or clock are missing, the method is excluded, or
 * DesignTime.IsTesting is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Evdavex.Client.Office.Core.Converters;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Tools.Converters;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Common;
using PostSharp.Aspects;
using PostSharp.Aspects.Configuration;

namespace Evdavex.Client.Office.Core.Logging
{
    /// <summary>
    /// Marker: a method carrying it is excluded in CompileTimeInitialize, so every callback of the
    /// tracing aspect returns without logging.
    /// </summary>
    public class MethodTraceExcludeLoggingAttribute : Attribute
    {
    }

    [Serializable]
    public sealed class MethodTraceLoggingAttribute: OnMethodBoundaryAspect
    {
        private readonly bool _isEssential;
        private ILoggingService _loggingService;
        private IMethodTraceLoggerSettingsService _methodTraceLoggerSettingsService;
        private IDateTimeService _dateTimeService;
        private IExceptionHandleService _exceptionService;
        private bool _excludeMethod;
        private string _methodNameAtCompileTime;
        private Type _methodReturnType;
        /// <summary>
        /// Written by OnEntry when MeasureTime is on, and read by OnExit to compute the duration.
        /// </summary>
        private DateTime _startTime;

        public MethodTraceLoggingAttribute(bool isEssential = false)
        {
            _isEssential = isEssential;
        }

        private ILoggingService LoggingService
        {
            // Unlike the other services, failures here are not caught, so an exception thrown
            // while getting DesignTime.LoggingService reaches the caller.
            get { return _loggingService ?? (_loggingService = DesignTime.LoggingService); }
        }

        private IMethodTraceLoggerSettingsService MethodTraceLoggerSettingsService
        {
            get
            {
                try
                {
                    // Returns null instead of throwing when resolution fails. Since null is not
                    // cached, the next access tries again; the two getters below follow the same
                    // rule.
                    return _methodTraceLoggerSettingsService ?? (_methodTraceLoggerSettingsService = DesignTime.ServiceLocator.GetInstance<IMethodTraceLoggerSettingsService>());
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        private IDateTimeService DateTimeService
        {
            get
            {
                try
                {
                    return _dateTimeService ?? (_dateTimeService = DesignTime.ServiceLocator.GetInstance<IDateTimeService>());
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        private IExceptionHandleService ExceptionService
        {
            get
            {
                try
                {
                    return _exceptionService ?? (_exceptionService = DesignTime.ServiceLocator.GetInstance<IExceptionHandleService>());
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// True when the settings or clock service cannot be obtained. Only the entering call logs
        /// the error, so each traced call writes at most one such error line.
        /// </summary>
        private bool ArePreconditionsFailing(bool isEntering)
        {
            if (MethodTraceLoggerSettingsService == null)
            {
                if (isEntering)
                {
                    LoggingService.LogEssential(LoggingLevel.Error, "OnEntry: _settings == null");
                }
                return true;
            }

            if (DateTimeService == null)
            {
                if (isEntering)
                {
                    LoggingService.LogEssential(LoggingLevel.Error, "OnEntry: DateTimeService == null");
                }
                return true;
            }
            return false;
        }

        private string ConvertArgument(object argumentvalue, Type type)
        {
            // Formats a value and a type as "value [type]" with the configured culture, so 42 and
            // Int32 give "42 [System.Int32]". A null value and a null type both format as empty,
            // giving " []".
            return string.Format("{0} [{1}]", Convert.ToString(argumentvalue, MethodTraceLoggerSettingsService.LoggingCultureInfo), type);
        }

        private string JoinArgumentsInSingleString(IEnumerable<object> objects)
        {
            return string.Join(MethodTraceLoggerSettingsService.ParameterSplitter, objects.Select(ConvertArgumentWithType));
        }

        private string CreateMethodname(MethodBase methodBase)
        {
            var methodTypeName = methodBase.DeclaringType != null ? methodBase.DeclaringType.FullName + "." : string.Empty;
            // The name computed at build time wins. Otherwise the full declaring type name and the
            // method name are joined, so Save on A.B.Doc gives "A.B.Doc.Save".
            if (!string.IsNullOrEmpty(_methodNameAtCompileTime))
            {
                return _methodNameAtCompileTime;
            }
            return methodTypeName + methodBase.Name;
        }

        private string CreateMethodTraceStartMessage(MethodBase method, ICollection<object> arguments, string prefixMethodEntrance)
        {
            if (!MethodTraceLoggerSettingsService.LogParametersOfMethod)
            {
                return string.Format("{0} {1}", prefixMethodEntrance, CreateMethodname(method));
            }
            // With parameter logging on, a call Save(3, true) gives "/ A.B.Doc.Save with
            // parameters: 3 [System.Int32], True [System.Boolean]" under the default prefix and
            // splitter. With it off, only the prefix and name remain.
            return string.Format("{0} {1} with {2}", prefixMethodEntrance, CreateMethodname(method), CreateArgumentsString(arguments));
        }

        private string CreateArgumentsString(ICollection<object> arguments)
        {
            var arguments1 = new List<object>();
            foreach (object argument in arguments)
            {
                arguments1.Add(SanitizeNonNullableArgument(argument));
            }

            // A method with no parameters logs "no parameter" instead of an empty list.
            if (arguments.Count > 0)
            {
                return "parameters: " + JoinArgumentsInSingleString(arguments1);
            }
            return "no parameter";
        }

        /// <summary>
        /// Called with object, so T is object here. Null and non-string values pass unchanged, and
        /// only strings go through StringUtil.SanitizeString before being logged.
        /// </summary>
        private static object SanitizeNonNullableArgument<T>(T argument)
        {
            if (argument == null)
            {
                return null;
            }

            if (!(argument is string))
            {
                return argument;
            }
            return StringUtil.SanitizeString(argument.ToString());
        }

        private string CreateReturnValueString(object returnValue)
        {
            // Uses the declared return type recorded at build time, not the runtime type, so an
            // object-returning method that returns 5 shows "5 [System.Object]". When no return
            // type was recorded, the bracket stays empty.
            if (_methodReturnType != typeof(void))
            {
                return "return value: " + ConvertArgument(returnValue, _methodReturnType);
            }
            return "no return value (void)";
        }

        private void LogMessage(LoggingLevel loggingLevel, string message)
        {
            if (_isEssential)
            {
                LoggingService.LogEssential(loggingLevel, message);
            } else
            {
                LoggingService.Log(loggingLevel, message);
            }
        }

        protected override void SetAspectConfiguration(AspectConfiguration aspectConfiguration, MethodBase targetMethod)
        {
            // Fixes this aspect's priority at 10 among aspects on the same method, then lets the
            // base class apply the rest of the configuration.
            aspectConfiguration.AspectPriority = 10;
            base.SetAspectConfiguration(aspectConfiguration, targetMethod);
        }

        public override void CompileTimeInitialize(MethodBase method, AspectInfo aspectInfo)
        {
            // Runs when the assembly is built, and the values set here travel with the serialized
            // aspect. Constructors and methods marked with MethodTraceExcludeLoggingAttribute are
            // never traced.
            _excludeMethod = method.IsConstructor || method.GetCustomAttributes<MethodTraceExcludeLoggingAttribute>().Any();
            if (method.DeclaringType == null)
            {
                return;
            }
            _methodNameAtCompileTime = CreateMethodname(method);
            var methodInfo = method as MethodInfo;
            if (methodInfo != null)
            {
                _methodReturnType = methodInfo.ReturnType;
            }
        }

        public override void OnEntry(MethodExecutionArgs args)
        {
            if (ArePreconditionsFailing(true))
            {
                return;
            }

            if (args == null)
            {
                throw new Exception("OnEntry: args == null");
            }

            if (_excludeMethod)
            {
                return;
            }

            if (DesignTime.IsTesting)
            {
                return;
            }

            if (MethodTraceLoggerSettingsService.MeasureTime)
            {
                _startTime = DateTimeService.NowLocal;
            }
            LogMessage(MethodTraceLoggerSettingsService.TraceLevelForMethodTracing, CreateMethodTraceStartMessage(args.Method, args.Arguments, MethodTraceLoggerSettingsService.PrefixMethodEntrance) + ".");
        }

        /// <summary>
        /// PostSharp runs OnExit after the method whether it returned or threw, so this line is
        /// written in both cases.
        /// </summary>
        public override void OnExit(MethodExecutionArgs args)
        {
            if (ArePreconditionsFailing(false))
            {
                return;
            }

            if (_excludeMethod)
            {
                return;
            }

            if (DesignTime.IsTesting)
            {
                return;
            }

            // Elapsed time since OnEntry, formatted with DurationInMillisecondsFormatString and
            // preceded by a space; empty when MeasureTime is off.
            string durationInMillisecondsFormatString = MethodTraceLoggerSettingsService.MeasureTime ? " " + string.Format(MethodTraceLoggerSettingsService.DurationInMillisecondsFormatString, DateTimeService.NowLocal.Subtract(_startTime).TotalMilliseconds) : string.Empty;
            string valueString = CreateReturnValueString(SanitizeNonNullableArgument(args.ReturnValue));
            // Repeats the argument part with the exit prefix, for example "\ A.B.Doc.Save with
            // parameters: 3 [System.Int32] return value: True [System.Boolean] --> 12.5ms.".
            LogMessage(MethodTraceLoggerSettingsService.TraceLevelForMethodTracing, string.Format("{0} {1}{2}.", CreateMethodTraceStartMessage(args.Method, args.Arguments, MethodTraceLoggerSettingsService.PrefixMethodExit), valueString, durationInMillisecondsFormatString));
        }

        public override void OnSuccess(MethodExecutionArgs args)
        {
            if (ArePreconditionsFailing(false))
            {
                return;
            }

            if (_excludeMethod)
            {
                return;
            }

            if (DesignTime.IsTesting)
            {
                return;
            }
            // Writes "O A.B.Doc.Save" under the default prefix, at TraceLevelForMethodLeavingState
            // rather than the tracing level.
            LogMessage(MethodTraceLoggerSettingsService.TraceLevelForMethodLeavingState, string.Format(MethodTraceLoggerSettingsService.PrefixMessageSuccess + " {0}", CreateMethodname(args.Method)));
        }

        public override void OnException(MethodExecutionArgs args)
        {
            if (ArePreconditionsFailing(false))
            {
                return;
            }

            if (_excludeMethod)
            {
                return;
            }

            if (DesignTime.IsTesting)
            {
                return;
            }

            bool flag = false;
            // When the traced object itself implements IExceptionHandleService, it first receives
            // the exception with the method name and arguments; processing then continues below.
            var errorHandled = args.Instance as IExceptionHandleService;
            if (errorHandled != null)
            {
                errorHandled.HandleException(args.Exception, CreateMethodname(args.Method), args.Arguments.Cast<object>().ToArray());
                flag = false;
            }

            if (flag)
            {
                return;
            }
            IEnumTypeConverter<FlowBehavior, ExceptionFlowBehavior> converter = new ExceptionFlowBehaviorConverter();
            // The setting is converted to PostSharp's FlowBehavior, which tells PostSharp what to
            // do with the exception once this method returns.
            args.FlowBehavior = converter.Convert(MethodTraceLoggerSettingsService.ExceptionFlowBehavior);
            var stringBuilder = new StringBuilder(1024);
            // Builds text such as "E A.B.Doc.Save(this=Doc; 3, null): Exception
            // InvalidOperationException: bad state". The instance appears through its ToString,
            // and null arguments appear as "null".
            stringBuilder.Append(MethodTraceLoggerSettingsService.PrefixMessageFailed + " ");
            stringBuilder.Append(CreateMethodname(args.Method));
            stringBuilder.Append('(');
            object instance = args.Instance;
            if (instance != null)
            {
                stringBuilder.Append("this=");
                stringBuilder.Append(instance);
                if (args.Arguments.Count > 0)
                {
                    stringBuilder.Append("; ");
                }
            }
            for (var index = 0; index < args.Arguments.Count; ++index)
            {
                if (index > 0)
                {
                    stringBuilder.Append(", ");
                }
                stringBuilder.Append(args.Arguments.GetArgument(index) ?? "null");
            }
            stringBuilder.AppendFormat("): Exception ", new object[0]);
            stringBuilder.Append(args.Exception.GetType().Name);
            stringBuilder.Append(": ");
            stringBuilder.Append(args.Exception.Message);
            // The built text goes with the exception to the handling service, or to the log when
            // that service is missing.
            var exceptionService = ExceptionService;
            if (exceptionService == null)
            {
                LoggingService.LogEssential(LoggingLevel.Error, stringBuilder.ToString());
                return;
            }
            exceptionService.HandleException(args.Exception, stringBuilder.ToString());
        }

        private string ConvertArgumentWithType(object arg)
        {
            // Passes the runtime type of the value, or null for a null value, which
            // ConvertArgument shows as an empty bracket.
            return ConvertArgument(arg, arg?.GetType());
        }
    }
}
