using System;
using System.Runtime.CompilerServices;

namespace Evdavex.Threading
{
    /// <summary>
    /// Keeps track of planed actions
    /// </summary>
    internal class PlannedAction
    {
        /// <summary>
        /// Unique Identifier 
        /// </summary>
        public string Identifier { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Method that should be called
        /// </summary>
        public Action MethodCall { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        
        /// <summary>
        /// Time of a periodic task.
        /// </summary>
        public TimeSpan Period { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Type of the scaduled task. 
        /// </summary>
        public ScheduleType ActionType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Time when the last run of the task was planed
        /// </summary>
        public DateTime LastRun { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
