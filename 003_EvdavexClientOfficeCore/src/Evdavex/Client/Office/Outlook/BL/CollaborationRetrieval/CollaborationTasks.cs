/*
 * Mirrors one dataroom's collaboration tasks into an Outlook tasks folder. Get requests tasks
 * dated within CollabSyncWindowSize days either side of now and loads the dataroom's users. For
 * each relevant task it looks up the matching Outlook task by the custom EvdavexID,
 * EvdavexDataroomID and EvdavexServer properties and wraps both in a TaskItem. DeleteTasks then
 * removes Outlook tasks for the same dataroom and server inside that window whose IDs the server
 * no longer returned. A FeatureNotSupported fault is recorded on the matching visited dataroom in
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Service;
using SydaRel.EvdavexServices;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Client.Office.Core.Util;
using OfficeOutlook = Microsoft.Office.Interop.Outlook;

namespace Evdavex.Client.Office.Outlook.BL.CollaborationRetrieval
{
    public static class CollaborationTasks
    {
        /// <summary>
        /// Filter passed to GetCalendarItems so that only task entries are requested.
        /// </summary>
        private static readonly ItemType[] _taskItemTypes = {ItemType.Task};
        
        internal static ServerException Get(OfficeOutlook.Application outlook, OfficeOutlook.MAPIFolder tasksFolder, IServer server, SydaRel.EvdavexServices.Dataroom dataroom)
        {
            // The window is symmetric; with a size of 30 it runs from 30 days ago to 30 days
            // ahead, and the same bounds are passed to DeleteTasks.
            var syncStart = DateTime.Now.AddDays(-Convert.ToInt32(DesignTime.SettingsService.CollabSyncWindowSize));
            var syncEnd = DateTime.Now.AddDays(Convert.ToInt32(DesignTime.SettingsService.CollabSyncWindowSize));

            // Detailed prompting is enabled only around the request and reset to OK after it; with
            // no finally, an exception from GetCalendarItems leaves the level at Detailed.
            server.SetPromptLevel(Common.ServerOperations.Enums.AuthenticationPrompt.Detailed);
            var result = server.GetCalendarItems(dataroom.ID, syncStart, syncEnd, _taskItemTypes);
            server.SetPromptLevel(Common.ServerOperations.Enums.AuthenticationPrompt.OK);

            if (result.Result != Common.ServerOperations.Enums.RequestResultCode.OK)
            {
                // The as-cast yields null when the error is not a ServerException, so the caller
                // then receives null, the same value returned on success.
                var ex = result.Error as ServerException;
                if (ex != null && ex.Code == EvdavexFaultCode.FeatureNotSupported)
                {
                    SetTaskFeatureNotSupported(server.URLWithoutProtocol, dataroom.ID);
                }
                Logger.Write("CollaborationTasks.Get(): Problem getting tasks from Dataroom [ " + dataroom.ID + " ]");
                return ex;
            }

            var collTasks = result.Data;

            // Both a null result and an empty list return before DeleteTasks, so no local tasks
            // are removed when the server returns none.
            if (collTasks == null)
            {
                Logger.Write("CollaborationTasks.Get(): Problem getting tasks from Dataroom [ " + dataroom.ID + " ]");
                return null;
            }
            if (collTasks.DataSource.Length <= 0)
            {
                return null;
            }
            Logger.Write("CollaborationTasks.Get(): Dataroom [ " + dataroom.ID + " ] Found [ " + collTasks.DataSource.Length + " ] CollaborationTasks");

            server.SetPromptLevel(Common.ServerOperations.Enums.AuthenticationPrompt.Detailed);
            // The returned value is not used here.
            server.GetUsers(dataroom.ID);
            server.SetPromptLevel(Common.ServerOperations.Enums.AuthenticationPrompt.OK);

            var collTaskIDs = new List<int>();
            foreach (Task collTask in collTasks.DataSource)
            {
                // Remember the ID of this CollaborationTask as available
                collTaskIDs.Add(collTask.ID);

                if (!IsRelevant(server.UserID, collTask)) 
                    continue;

                try
                {
                    // GetTask returns null when no existing Outlook task matches, and TaskItem
                    // receives that null.
                    var oanTask = GetTask(tasksFolder, collTask, server);
                    new TaskItem(outlook, oanTask, new WrappedCollaborationTask(collTask, server, dataroom));
                }
                catch (Exception ex)
                {
                    // A failure on one task is logged, and the loop goes on to the next.
                    Logger.Write("CollaborationTasks.Get(): Dataroom [ " + dataroom.ID + " ] Task [ " + collTask.ID + " ] Failed : " + ex);
                }
            }
            DeleteTasks(tasksFolder, server, dataroom.ID, collTaskIDs, syncStart, syncEnd);
            return null;
        }

        public static void SetTaskFeatureNotSupported(string serverURL, int dataroomID)
        {
            // The array is rebuilt and assigned back so that the settings setter receives the
            // change; URLs match case-insensitively, ignoring trailing slashes, so "Host/x/"
            // equals "host/x".
            var visitedDatarooms = new List<IVisitedDataroom>();
            foreach (var room in DesignTime.SettingsService.VisitedDatarooms)
            {
                if (room.ServerURL.ToLower().TrimEnd('/') == serverURL.ToLower().TrimEnd('/') && room.DataroomID == dataroomID)
                {
                    room.TaskFeatureNotSupported = true;
                }
                visitedDatarooms.Add(room);
            }
            DesignTime.SettingsService.VisitedDatarooms = visitedDatarooms.ToArray();
        }
        
        private static void DeleteTasks(OfficeOutlook.MAPIFolder tasksFolder, IServer server, int dataroomID, List<int> collTaskIDs, DateTime start, DateTime end)
        {
            try
            {
                // Items to delete are collected first and deleted after the scan, so the folder is
                // not changed while it is being enumerated.
                var tasksToDelete = new List<OfficeOutlook.TaskItem>();

                foreach (OfficeOutlook.TaskItem task in tasksFolder.Items)
                {
                    // Matches Items Dataroom ID
                    if (ItemHelper.GetProperty(task, "EvdavexDataroomID", "-1") != dataroomID.ToString())
                    {
                        // Each item that is skipped releases its COM reference at once; only the
                        // items queued for deletion stay referenced.
                        Marshal.ReleaseComObject(task);
                        continue;
                    }

                    // Matches Items Dataroom Server
                    if (ItemHelper.GetProperty(task, "EvdavexServer", string.Empty).ToLower() != server.URLWithoutProtocol.ToLower())
                    {
                        Marshal.ReleaseComObject(task);
                        continue;
                    }

                    // Task start date outside the sync window
                    if (task.StartDate <= start)
                    {
                        Marshal.ReleaseComObject(task);
                        continue;
                    }

                    // And end date too far in the future
                    if (task.DueDate >= end)
                    {
                        Marshal.ReleaseComObject(task);
                        continue;
                    }

                    // Keep tasks that are still available on the server
                    if (collTaskIDs.Contains(Convert.ToInt32(ItemHelper.GetProperty(task, "EvdavexID", "-1"))))
                    {
                        Marshal.ReleaseComObject(task);
                        continue;
                    }
                    
                    tasksToDelete.Add(task);
                }

                foreach (var t in tasksToDelete)
                {
                    Logger.Write("CollaborationTasks.DeleteTasks(): Dataroom [ " + ItemHelper.GetProperty(t, "EvdavexDataroomID", "-1") + " ] Task [ " + ItemHelper.GetProperty(t, "EvdavexID", "-1") + " ]");
                    t.Delete();
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining deletions; it is only logged.
                Logger.Write("DeleteTasks() failed: " + ex);
            }
        }

        private static OfficeOutlook.TaskItem GetTask(OfficeOutlook.MAPIFolder tasksFolder, Task collTask, IServer server)
        {
            OfficeOutlook.TaskItem task = null;
            try
            {
                // The whole folder is scanned without stopping early, so if several items match,
                // the last one is returned; items that do not match are released.
                foreach (OfficeOutlook.TaskItem t in tasksFolder.Items)
                {
                    // Matches Items EvdavexID, Dataroom and Server
                    if (ItemHelper.GetProperty(t, "EvdavexID", "-1") == collTask.ID.ToString() &&
                        ItemHelper.GetProperty(t, "EvdavexDataroomID", "-1") == collTask.DataroomID.ToString() &&
                        ItemHelper.GetProperty(t, "EvdavexServer", string.Empty).ToLower() == server.URLWithoutProtocol.ToLower())
                    {
                        task = t;
                        continue;
                    }
                    Marshal.ReleaseComObject(t);
                }
            }
            catch (Exception ex)
            {
                // On failure, whatever was found before the exception is returned, which may be
                // null.
                Logger.Write("FindAppointment() failed: " + ex);
            }
            return task;
        }

        private static bool IsRelevant(int userID, Task collTask)
        {
            // With the setting off, every task is relevant.
            if (!DesignTime.SettingsService.CollabGetOnlyMyTasks)
            {
                return true;
            }
            //GetOnlyMyTasks is activated
            if (collTask.OwnerID.HasValue && (collTask.OwnerID.Value == userID))
            {
                return true;
            }
            //GetOnlyMyTasks is activated; but user is also Contributor
            return collTask.Contributors.Count(c => c.Key == userID) > 0;
        }
    }
}
