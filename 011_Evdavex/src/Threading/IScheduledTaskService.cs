using Evdavex.Common;
using System;

namespace Evdavex.Threading
{
    /// <summary>
    /// Service for scheduling of actions. Uses its own dedicated thread.
    /// </summary>
    public interface IScheduledTaskService : IService
    {
        /// <summary>
        /// Registers an action that will be invoked after a specified time period has expired. The time period counting for the action is started when this method is called.
        /// </summary>
        /// <param name="actionIdentifier">The action identifier.</param>
        /// <param name="period">The action scheduled time period. The counting for the action is started when this method is called.</param>
        /// <param name="actionType">Type of the scheduled item is scheduled once or periodically</param>
        /// <param name="toCall">The action to be called after the time has passed.</param>
        void RegisterPlannedAction(string actionIdentifier, TimeSpan period, ScheduleType actionType, Action toCall);

        /// <summary>
        /// Unregisters recurring action by given identifier.
        /// </summary>
        /// <param name="actionIdentifier">The action identifier.</param>
        void UnregisterRecurringAction(string actionIdentifier);
    }
}
