/*
 * Runs a periodic background sync of calendar events and tasks from every configured server into
 * Outlook folders. Start stores the Outlook application and target folders in static fields and
 * arms a shared timer, and each tick pauses the timer, calls SyncCollab and rearms it. SyncCollab
 * starts a BackgroundWorker unless both sync kinds are off or a pass is already running.
 * calendarSync_DoWork then walks the servers and their datarooms, calling CalendarEvents.Get and
 * CollaborationTasks.Get for each. IsSyncInProgress is set before the worker starts and cleared in
 * calendarSync_Finished.
 */
using SydaRel.EvdavexServices;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Outlook.BL.CollaborationRetrieval;
using Evdavex.Client.Tools.Helpers;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Linq;
using System.Threading;

namespace Evdavex.Client.Office.Core.Util
{
    public static class CollabSync
    {
        /// <summary>
        /// CollabSyncPeriod is in minutes and is raised to at least 20.
        /// </summary>
        private const int MinimumTimerValue = 20;
        private const int MilliSecondsInOneMinute = 60000;
        /// <summary>
        /// Delay in milliseconds before the first tick after Start, which is one minute.
        /// </summary>
        private const int StartDelay = 60000;

        private static readonly TimerCallback timerDelegate = new TimerCallback(createCollabSyncTimerTimerCallback);
        /// <summary>
        /// Created with infinite due time and period, so it never fires until Start changes it.
        /// </summary>
        private static readonly System.Threading.Timer timer = new System.Threading.Timer(timerDelegate, null, Timeout.Infinite, Timeout.Infinite);
        /// <summary>
        /// Period in milliseconds, kept so that the callback can rearm the timer with it.
        /// </summary>
        private static int collabTimer = Timeout.Infinite;

        private static bool isSyncInProgress = false;
        public static bool IsSyncInProgress
        {
            get
            {
                return isSyncInProgress;
            }
            private set
            {
                isSyncInProgress = value;
            }
        }

        private static IApplicationInfo ApplicationInfo = null;
        private static Application OutlookApplication;
        private static MAPIFolder tasksFolder;
        private static MAPIFolder calendarFolder;

        public static void Start(IApplicationInfo applicationInfo, Application application, MAPIFolder tasksFolder, MAPIFolder calendar)
        {
            CollabSync.ApplicationInfo = applicationInfo;
            CollabSync.OutlookApplication = application;
            CollabSync.tasksFolder = tasksFolder;
            CollabSync.calendarFolder = calendar;

            var timer = DesignTime.SettingsService.CollabSyncPeriod;
            // A setting of 5 becomes 20 minutes, or 1,200,000 ms, and a setting of 45 gives
            // 2,700,000 ms.
            int timerToSet = timer < MinimumTimerValue ? MinimumTimerValue : timer;
            CollabSync.collabTimer = timerToSet * MilliSecondsInOneMinute;

            CollabSync.timer.Change(StartDelay, CollabSync.collabTimer);
        }

        public static void SyncCollab()
        {
            if (!DesignTime.SettingsService.CollabGetEvents && !DesignTime.SettingsService.CollabGetTasks)
            {
                return;
            }

            // A call made while a pass is running returns without queuing another pass.
            if (IsSyncInProgress)
            {
                return;
            }

            IsSyncInProgress = true;

            using (System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker())
            {
                bw.DoWork += new System.ComponentModel.DoWorkEventHandler(calendarSync_DoWork);
                bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(calendarSync_Finished);
                // The start time goes in as the worker argument and comes back as Result for the
                // duration log.
                bw.RunWorkerAsync(DateTime.Now);
            }
        }

        private static void calendarSync_DoWork(object sender, System.ComponentModel.DoWorkEventArgs busyMeInfo)
        {
            try
            {
                // Loop all Servers
                foreach (IServerConfig serverConfig in DesignTime.SettingsService.GetServers())
                {
                    if (serverConfig.ConnectionFailed)
                    {
                        Logger.Write("CollabSyncDoWork() Server is set as failed [ " + serverConfig.URL + " ]");
                        continue;
                    }

                    var server = ServerHelper.GetServer(serverConfig, DesignTime.ServiceLocator);

                    server.SetPromptLevel(AuthenticationPrompt.DoNotDisplayLoginGUI);
                    var datarooms = server.GetDatarooms();
                    server.SetPromptLevel(AuthenticationPrompt.DisplayLoginGUI);

                    if (datarooms.Result != Common.ServerOperations.Enums.RequestResultCode.Success ||
                        datarooms.Data == null)
                    {
                        continue;
                    }

                    // Loop through all datarooms for the servers
                    var calendarAuthenticationFailed = false;

                    foreach (var dataroom in datarooms.Data.DataSource)
                    {
                        // Once the flag is set, only datarooms whose SMSLoginPolicy is neither
                        // None nor Password are skipped, and datarooms with those two policies are
                        // still synced.
                        if (dataroom.SMSLoginPolicy != LoginMethods.None && dataroom.SMSLoginPolicy != LoginMethods.Password && calendarAuthenticationFailed)
                        {
                            //-> do not sync calendar for datarooms, in which an authentication error occurrs to avoid a horde of login pins in outlook
                            continue;
                        }
                        // The stored URL is lower-cased and stripped of trailing slashes, while
                        // URLWithoutProtocol is only lower-cased. A match therefore needs the
                        // server URL without a trailing slash.
                        IVisitedDataroom visitedDataroom = DesignTime.SettingsService.VisitedDatarooms.FirstOrDefault(ii => ii.ServerURL.ToLower().TrimEnd('/') == server.URLWithoutProtocol.ToLower() && ii.DataroomID == dataroom.ID);

                        if (DesignTime.SettingsService.CollabSyncOnlyVisitedDataroom)
                        {
                            if (visitedDataroom == null)
                            {
                                continue;
                            }
                        }

                        // Syncing Calendar if wished
                        if (DesignTime.SettingsService.CollabGetEvents && !(visitedDataroom != null && visitedDataroom.CalenderEventsFeatureNotSupported))
                        {
                            try
                            {
                                var calendarException = CalendarEvents.Get(OutlookApplication, calendarFolder, server, dataroom);

                                if (calendarException != null)
                                {
                                    if (calendarException.IsAuthenticationError)
                                    {
                                        calendarAuthenticationFailed = true;
                                        // Moves on to the next dataroom, so tasks are not fetched
                                        // for this one either.
                                        continue;
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                Logger.Write("CalendarEvents.Get() Failed: " + ex);
                            }
                        }

                        // Syncing Todo's if wished
                        if (DesignTime.SettingsService.CollabGetTasks)
                        {
                            if (visitedDataroom != null)
                            {
                                if (visitedDataroom.TaskFeatureNotSupported)
                                {
                                    // Ends this dataroom's pass, and since tasks are the last step
                                    // nothing else is skipped.
                                    continue;
                                }
                            }

                            try
                            {
                                var tasksException = CollaborationTasks.Get(OutlookApplication, tasksFolder, server, dataroom);

                                if (tasksException != null)
                                {
                                    if (tasksException.IsAuthenticationError)
                                    {
                                        calendarAuthenticationFailed = true;
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                Logger.Write("Tasks.Get() Failed: " + ex);
                            }
                        }
                    }
                }

                // Result is set only when the loop finishes, and an exception caught below leaves
                // it null.
                busyMeInfo.Result = busyMeInfo.Argument;
            }
            catch
            {
                // Do nothing...
            }
        }

        private static void calendarSync_Finished(object sender, System.ComponentModel.RunWorkerCompletedEventArgs busyMeInformation)
        {
            IsSyncInProgress = false;

            try
            {
                // When Result is null the cast to DateTime throws and the catch swallows it, so no
                // duration is logged for that pass.
                Logger.Write("CollabSync_Completed(): Took [ " + StringUtil.GetTimeSpanAsString((DateTime.Now - (DateTime)busyMeInformation.Result), true) + " ]");
            }
            catch
            {
                // Do nothing...
            }
        }

        private static void createCollabSyncTimerTimerCallback(object sync)
        {
            // The timer is stopped during the call and then rearmed with collabTimer as due time,
            // so the next tick comes one full period later. SyncCollab only starts the worker, so
            // a sync may still be running at the next tick, and IsSyncInProgress then makes that
            // tick return.
            CollabSync.timer.Change(Timeout.Infinite, Timeout.Infinite);
            CollabSync.SyncCollab();
            CollabSync.timer.Change(CollabSync.collabTimer, CollabSync.collabTimer);
        }
    }
}
