using System;

namespace Evdavex.Threading
{
    /// <summary>
    /// Represents task priorities.
    /// </summary>
    [Flags]
    public enum TaskPriority
    {
        /// <summary>
        /// The threads priority stays unchanged
        /// </summary>
        UseCurrent = 1,

        /// <summary>
        /// The thread runs at system idle priority.
        /// </summary>
        Lowest = 2,

        /// <summary>
        /// The thread runs with a bonus to prevent thread starvation. This is a practical value for a thread that needs to service data on a regular basis.
        /// </summary>
        BelowNormal = 4,

        /// <summary>
        /// The standard thread, no priority boost or reduction is applied. This is a good value for a thread that only runs occasionally.
        /// </summary>
        Normal = 8,

        /// <summary>
        /// Normal thread with small bonus for boosting the priority.
        /// </summary>
        AboveNormal = 16,

        /// <summary>
        /// A good value for a thread that does lots of work for a long period of time without calling sleep. This thread can take over the machine if the programmer is not very careful.
        /// </summary>
        Highest = 32
    }
}
