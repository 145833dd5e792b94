/*
 * Exception raised when the service locator cannot produce a requested service.
 */
using System;

namespace Evdavex.DependencyInjection
{
    public class ActivationException : Exception
    {
        public ActivationException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
