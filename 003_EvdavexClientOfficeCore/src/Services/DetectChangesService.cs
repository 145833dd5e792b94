/*
 * Periodically looks for open documents that are not marked saved and not yet checked out on their
 * server, and asks the save service to check them out. Each timer tick starts the shared
 * background worker unless a pass is already running. The worker handler stops the timer, walks
 * every document the application helper reports and skips those failing any precondition. When the
 * pass ends it restarts the timer at 500 ms. A RunningOnUI flag and a lock object keep timer ticks
 * and the worker thread from starting overlapping passes.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Evdavex.Client.Common.Extensions;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.Operations;
using Evdavex.Client.Common.Service.Operations.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Util.Timer;
using Evdavex.Common;

namespace Evdavex.Client.Office.Core.Services
{
    public class DetectChangesService : IDetectChangesService
    {
        /// <summary>
        /// Backs RunningOnUI. It is set while a pass is in progress and is also read outside the
        /// lock as a quick early exit.
        /// </summary>
        private bool _isRunning;
        private object _lockTimer;
        /// <summary>
        /// Backs RunWorkerOnce, so WorkerOnDoWork is attached to the worker only on the first tick
        /// that gets past the checks, and later runs invoke it once each.
        /// </summary>
        private bool _runOnce;

        private IOperationManager _taskListOperationManager;
        private IBackgroundWorkerService _worker;
        private ILoggingService _loggingService;
        private ITimer _timer;
        public DetectChangesService(IOperationManager operationManager,
                                    IBackgroundWorkerService backgroundWorker,
                                    ILoggingService loggingService,
                                    ITimer timer)
        {
            OperationManager = operationManager;
            Worker = backgroundWorker;
            Logger = loggingService;
            Timer = timer;

            // Every tick goes to TimerOnTick for the life of this service; nothing in this class
            // unsubscribes it.
            Timer.Tick += TimerOnTick;

            WorkerLock = new object();
        }

        private bool RunningOnUI
        {
            get { return _isRunning; }
            set { _isRunning = value; }
        }

        private object WorkerLock
        {
            get { return _lockTimer; }
            set { _lockTimer = value; }
        }

        private bool RunWorkerOnce
        {
            get { return _runOnce; }
            set { _runOnce = value; }
        }

        private IOperationManager OperationManager
        {
            get { return _taskListOperationManager; }
            set { _taskListOperationManager = value; }
        }

        private IBackgroundWorkerService Worker
        {
            get { return _worker; }
            set { _worker = value; }
        }

        private ILoggingService Logger
        {
            get { return _loggingService; }
            set { _loggingService = value; }
        }

        private ITimer Timer
        {
            get { return _timer; }
            set { _timer = value; }
        }

        /// <summary>
        /// Values pass straight to the timer, but each worker pass sets -1,-1 while scanning and
        /// 500,500 afterwards, so a custom interval lasts only until the first pass ends.
        /// </summary>
        public void ChangeTimerInterval(int dueTime, int interval)
        {
            Timer.Change(dueTime, interval);
        }

        /// <summary>
        ///     On Timer Tick Check if Document is checked out in wordmanager databse
        /// </summary>
        /// <param name="source">source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void TimerOnTick(object source, TimerEventArgs e)
        {
            // Unlocked early exit; the flag is read again under the lock because a pass can start
            // between the two reads.
            if (RunningOnUI)
                return;

            lock (WorkerLock)
            {
                // Checking IsBusy avoids calling RunWorkerAsync on a busy BackgroundWorker, which
                // throws InvalidOperationException.
                if (RunningOnUI || Worker.IsBusy)
                {
                    return;
                }

                if (!RunWorkerOnce)
                {
                    RunWorkerOnce = true;
                    Worker.DoWork += WorkerOnDoWork;
                }

                // Returns without waiting; WorkerOnDoWork runs on a thread-pool thread and takes
                // the same lock once this one is released.
                Worker.RunWorkerAsync();
            }
        }


        /// <summary>
        ///     Background tasks to check if documents are checked in wordmanager database
        /// </summary>
        /// <param name="sender">source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void WorkerOnDoWork(object sender, DoWorkEventArgs e)
        {
            // Same early exit as in TimerOnTick, repeated because the handler runs on another
            // thread after the tick has let go of the lock.
            if (RunningOnUI)
                return;

            lock (WorkerLock)
            {
                RunningOnUI = true;

                try
                { // this code runs on a ThreadPool thread
                    // Passing -1 for both values halts ticks while the documents are walked; the
                    // finally block below restores 500 ms.
                    Timer.Change(-1, -1);
                    try
                    {
                        foreach (IOfficeWrappedObject document in DesignTime.ApplicationHelperService.Documents)
                        {
                            // A document is skipped if any of these hold: it has no server or is
                            // awaiting dataroom authentication. It is not used with the add-in, or
                            // its server is offline. Checkout is disabled on the dataroom, or it
                            // is already checked out. A Checkout or UndoCheckout operation is
                            // already queued for it. It is marked saved, or it has no
                            // LastSaveTime. Only the remaining documents reach CheckOut.
                            if (document.Server == null || document.Server.IsPendingDataroomAuthentication || document.UseWithAddin == false ||
                                //Online/Offline
                                document.Server.IsOnline == false ||
                                //no checkout on Dataroom
                                document.IsCheckoutEnabledOnDataroom() == false ||
                                //is already checked out
                                document.IsCheckedOut == true ||
                                //is not already somewhere scheduled for checkout
                                OperationManager.Find(document, OperationAction.Checkout) != null ||
                                OperationManager.Find(document, OperationAction.Checkout) != null ||
                                OperationManager.Find(document, OperationAction.UndoCheckout) != null || document.IsSaved ||
                                document.LastSaveTime == null)
                            {
                                continue;
                            }

                            //Schedule Operation Checkout
                            DependencyContainer.Instance.GetInstance<ISaveDocumentService>().CheckOut(document);
                        }
                    }
                    finally
                    {
                        // Clearing the flag and restarting the timer at a 500 ms due time and
                        // period happen even when the loop throws, so periodic scanning resumes
                        // after a failed pass.
                        RunningOnUI = false;
                        Timer.Change(500, 500);
                    }
                }
                catch (COMException)
                {
                    // The controls are no longer being updated 
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Exceptions from the pass end here without being rethrown, and the flag is
                    // false on every exit path, so the next tick can start a new pass.
                    RunningOnUI = false;
                }
            }
        }
    }
}
