using System;
using System.Threading.Tasks;
using Evdavex.Common;

namespace Evdavex.Threading
{
    /// <summary>
    ///     Implements an executable and observable item that is executed within a task respectively, as well as supports prioritization for the execution.
    /// </summary>
    public class TaskItem : ITaskItem
    {
        private readonly Task _task;
        private readonly Action _taskAction;
        private readonly bool _catchExceptions;

        private TaskPriority _priority;
        private string _identifier;
        private Exception _occurredException;
        private Action<ITaskItem> _stateChanged;

        /// <summary>
        ///     Initializes a new <see cref="TaskItem" /> instance.
        /// </summary>
        /// <param name="taskAction">The action to execute within the task.</param>
        /// <param name="identifier">A unique identifier for the task.</param>
        /// <param name="catchExceptions">Defines whether exceptions, that occur during the task execution, are handled internally. If defined as true, no exceptions will occur, otherwise they will occur in the main thread.</param>
        public TaskItem(Action taskAction, string identifier, bool catchExceptions)
        {
            Identifier = identifier;
            _taskAction = taskAction;
            _catchExceptions = catchExceptions;
            // The same method name is overloaded: the task runs the parameterless version, and the
            // continuation below runs the one taking a Task.
            _task = new Task(WrapperTaskAction);
            // The continuation runs after the task ends in any state, so subscribers are told once
            // at the start and once at the finish.
            _task.ContinueWith(WrapperTaskAction);
        }

        void ITaskItem.Start()
        {
            _task.Start();
        }

        /// <summary>
        /// Gets the defined priority of the execution.
        /// </summary>
        public TaskPriority Priority
        {
            get
            {
                return _priority;

            }
            private set
            {
                _priority = value;
            }
        }

        private void WrapperTaskAction()
        {
            // Subscribers are notified before the action runs, so they see the item as running.
            _stateChanged.ExecuteWithNullCheck<ITaskItem>(this);
            // An exception from the action is kept in OccurredException; it faults the task only
            // when _catchExceptions is false.
            try
            {
                _taskAction();
            }
            catch (Exception ex)
            {
                OccurredException = ex;
                if (!_catchExceptions)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the defined xref:Evdavex.Threading.TaskItemState.
        /// </summary>
        public TaskItemState State
        {
            get
            {
                // Task states are reduced to three: not yet started, running, and ended in any
                // way, including cancelled or faulted.
                switch (_task.Status)
                {
                    case TaskStatus.Created:
                    case TaskStatus.WaitingForActivation:
                    case TaskStatus.WaitingToRun:
                        return TaskItemState.Queued;
                    case TaskStatus.Running:
                    case TaskStatus.WaitingForChildrenToComplete:
                        return TaskItemState.Running;
                    case TaskStatus.RanToCompletion:
                    case TaskStatus.Canceled:
                    case TaskStatus.Faulted:
                        return TaskItemState.Finished;
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Gets the defined identifier.
        /// </summary>
        public string Identifier
        {
            get
            {
                return _identifier;
            }
            private set
            {
                _identifier = value;
            }
        }

        /// <summary>
        /// Gets the exception that occurred during task execution to report this to the no longer main thread.
        /// </summary>
        public Exception OccurredException
        {
            get
            {
                return _occurredException;
            }
            private set
            {
                _occurredException = value;
            }
        }

        /// <summary>
        /// The event to subscribe to to get notified about xref:Evdavex.Threading.TaskItemState.
        /// </summary>
        public event Action<ITaskItem> StateChanged
        {
            add
            {
                // Lock-free subscription: the combined delegate is stored only if no other thread
                // changed _stateChanged meanwhile, otherwise the loop retries with the newer
                // value.
                Action<ITaskItem> original;
                Action<ITaskItem> current = _stateChanged;
                do
                {
                    original = current;
                    Action<ITaskItem> combined = (Action<ITaskItem>)Delegate.Combine(original, value);
                    current = global::System.Threading.Interlocked.CompareExchange(ref _stateChanged, combined, original);
                }
                while (current != original);
            }
            remove
            {
                Action<ITaskItem> original;
                Action<ITaskItem> current = _stateChanged;
                do
                {
                    original = current;
                    // Same compare-and-retry loop as add, so concurrent removes and adds are not
                    // lost.
                    Action<ITaskItem> remaining = (Action<ITaskItem>)Delegate.Remove(original, value);
                    current = global::System.Threading.Interlocked.CompareExchange(ref _stateChanged, remaining, original);
                }
                while (current != original);
            }
        }

        private void WrapperTaskAction(Task t)
        {
            _stateChanged.ExecuteWithNullCheck<ITaskItem>(this);
        }
    }
}
