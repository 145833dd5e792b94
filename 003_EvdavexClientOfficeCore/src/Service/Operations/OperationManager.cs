#region Using Directives
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Evdavex.Client.Common.Service.Operations;
using Evdavex.Client.Common.Service.Operations.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.Util.Timer;
using Evdavex.Common;
using System.Collections.Generic;

#endregion

namespace Evdavex.Client.Office.Core.Service.Operations
{
    /// <summary>
    /// Default implementation for the Operation Management
    /// </summary>
    public class OperationManager : IOperationManager
    {
        #region Private Variables

        /// <summary>
        /// Operations stay here after they start; they are removed only by the timer tick once they
        /// finish, are cancelled, time out or lose their prerequisite.
        /// </summary>
        private readonly List<IOperation> _queue;
        private readonly ILoggingService _loggingService;
        private readonly ITimer _timer;
        private readonly object LOCK = new object();

        #endregion

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="OperationManager"/> class.
        /// </summary>
        /// <param name="loggingService">The logging service.</param>
        /// <param name="timer">The timer. The timer interval will be automatic adjusted.</param>
        public OperationManager(ILoggingService loggingService, ITimer timer)
        {
            _loggingService = loggingService;
            _queue = new List<IOperation>();
            _timer = timer;
            // Keep the timer stopped until the first Add so an empty manager does no polling.
            _timer.Change(Timeout.Infinite, Timeout.Infinite);
            _timer.Tick += OnTimerTick;
        }
        #endregion

        #region Public Implementation

        /// <summary>
        /// Adds the specified <see cref="IOperation"/> to the queue.
        /// </summary>
        /// <param name="operation">the operation to add to the queue</param>
        public void Add(IOperation operation)
        {
            lock (LOCK)
            {
                // Re-adding an operation resets its status and submit time, which also restarts
                // its 30 second timeout.
                operation.Status = OperationStatus.Pending;
                operation.Submitted = DateTime.Now;
                _queue.Add(operation);
                _loggingService.Log(LoggingLevel.Info, "Adding Operation to Queue because: " + operation);
                // Restarts polling at 250 ms; calling it again while the timer is already running
                // just restarts the interval.
                _timer.Change(250, 250);
            }            
        }

        /// <summary>
        /// Looks for an <see cref="IOperation"/> based on a given key and action.
        /// </summary>
        /// <param name="key">The key to look for.</param>
        /// <param name="action">The action that should be performed.</param>
        /// <returns>An <see cref="IOperation"/> if it was found, <c>null</c> otherwise.</returns>
        public IOperation Find(object key, OperationAction action)
        {
            // Key is compared with ==, which for object is reference equality, so a boxed value or
            // an equal but distinct string will not match. The queue is read here without taking
            // LOCK.
            return _queue.FirstOrDefault(o => o.Key == key && o.Action == action);
        }

        /// <summary>
        /// Looks for an <see cref="IOperation"/> based on a given key, action and Status(Started, Waiting or Pending).
        /// </summary>
        /// <param name="key">The key to look for.</param>
        /// <param name="action">The action that should be performed.</param>
        /// <param name="status">The current Status of the operation</param>
        /// <returns>An <see cref="IOperation"/> if it was found, <c>null</c> otherwise.</returns>
        public IOperation Find(object key, OperationAction action,OperationStatus status)
        {
            return _queue.FirstOrDefault(o => o.Key == key && o.Action == action && o.Status == status);
        }

        /// <summary>
        /// Called when the timer has elapsed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="TimerEventArgs"/> instance containing the event data.</param>
        private void OnTimerTick(object sender, TimerEventArgs e)
        {
            // Stop the timer for the length of the tick so a slow tick cannot overlap the next
            // one; it is restarted at the end.
            _timer.Change(Timeout.Infinite, Timeout.Infinite);

            IOperation operation = null;

            bool remove = false;
            lock (LOCK)
            {
                // Returning here leaves the timer stopped, so polling resumes only at the next
                // Add.
                if (_queue.Count == 0) return;

                // Only the oldest submitted operation is looked at on each tick, so operations run
                // strictly one at a time in submit order, and a Started one blocks all the rest
                // until it finishes or times out.
                operation = _queue.OrderBy(i => i.Submitted).FirstOrDefault();
            }

            if (operation != null)
            {
                switch (operation.Status)
                {
                    case OperationStatus.Failed:
                    case OperationStatus.Complete:
                        {
                            _loggingService.Log(LoggingLevel.Verbose, "Removing Operation from Queue because it is finished: " + operation);
                            remove = true;
                        }
                        break;
                    default:
                        {
                            // If we have timed out, remove from queue
                            if (!Debugger.IsAttached && operation.Submitted.AddSeconds(30) < DateTime.Now)
                            {
                                _loggingService.Log(LoggingLevel.Info, "Removing Operation from Queue because it is timed out: " + operation);
                                remove = true;
                                break;
                            }

                            switch (operation.Status)
                            {
                                case OperationStatus.Running:
                                    // A Started operation is left alone; its own Run has to set
                                    // Finished or Cancelled for it to be removed.
                                    break;
                                default:
                                    {
                                        if (operation.Status != OperationStatus.Pending && Debugger.IsAttached)
                                        {
                                            Debugger.Break();
                                            break;
                                        }

                                        // A linked operation that has not succeeded yet, still
                                        // running included, makes this one be dropped rather than
                                        // wait.
                                        if (operation.LinkedOperation != null && !operation.LinkedOperation.Succeeded)
                                        {
                                            _loggingService.Log(LoggingLevel.Info, "Removing Operation from Queue because its prerequisite did not succeed: " + operation);
                                            remove = true;
                                        }
                                        else
                                        {
                                            // Set to Started before the task is created so the
                                            // next tick does not launch Run a second time.
                                            operation.Status = OperationStatus.Running;
                                            // Start operation
                                            Task task = new Task(operation.Run);
                                            task.Start();
                                        }
                                        break;
                                    }
                            }
                        }
                        break;
                }
            }

            if (remove)
            {
                lock (LOCK)
                {
                    _queue.Remove(operation);
                }
            }

            // Runs even after a removal, so the next operation is picked up 250 ms later.
            _timer.Change(250, 250);
        }

        /// <summary>
        /// Determines whether the operation manager has nothing to do.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the operation manager is idle; otherwise, <c>false</c>.
        /// </returns>
        public bool IsIdle()
        {
           lock(LOCK)
           {
               return _queue.Count == 0;
           }
        }
        #endregion
    }
}
