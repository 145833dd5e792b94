using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Threading;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Wrappers;

namespace Evdavex.Client.Office.Core.Services
{
    /// <summary>
    /// The Unhandled exception.
    /// </summary>
    public class UnhandledExceptionService
    {
        private readonly Action<string> funcLogError;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnhandledExceptionService"/> class.
        /// </summary>
        /// <param name="funcLogError">
        /// The func log error.
        /// </param>
        public UnhandledExceptionService(Action<string> funcLogError)
        {
            this.funcLogError = funcLogError;
        }

        /// <summary>
        /// Shared handler for all three sources. It never lets an exception escape, because it runs
        /// inside unhandled-exception callbacks.
        /// </summary>
        private void HandleException(string sender, Exception e)
        {
            try
            {
                // A CurrentDomain exception object that is not an Exception arrives here as null
                // and is ignored, so nothing is shown or logged.
                if (e == null)
                {
                    return;
                }

                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }

                // The user is notified before logging, so if NotifyError throws, the log entry is
                // skipped.
                UserInteractionHelper.Instance.NotifyError(
                    new WindowWrapper(Process.GetCurrentProcess()),
                    e.Message,
                    null,
                    false);

                // The sender label tells which hook caught the error; the full exception text
                // keeps the stack trace.
                this.funcLogError($"{sender}: {e}");
            }
            catch (Exception)
            {
                // Failures while reporting are swallowed; they are surfaced only to an attached
                // debugger.
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }

        /// <summary>
        /// The Application_ DispatcherUnhandledException.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        public void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            this.HandleException("DispatcherUnhandledException", e.Exception);
        }

        /// <summary>
        /// The Application_ThreadException.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            this.HandleException("ThreadException", e.Exception);
        }

        /// <summary>
        /// The CurrentDomain_UnhandledException.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        public void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object, so the "as" cast gives null for non-Exception
            // values.
            this.HandleException("UnhandledExceptionEventArgs", e.ExceptionObject as Exception);
        }
    }
}
