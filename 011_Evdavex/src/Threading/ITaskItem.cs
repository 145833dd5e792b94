using System;

namespace Evdavex.Threading
{
    /// <summary>
    /// Serves as a common interface for classes processing 
    /// tasks. 
    /// </summary>
    public interface ITaskItem
    {
        /// <summary>
        /// Gets the priority.
        /// </summary>
        /// <value>The priority.</value>
        TaskPriority Priority { get; }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        string Identifier { get; }

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>The state.</value>
        TaskItemState State { get; }

        /// <summary>
        /// Gets the occurred exception.
        /// </summary>
        /// <value>The occurred exception.</value>
        Exception OccurredException { get; }
      
        /// <summary>
        /// Begins processing this task. Progress is meant to be observed through State and the
        /// StateChanged event rather than a return value, and an error raised during processing is
        /// exposed through OccurredException.
        /// </summary>
        void Start();

        /// <summary>
        /// Occurs when the processing state of this task changes.
        /// </summary>
        event Action<ITaskItem> StateChanged;
    }
}
