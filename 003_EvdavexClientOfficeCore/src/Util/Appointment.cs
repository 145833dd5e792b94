/*
 * The constructor fills an Outlook appointment from a wrapped calendar event and saves it. If no
 * appointment item is passed, a new one is created through the Outlook application, and reminder
 * settings are changed only in that case. Subject, body, location, times and attendees are copied
 * from the event. The event ID, dataroom ID and server URL are then stored as item properties
 * before one Save.
 */
using Microsoft.Office.Interop.Outlook;
using Application = Microsoft.Office.Interop.Outlook.Application;
using SydaRel.EvdavexServices;
namespace Evdavex.Client.Office.Core.Util
{
    using System;

    using Evdavex.Client.Office.Core.Logging;
    using Evdavex.Client.Tools.Helpers;

    public class Appointment
    {
        private readonly CalendarEvent _event;

        public Appointment(Application application, AppointmentItem appointmentItem, WrappedCalendarEvent wrappedCalendarEvent)
        {
            this.WrappedCalendarEvent = wrappedCalendarEvent;
            _event = wrappedCalendarEvent.CalendarEvent;
            AppointmentItem = appointmentItem;
            InitializeAppointment(application);
        }

        #region Properties

        public AppointmentItem AppointmentItem { get; private set; }

        public WrappedCalendarEvent WrappedCalendarEvent { get; private set; }
        #endregion

        #region Private Methods

        private void InitializeAppointment(Application application)
        {
            var appointmentNeedsSave = false;
            // A null item means a new appointment. It is created here and flagged, so the reminder
            // rules below change only newly created items and leave reminders on passed-in items
            // untouched.
            if (AppointmentItem == null)
            {
                AppointmentItem = (AppointmentItem)application.CreateItem(OlItemType.olAppointmentItem);
                appointmentNeedsSave = true;
            }

            AppointmentItem.Subject = _event.Name;
            AppointmentItem.Body = WrappedCalendarEvent.Description;
            AppointmentItem.Location = _event.Location;
            // Start and end are copied only when present, so a passed-in item keeps its own time
            // for a missing date.
            if (_event.StartDate != null) AppointmentItem.Start = _event.StartDate.Value;
            if (_event.EndDate != null)
            {
                AppointmentItem.End = _event.EndDate.Value;

                // For a new item, the reminder is turned off when the event has already ended;
                // otherwise it fires 15 minutes before the start. A new item without an end date
                // keeps whatever reminder setting it was created with.
                if (appointmentNeedsSave)
                {
                    if (AppointmentItem.End < DateTime.Now)
                    {
                        AppointmentItem.ReminderSet = false;
                    }
                    else
                    {
                        AppointmentItem.ReminderSet = true;
                        AppointmentItem.ReminderMinutesBeforeStart = 15;
                    }
                }
            }

            var participants = string.Empty;
            // Each email is followed by a semicolon, so participants A and B give "A;B;" with a
            // trailing separator. No participants gives an empty string, which clears the required
            // attendees.
            foreach (var participant in WrappedCalendarEvent.ParticipantEmails)
            {
                participants += participant + ";";
            }

            AppointmentItem.RequiredAttendees = participants;

            // Store metadata in the appointment
            ItemHelper.SetProperty(AppointmentItem, "EvdavexID", _event.ID.ToString());
            ItemHelper.SetProperty(AppointmentItem, "EvdavexDataroomID", _event.DataroomID.ToString());
            ItemHelper.SetProperty(AppointmentItem, "EvdavexServer", WrappedCalendarEvent.ServerURL);

            // The single save covers both the field updates and the metadata properties set above.
            AppointmentItem.Save();

            // The subject is passed through SanitizeString before it is written to the log.
            Logger.Write("Appointment(): AppointmentItem [ " + StringUtil.SanitizeString(AppointmentItem.Subject) + " ] CalendarEvent.ID [ " + _event.ID + " ] Saved");
        }

        #endregion
    }
}
