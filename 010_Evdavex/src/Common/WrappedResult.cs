using System;

namespace Evdavex.Common
{
    /// <summary>
    /// Base class for wrapped results
    /// </summary>
    public class WrappedResult : IWrappedResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WrappedResult" /> class.
        /// </summary>
        /// <param name="ex">The exception.</param>
        public WrappedResult(Exception ex)
                       : this(ex, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WrappedResult" /> class.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="succeeded">if set to <c>true</c> [succeeded].</param>
        public WrappedResult(Exception ex, bool? succeeded)
        {
            Exception = ex;
            // An explicit flag overrides the exception check, so a result can carry an exception
            // and still report success; null means success exactly when no exception was given.
            Succeeded = succeeded ?? ex == null;
        }

        /// <summary>
        /// Gets a value indicating whether this instance succeeded.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance succeeded; otherwise, <c>false</c>.
        /// </value>
        public Boolean Succeeded
        {
            // Set only in the constructor, so the outcome is fixed after creation.
            get; private set;
        }

        /// <summary>
        /// Gets the exception.
        /// </summary>
        /// <value>
        /// The exception.
        /// </value>
        public Exception Exception
        {
            // Null when the operation was created without an exception, as with Success.
            get; private set;
        }

        /// <summary>
        /// Gets the success result.
        /// </summary>
        /// <value>
        /// The success.
        /// </value>
        public static IWrappedResult Success
        {
            // A new instance is built on every read, so two reads are never the same reference.
            get { return new WrappedResult(null); }
        }
    }

    /// <summary>
    /// Base class with a typed value of an operation
    /// </summary>
    /// <typeparam name="T">The result's type</typeparam>
    public class WrappedResult<T> : WrappedResult, IWrappedResult<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WrappedResult{T}"/> class.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <param name="result">The result.</param>
        public WrappedResult(Exception ex, T result)
            : this(ex, result, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WrappedResult{T}" /> class.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="result">The result.</param>
        /// <param name="succeeded">if set to <c>true</c> [succeeded].</param>
        public WrappedResult(Exception ex, T result, bool? succeeded)
                       : base(ex, succeeded)
        {
            // The value is stored whether or not the operation succeeded, so callers should check
            // Succeeded before relying on it.
            Result = result;
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <value>
        /// The result.
        /// </value>
        public T Result
        {
            // Read-only after construction, like the outcome and exception of the base class.
            get; private set;
        }
    }
}
