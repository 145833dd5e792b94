/*
 * Copies an Evdavex collaboration task into an Outlook task item, creating one through the Outlook
 * application when none is supplied. The constructor stores both objects and runs the conversion
 * at once. The conversion first rejects invalid tasks, then maps name, description, status,
 * progress, dates, reminder, owner and recipients. It then stores the Evdavex IDs and server as
 * custom properties and saves the item. A rejected task is only logged, so Task stays null when
 * none was passed in.
 */
using Evdavex.Client.Office.Core.Logging;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Threading.Tasks;


namespace Evdavex.Client.Office.Core.Util
{
    /// <summary>
    /// Helper wrapper object
    /// </summary>
    public class TaskItem
    {
        private Microsoft.Office.Interop.Outlook.TaskItem _Task;
        /// <summary>
        /// Task
        /// </summary>
        public Microsoft.Office.Interop.Outlook.TaskItem Task
        {
            get { return _Task; }
            private set { _Task = value; }
        }
        private WrappedCollaborationTask _WrappedTask;
        /// <summary>
        /// WrappedTask
        /// </summary>
        public WrappedCollaborationTask WrappedTask
        {
            get { return _WrappedTask; }
            private set { _WrappedTask = value; }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="application">Outlook Application</param>
        /// <param name="taskItem">Task (if <see langword="null"/> create a new one)</param>
        /// <param name="wrappedTask">The WrappedTask Item</param>
        public TaskItem(Microsoft.Office.Interop.Outlook.Application application, Microsoft.Office.Interop.Outlook.TaskItem taskItem, WrappedCollaborationTask wrappedTask)
        {
            WrappedTask = wrappedTask;
            Task = taskItem;
            CollabTaskToTask(application);
        }
        /// <summary>Convert Evdavex CollaborationTask to Outlook Task</summary>
        /// <param name="application">Outlook Application</param>
        private void CollabTaskToTask(Microsoft.Office.Interop.Outlook.Application application)
        {
            // Validation happens before any Outlook item is created or changed, so a due date
            // before the creation date, a due date of DateTime.MaxValue, or a task without
            // contributors leaves Outlook untouched.
            if (WrappedTask.Task.EndDate != null && WrappedTask.Task.Created > WrappedTask.Task.EndDate.Value)
            {
                Logger.Write("TaskItem(): Task [ " + WrappedTask.Task.ID + " ] Dataroom [ " + WrappedTask.Dataroom.ID + " ] Failed - Due date was in the past of creation date.  Invalid task!");
                return;
            }
            if (WrappedTask.Task.EndDate != null && WrappedTask.Task.EndDate.Value == DateTime.MaxValue)
            {
                Logger.Write("TaskItem(): Task [ " + WrappedTask.Task.ID + " ] Dataroom [ " + WrappedTask.Dataroom.ID + " ] Failed - Max Date is not a valid date");
                return;
            }
            if (WrappedTask.Task.Contributors.Length == 0)
            {
                Logger.Write("TaskItem(): Task [ " + WrappedTask.Task.ID + " ] Dataroom [ " + WrappedTask.Dataroom.ID + " ] Failed - Task has no contributors");
                return;
            }
            // Remembered so that reminders are only set up for items created here; a passed-in
            // item keeps its reminder settings unless it is complete.
            bool newItem = false;
            if (Task == null)
            {
                Task = (Microsoft.Office.Interop.Outlook.TaskItem)application.CreateItem(OlItemType.olTaskItem);
                newItem = true;
            }
            Task.Subject = WrappedTask.Task.Name;
            Task.Body = WrappedTask.Description;
            // Completed and Submitted both mark the Outlook task complete, Accepted maps to not
            // started, and any other status maps to in progress; only a missing status clears
            // Complete explicitly.
            if (WrappedTask.Task.Status != null && (WrappedTask.Task.Status.Value == SydaRel.EvdavexServices.TaskStatus.Completed || WrappedTask.Task.Status.Value == SydaRel.EvdavexServices.TaskStatus.Submitted))
            {
                Task.Complete = true;
                Task.Status = OlTaskStatus.olTaskComplete;
            }
            else if (WrappedTask.Task.Status != null && WrappedTask.Task.Status.Value == SydaRel.EvdavexServices.TaskStatus.Accepted)
            {
                Task.Status = OlTaskStatus.olTaskNotStarted;
            }
            else if (WrappedTask.Task.Status != null)
            {
                Task.Status = OlTaskStatus.olTaskInProgress;
            }
            else
            {
                Task.Complete = false;
                Task.Status = OlTaskStatus.olTaskInProgress;
            }
            if (!Task.Complete)
            {
                // A value Outlook rejects is logged and skipped, so the item is still saved.
                try
                {
                    Task.PercentComplete = WrappedTask.PercentageDone;
                }
                catch
                {
                    Logger.Write("TaskItem(): Failed to set % [ " + WrappedTask.PercentageDone + " ]");
                }
            }
            Task.StartDate = WrappedTask.Task.Created;
            if (WrappedTask.Task.EndDate != null)
            {
                try
                {
                    Task.DueDate = WrappedTask.Task.EndDate.Value;

                    if (newItem)
                    {
                        // For a new item whose due date is still ahead, the reminder fires 15
                        // minutes before it, e.g. due 10:00 gives a reminder at 09:45; a due date
                        // that has already passed gets no reminder.
                        if (Task.DueDate < DateTime.Now)
                        {
                            Task.ReminderSet = false;
                        }
                        else
                        {
                            Task.ReminderSet = true;
                            Task.ReminderTime = Task.DueDate.AddMinutes(-15);
                        }
                    }
                }
                catch
                {
                    Logger.Write("TaskItem(): Failed to set start date StartDate[ " + Task.StartDate + " ] End Date [ " + WrappedTask.Task.EndDate.Value + " ]");
                }
            }
            // Completed tasks never keep a reminder, whether the item is new or existing.
            if (Task.Complete)
            {
                Task.ReminderSet = false;
            }
            string organizierEmail = WrappedTask.GetOrganizerEmail();
            if (!string.IsNullOrWhiteSpace(organizierEmail))
            {
                Task.Owner = organizierEmail;
            }
            string[] partnerEmails = WrappedTask.ParticipantEmails;
            string contactNames = string.Empty;
            // Recipients are removed from the last 1-based index down, so removing one does not
            // shift the indices still to be visited; the list is then rebuilt from the participant
            // emails.
            for (int i = Task.Recipients.Count; i >= 1; i--)
            {
                Task.Recipients.Remove(i);
            }
            // ContactNames gets each address followed by a semicolon, e.g. two addresses a and b
            // give "a;b;".
            foreach (string email in partnerEmails)
            {
                contactNames += email + ";";
                Task.Recipients.Add(email);
            }
            Task.ContactNames = contactNames;
            Task.Recipients.ResolveAll();
            // These properties tie the Outlook item back to its Evdavex task, dataroom and server.
            ItemHelper.SetProperty(Task, "EvdavexID", WrappedTask.Task.ID.ToString());
            ItemHelper.SetProperty(Task, "EvdavexDataroomID", WrappedTask.Task.DataroomID.ToString());
            ItemHelper.SetProperty(Task, "EvdavexServer", WrappedTask.Server.URLWithoutProtocol);
            Task.Save();
            Logger.Write("TaskItem(): Task ID [ " + WrappedTask.Task.ID + " ] Dataroom [ " + WrappedTask.Dataroom.ID + " ] Saved");
        }
    }
}
