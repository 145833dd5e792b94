namespace Evdavex.Threading
{
    using System;
    using System.Collections.Concurrent;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using Evdavex.Common;

    /// <summary>
    /// This class handles scheduled tasks.
    /// For the time shown on <see cref="PlannedAction"/>s, e.g. the last or next run time, local time is always used.
    /// </summary>
    public class ScheduledTaskService : IScheduledTaskService, IService, ITerminationPart, IProvider
    {
        /// <summary>
        /// Date time service to retrieve local time from
        /// </summary>
        private readonly IDateTimeService mDateTimeService;

        /// <summary>
        /// Task service to use for running tasks
        /// </summary>
        private readonly ITaskService mTaskService;

        /// <summary>
        /// Indicates that the processing of planned actions should terminate.
        /// </summary>
        private bool mTerminate;

        /// <summary>
        /// The termination priority.
        /// </summary>
        private PartPriority mPriorityTermination;

        /// <summary>
        /// All recurring actions
        /// </summary>
        private readonly ConcurrentDictionary<string, PlannedAction> mPlannedActions;

        /// <summary>
        /// Indicates whether the job call processing was started
        /// </summary>
        private bool mProcessingStarted;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScheduledTaskService(IDateTimeService dateTimeService, ITaskService taskService)
        {
            mDateTimeService = dateTimeService;
            mTaskService = taskService;
            mPlannedActions = new ConcurrentDictionary<string, PlannedAction>();
        }

        /// <summary>
        /// Gets the name of the provider.
        /// </summary>
        /// <value>The name of the provider.</value>
        string IProvider.ProviderName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "TerminateScheduledTaskService";
            }
        }

        /// <summary>
        /// Call to tell this instance to terminate as soon as possible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ITerminationPart.Terminate()
        {
            mTerminate = true;
        }

        /// <summary>
        /// Gets the priority order in which this instance is to be terminated.
        /// </summary>
        /// <value>The priority termination.</value>
        public PartPriority PriorityTermination
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mPriorityTermination;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                mPriorityTermination = value;
            }
        }

        /// <summary>
        /// Starts the regular checks of actions
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartProcessing()
        {
            // Unlocked fast path once processing runs; the check is repeated under the monitor so
            // two racing first registrations start only one loop.
            if (mProcessingStarted)
            {
                return;
            }

            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (mProcessingStarted == false)
                {
                    mProcessingStarted = true;
                    // The loop runs on its own task for the lifetime of the service and ends only
                    // after Terminate sets the flag.
                    mTaskService.CreateTask(ProcessPlannedActions, "ScheduledTaskService");
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Registers a endlessly scheduled action
        /// </summary>
        /// <param name="actionIdentifier">The identifier of the scheduled, used as identifier for the internal created task</param>
        /// <param name="period">The time period is repeated between runs</param>
        /// <param name="actionType">Type of the action run type, may be OnApplicationStart or OnTimeRepeat</param>
        /// <param name="toCall">The method to call on scheduled action</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IScheduledTaskService.RegisterPlannedAction(string actionIdentifier, TimeSpan period, ScheduleType actionType, Action toCall)
        {
            StartProcessing();

            // TryAdd ignores a duplicate identifier: the first registration stays and the new
            // action is silently dropped.
            mPlannedActions.TryAdd(actionIdentifier, new PlannedAction
                                                         {
                                                             Identifier = actionIdentifier,
                                                             ActionType = actionType,
                                                             MethodCall = toCall,
                                                             Period = period,
                                                             LastRun = mDateTimeService.NowLocal
                                                         });
        }

        /// <summary>
        /// Unregisters a repeating action
        /// </summary>
        /// <param name="actionIdentifier">The action identifier.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IScheduledTaskService.UnregisterRecurringAction(string actionIdentifier)
        {
            this.RemovePlannedAction(actionIdentifier);
        }

        /// <summary>
        /// Processes all actions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessPlannedActions()
        {
            DateTime lastRun;
            
            while (!mTerminate)
            {
                // Values is a snapshot, so removing an action during this loop is allowed and
                // additions show up on the next pass.
                foreach (var action in this.mPlannedActions.Values)
                {
                    lastRun = action.LastRun;

                    // Strictly later than the due time; with a 50 ms sleep an action with a 1 s
                    // period runs about every 1.00 to 1.05 s.
                    if (lastRun.Add(action.Period) < mDateTimeService.NowLocal)
                    {
                        // The action runs on its own task, so a slow action never delays this
                        // loop, and a run longer than its period can overlap the next one.
                        mTaskService.CreateTask(action.MethodCall, action.Identifier);
                        action.LastRun = mDateTimeService.NowLocal;

                        // One-shot actions are removed right after being started, so they run
                        // exactly once.
                        if (action.ActionType == ScheduleType.OnApplicationStart)
                        {
                            this.RemovePlannedAction(action.Identifier);
                        }
                    }
                }

                // The flag is read between passes, so termination can take up to one sleep plus
                // one pass over the actions.
                this.mTaskService.Sleep(TimeSpan.FromMilliseconds(50.0));
            }
        }

        /// <summary>
        /// Removes a planned action.
        /// </summary>
        /// <param name="actionIdentifier">The action identifier.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemovePlannedAction(string actionIdentifier)
        {
            PlannedAction action;
            this.mPlannedActions.TryRemove(actionIdentifier, out action);
        }
    }
}
