using System;

namespace Evdavex.Client.Tools.Services
{
    /// <summary>
    /// Interface for the ThreadService.
    /// </summary>
    public interface IThreadService
    {
        /// <summary>
        /// Starts a new task in background.
        /// </summary>
        /// <param name="actionToExecute">Action to be executed.</param>
        /// <param name="actionIdentifier">Identifier of the given action. Could be used to get results or define actions.</param>
        /// <param name="callbackSuccess">Method to be called in case of success.</param>
        /// <param name="callbackFailed">Method to be called in case of failed.</param>
        void StartTask(Action actionToExecute, string actionIdentifier, Action callbackSuccess = null, Action<Exception> callbackFailed = null);
    }
}
