using System;

namespace Evdavex.Common
{
    /// <summary>
    /// Says, what to do, when a method has thrown an exception.
    /// </summary>
    public enum ExceptionFlowBehavior
    {
        /// <summary>
        /// if used in a method tracer, it uses the settings of the method tracer.
        /// </summary>
        Default,

        /// <summary>
        /// Continue, as if nothing went wrong. the exception is not given to the Exception Handling service
        /// </summary>
        Continue,

        /// <summary>
        /// The exception is handled by the exception handling service. The exception is re-thrown to the context above the scope of this method or statement. (RethrowException = 2)
        /// </summary>
        RethrowException,


        /// <summary>
        /// The exception is handled by the exception handling service. No exception is thrown. The wrapped return value will have Succeeded=false and set the exception property. (Return = 3)
        /// </summary>
        Return,


        /// <summary>
        /// The exception is handled by the exception handling service. A special flow interruption exception is thrown, that will not pass exception handling service. (ThrowException = 4)
        /// </summary>
        ThrowException,

        /// <summary>
        /// The exception is NOT handled by the exception handling service. The exception is re-thrown to the context above the scope of this method or statement. (Yield = 5)
        /// </summary>
        Yield,

        /// <summary>
        /// The exception is handled by the exception handling service and counts as handled; the method returns normally.
        /// </summary>
        MarkAsHandled
    }
}
