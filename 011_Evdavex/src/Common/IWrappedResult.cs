using System;

namespace Evdavex.Common
{
    /// <summary>
    /// Returns result of method. Without a generic result value parameter.
    /// </summary>
    public interface IWrappedResult
    {
        /// <summary>
        /// Gets a value indicating whether this instance succeedes.
        /// </summary>
        /// <value>
        ///     True if result is succeeded, false if not.
        /// </value>
        bool Succeeded { get; }

        /// <summary>
        /// Gets a value indicating the exception.
        /// </summary>
        /// <value>The exception.</value>
        Exception Exception { get; }
    }
}
