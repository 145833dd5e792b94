namespace Evdavex.Threading
{
    using System;
    using System.Threading.Tasks;
    using Evdavex.Common;

    /// <summary>
    /// Task execution interface
    /// </summary>
    public class TaskService : ITaskService, IService
    {
        /// <summary>
        /// Creates a new task
        /// </summary>
        /// <param name="actionToExecute">Action to execute</param>
        /// <param name="actionIdentifier">Not used</param>
        void ITaskService.CreateTask(Action actionToExecute, string actionIdentifier)
        {
            // There are a lot of options how to achieve this, such as thread pools, creating a pool of tasks, etc.
            // At the moment I am not aware of a disadvantage to start a new task each time.            
            new Task(actionToExecute).Start();
        }

        /// <summary>
        /// Use only when you have exhausted every other option for a class designed for multithreading, this will put the current task to sleep
        /// </summary>
        /// <param name="timeSpan">Time to sleep</param>
        void ITaskService.Sleep(TimeSpan timeSpan)
        {
            // Blocks the calling thread for the whole span instead of returning a task.
            Task.Delay(timeSpan).Wait();
        }
    }
}
