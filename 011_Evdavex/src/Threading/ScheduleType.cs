namespace Evdavex.Threading
{
    /// <summary>
    /// Scheduled item describes how an action has to be scheduled.
    /// </summary>
    public enum ScheduleType
    {
        /// <summary>
        /// Once, time after the action is invoked only once.
        /// </summary>
        Once,

        /// <summary>
        /// Recurring time after the action is called each time, the time amount is over.
        /// </summary>
        Recurring,

        /// <summary>
        /// Once, when the application starts.
        /// </summary>
        OnApplicationStart
    }
}
