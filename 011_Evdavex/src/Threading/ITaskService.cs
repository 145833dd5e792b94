using Evdavex.Common;
using System;

namespace Evdavex.Threading
{
    /// <summary>
    /// Service to create tasks and execute them parallel.
    /// </summary>
    public interface ITaskService : IService
    {
        /// <summary>
        /// Creates a new task which will be executed parallel.
        /// </summary>
        /// <param name="actionToExecute">The action that will be executed parallel.</param>
        /// <param name="actionIdentifier">Identifier for a method.</param>
        void CreateTask(Action actionToExecute, string actionIdentifier);

        /// <summary>
        /// Puts the current parallel executing task this method is called into a sleeping state for the specified time span
        /// </summary>
        /// <param name="timeSpan">The time span.</param>
        void Sleep(TimeSpan timeSpan);
    }
}
