using System;

namespace Evdavex.Client.Tools.Services
{
    /// <summary>
    /// Interface for the ThreadDispatcher.
    /// </summary>
    public interface IThreadDispatcher
    {
        /// <summary>
        /// Synchronous invocation of the given action.
        /// </summary>
        /// <param name="actionToInvoke">Action to be invoked.</param>
        void Invoke(Action actionToInvoke);

        /// <summary>
        /// Asynchronous invocation of the given action.
        /// </summary>
        /// <param name="actionToInvoke">Action to be invoked.</param>
        void InvokeAsync(Action actionToInvoke);
    }
}
