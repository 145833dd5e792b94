/*
 * Writes a multi-line startup report and a short shutdown marker through the logging service,
 * acting as an initialization and termination part. Initialize builds the report from the injected
 * application info plus process, assembly, encryption and display data. Terminate logs the
 * shutdown marker and then flushes the logger. Both messages go through LogEssential at verbose
 * level and end with the same closing marker line.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Evdavex.Client.Common;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Office.Core.Encryption;
using Evdavex.Common;

using SydaRel;

namespace Evdavex.Client.Office.Core.Logging
{
    /// <summary>
    /// Initialization service which writes the startup log.
    /// </summary>
    public class LoggingInitializationAndTerminationService : IInitializationPart, IProvider, ITerminationPart
    {
        /// <summary>
        /// The initialization priority
        /// </summary>
        private PartPriority priorityInitialization;

        /// <summary>
        /// The terminateionpriority
        /// </summary>
        private PartPriority prioritizeTermination;

        /// <summary>
        /// Both injected services are kept for the object's lifetime. applicationInfo supplies the
        /// startup report, and loggingService receives both messages and must also be flushable for
        /// Terminate.
        /// </summary>
        readonly ILoggingService loggingService;
        readonly IApplicationInfo applicationInfo;

        /// <summary>
        /// Default ctor
        /// </summary>
        /// <param name="loggingService">the logging service</param>
        /// <param name="applicationInfo">the application info service</param>
        public LoggingInitializationAndTerminationService(ILoggingService loggingService, IApplicationInfo applicationInfo)
        {
            this.loggingService = loggingService;
            this.applicationInfo = applicationInfo;
            // Initialization runs at the lowest priority and termination two steps above it; the
            // public setters can change either afterwards.
            PriorityInitialization = PartPriority.Lowest;
            PriorityTermination = PartPriority.Lowest + 2;
        }

        /// <summary>
        /// <see cref="Evdavex.Common.IProvider.ProviderName"/>
        /// </summary>
        public string ProviderName
        {
            get { return "LoggingInitializationAndTerminationService"; }
        }

        /// <summary>
        /// Builds the report line by line with AppendLine, followed by the screen summary, the COM
        /// add-ins and a closing marker that has no trailing line break.
        /// </summary>
        internal static string CreateStartupLogMessage(IApplicationInfo applicationInfo)
        {
            StringBuilder startUpLoggingMessage = new StringBuilder();

            startUpLoggingMessage.AppendLine("***** StartUp ******");
            startUpLoggingMessage.AppendLine(string.Format("{0} [ {1} ]", applicationInfo.ApplicationName, applicationInfo.ApplicationVersion));
            // Enum.GetName returns null for a value not defined in OneClientComponentType, which
            // string.Format prints as an empty string.
            startUpLoggingMessage.AppendLine(string.Format("{0} [ {1} ]", Enum.GetName(typeof(OneClientComponentType), applicationInfo.Application), applicationInfo.OfficeVersion));
            startUpLoggingMessage.AppendLine(string.Format("Windows [ {0} ]", applicationInfo.WindowsVersion));
            startUpLoggingMessage.AppendLine(string.Format("EncryptionMode [ {0} ]", EncryptionHelper.GetEncryptionInformation()));
            startUpLoggingMessage.AppendLine(string.Format("Process-ID: [ {0} ]", Process.GetCurrentProcess().Id));
            // Reports the product version of the file that holds the assembly containing the
            // ServiceClient type.
            startUpLoggingMessage.AppendLine(string.Format("SydaRel.dll [ {0} ]", FileVersionInfo.GetVersionInfo(Assembly.GetAssembly(typeof(ServiceClient)).Location).ProductVersion));
            startUpLoggingMessage.AppendLine(string.Format("UserAgent [ {0} ]", applicationInfo.UserAgent));
            var screens = Screen.AllScreens;
            // A Graphics for the zero window handle reads the desktop DPI; it is disposed as soon
            // as the first summary entry is built.
            var graphics = Graphics.FromHwnd(IntPtr.Zero);
            var screenInfo = new System.Collections.Generic.List<string> { string.Format("Screens [ {0} ], DPI [ {1}, {2} ]", screens.Length, graphics.DpiX, graphics.DpiY) };
            graphics.Dispose();

            // With two screens at 96 DPI the joined line reads like: Screens [ 2 ], DPI [ 96, 96
            // ], 'A' 1920x1080 is primary, 'B' 1280x1024.
            screenInfo.AddRange(screens.Select(pd => string.Format("'{0}' {1}x{2}{3}", pd.DeviceName, pd.Bounds.Width, pd.Bounds.Height, pd.Primary ? " is primary" : string.Empty)));
            startUpLoggingMessage.AppendLine(string.Join(", ", screenInfo));

            // Only the add-in enumeration is guarded here. A null result or a failure still yields
            // a complete report, with the exception text replacing any add-in lines not yet
            // written.
            try
            {
                var stateComAddIns = applicationInfo.GetStateComAddIns();
                if (stateComAddIns != null)
                {
                    foreach (var addIn in stateComAddIns)
                    {
                        startUpLoggingMessage.AppendLine("COM Add In [ " + addIn.Item1 + " ] Connected [ " + addIn.Item2 + " ]");
                    }
                }
            }
            catch (Exception e)
            {
                // Append adds no line break, so the closing marker follows the error text on the
                // same line.
                startUpLoggingMessage.Append("Error during reading Com-Addins: " + e);
            }

            startUpLoggingMessage.Append("***** * *****");

            return startUpLoggingMessage.ToString();
        }

        internal static string CreateTerminationLogMessage()
        {
            StringBuilder shutDownLoggingMessage = new StringBuilder();

            shutDownLoggingMessage.AppendLine("***** Shutdown ******");
            shutDownLoggingMessage.Append("***** * *****");

            return shutDownLoggingMessage.ToString();
        }

        /// <summary>
        /// <see cref="IInitializationPart.PriorityInitialization"/>
        /// </summary>
        public PartPriority PriorityInitialization
        {
            get
            {
                return this.priorityInitialization;
            }
            set
            {
                 this.priorityInitialization = value;
            }
        }

        /// <summary>
        /// <see cref="IInitializationPart.Initialize()"/>
        /// </summary>
        void IInitializationPart.Initialize()
        {
            this.loggingService.LogEssential(LoggingLevel.Verbose, CreateStartupLogMessage(applicationInfo));
        }

        /// <summary>
        /// <see cref="ITerminationPart.PriorityTermination"/>
        /// </summary>
        public PartPriority PriorityTermination
        {
            get
            {
                return this.prioritizeTermination;
            }

            set
            {
                this.prioritizeTermination = value;
            }
        }

        /// <summary>
        /// <see cref="ITerminationPart.Terminate()"/>
        /// </summary>
        void ITerminationPart.Terminate()
        {
            // The shutdown marker is logged before the flush so that it is included in it. The
            // cast throws InvalidCastException if the logging service does not implement
            // IFlushableLogger.
            this.loggingService.LogEssential(LoggingLevel.Verbose, CreateTerminationLogMessage());
            ((IFlushableLogger)this.loggingService).FlushLog();
        }
    }
}
