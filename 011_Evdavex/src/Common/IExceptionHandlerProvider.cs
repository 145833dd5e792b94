using System;

namespace Evdavex.Common
{
    /// <summary>
    ///  Service that handles exceptions from a central exception handler service.
    /// </summary>
    public interface IExceptionHandlerProvider : IProvider
    {
        /// <summary>
        /// Handles the specified exception. The specified exception is forwarded to all subscribers (exception handler providers).
        /// </summary>
        /// <param name="ex">The exception.</param>
        void HandleException(Exception ex);

        /// <summary>
        /// Handles the specified exception and an additional message. The specified exception and the specified message are forwarded to all subscribers (exception handler providers).
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="formatString">String format.</param>
        /// <param name="parameters">Message parameters.</param>
        void HandleException(Exception ex, string formatString, object[] parameters);
    }
}
