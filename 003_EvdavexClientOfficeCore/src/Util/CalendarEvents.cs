/*
 * Pulls calendar events for one dataroom from a server over a window of days around now and
 * mirrors them into an Outlook calendar folder. Get fetches the events, filters them through
 * IncludeCalendarEvent, pairs each with any local appointment found by FindAppointment and passes
 * both to Appointment, then calls clean to delete local items whose IDs the server no longer
 * returned. A FeatureNotSupported error flags the dataroom in the visited-dataroom settings
 * through SetCalendarEventsFeatureNotSupported. Local appointments are matched through their
 * EvdavexID, EvdavexDataroomID and EvdavexServer properties.
 */
using SydaRel.EvdavexServices;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Service;
using Microsoft.Office.Interop.Outlook;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evdavex.Client.Office.Core.Util
{
    public static class CalendarEvents
    {
        private static readonly ItemType[] calendarEventItemTypes = new ItemType[] { ItemType.CalendarEvent };

        /// <summary>
        /// Returns the ServerException of a failed fetch. It returns null on success, and also when
        /// the error is not a ServerException, so callers see those two cases the same way.
        /// </summary>
        internal static ServerException Get(this Application app, MAPIFolder calendarFolder, IServer server, Dataroom dataroom)
        {
            // The window runs the same number of days back and forward. With CollabSyncWindowSize
            // 30, since is now minus 30 days and until is now plus 30 days, and clean uses the
            // same bounds.
            var since = DateTime.Now.AddDays(-Convert.ToInt32(DesignTime.SettingsService.CollabSyncWindowSize));
            var until = DateTime.Now.AddDays(Convert.ToInt32(DesignTime.SettingsService.CollabSyncWindowSize));

            // The login dialog is suppressed for this call only, and the normal prompt level is
            // set again right after it.
            server.SetPromptLevel(Evdavex.Client.Common.ServerOperations.Enums.AuthenticationPrompt.DoNotDisplayLoginGUI);
            var events = server.GetCalendarItems(dataroom.ID, since, until, calendarEventItemTypes);
            server.SetPromptLevel(Evdavex.Client.Common.ServerOperations.Enums.AuthenticationPrompt.DisplayLoginGUI);

            if (events.Result != Evdavex.Client.Common.ServerOperations.Enums.RequestResultCode.Success)
            {
                var serverException = events.Error as ServerException;

                // Error code FeatureNotSupported marks the dataroom as lacking calendar support, so later sync
                // passes skip it.
                if (serverException != null && serverException.Code == EvdavexFaultCode.FeatureNotSupported)
                {
                    SetCalendarEventsFeatureNotSupported(server.URLWithoutProtocol, dataroom.ID);
                }

                Logger.Write("CalendarEvent.Get(): Problem getting Calendar Events from Dataroom ID [ " + dataroom.ID + " ]");
                return serverException;
            }

            var eventsCollection = events.Data;

            // With no events returned, the method stops here and clean never runs, so no local
            // appointments are deleted for this dataroom.
            if (events.Data.DataSource.Length == 0)
            {
                return null;
            }

            server.SetPromptLevel(Evdavex.Client.Common.ServerOperations.Enums.AuthenticationPrompt.DoNotDisplayLoginGUI);
            server.GetUsers(dataroom.ID);
            server.SetPromptLevel(Evdavex.Client.Common.ServerOperations.Enums.AuthenticationPrompt.DisplayLoginGUI);

            Logger.Write("CalendarEvent.Get(): Dataroom [ " + dataroom.ID + " ] Found [ " + eventsCollection.DataSource.Length + " ] events");

            var currentEvents = new List<int>();

            foreach (var item in eventsCollection.DataSource)
            {
                if (item is CalendarEvent)
                {
                    // IDs are recorded before the include filter, so an event skipped by
                    // CollabGetOnlyMyEvents still keeps an existing local copy from being deleted
                    // in clean.
                    currentEvents.Add(item.ID);

                    if (IncludeCalendarEvent(server.UserID, (CalendarEvent)item))
                    {
                        // A failure on one event is logged and the loop goes on with the next.
                        try
                        {
                            var calendarEvent = new WrappedCalendarEvent((CalendarEvent)item, server, dataroom);
                            // Null when no matching local appointment exists or the lookup threw.
                            var outlookAppointmentItem = calendarFolder.FindAppointment((CalendarEvent)item, server);

                            new Appointment(app, outlookAppointmentItem, calendarEvent);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.Write("CalendarEvent.Get(): Failed: " + ex);
                        }
                    }
                }
            }

            // Passes the same window, so only appointments inside it can be deleted.
            clean(calendarFolder, server, dataroom.ID, currentEvents, since, until);
            return null;
        }

        /// <summary>
        /// Rebuilds the whole visited-dataroom array and assigns it back to the settings, marking
        /// the entries whose URL and ID match. URLs are compared lower-cased with trailing slashes
        /// trimmed on both sides, so "Host/room/" matches "host/room".
        /// </summary>
        public static void SetCalendarEventsFeatureNotSupported(string serverURL, int dataroomID)
        {
            var newSettings = new List<Common.DataContainer.IVisitedDataroom>();

            foreach (var dataroom in DesignTime.SettingsService.VisitedDatarooms)
            {
                if (dataroom.ServerURL.ToLower().TrimEnd('/') == serverURL.ToLower().TrimEnd('/') && dataroom.DataroomID == dataroomID)
                {
                    dataroom.CalenderEventsFeatureNotSupported = true;
                }

                newSettings.Add(dataroom);
            }

            DesignTime.SettingsService.VisitedDatarooms = newSettings.ToArray();
        }

        /// <summary>
        /// Deletes local appointments for this server and dataroom whose EvdavexID is no longer
        /// returned. Items lacking a EvdavexID read as -1 and are deleted unless -1 is in the list.
        /// </summary>
        private static void clean(MAPIFolder calendarFolder, IServer server, int dataroomID, List<int> existingEvents, DateTime since, DateTime until)
        {
            try
            {
                // ToList takes a snapshot before any Delete runs, so the deletes do not change the
                // sequence being iterated. Start must be strictly after since and End strictly
                // before until, so an appointment that began before the window is kept.
                foreach (AppointmentItem appointment in calendarFolder.Items.OfType<AppointmentItem>().Where(ap => ItemHelper.GetProperty(ap, "EvdavexDataroomID", "-1") == dataroomID.ToString() &&
                        ItemHelper.GetProperty(ap, "EvdavexServer", string.Empty).ToLower() == server.URLWithoutProtocol.ToLower() && ap.Start > since && ap.End < until).ToList())
                {
                    // A non-numeric EvdavexID makes Convert.ToInt32 throw, and the outer catch
                    // then logs it and ends the whole pass, so later appointments are not checked.
                    if (!existingEvents.Contains(Convert.ToInt32(ItemHelper.GetProperty(appointment, "EvdavexID", "-1"))))
                    {
                        appointment.Delete();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("DeleteEvents() failed: " + ex);
            }
        }

        private static AppointmentItem FindAppointment(this MAPIFolder calendarFolder, CalendarEvent calendarEvent, IServer server)
        {
            AppointmentItem appointmentItem = null;

            try
            {
                // Matches EvdavexID, dataroom and server, as clean does, so an event of another
                // dataroom or server with the same ID is not taken. Returns null if not found or
                // on error.
                appointmentItem = calendarFolder.Items.OfType<AppointmentItem>().FirstOrDefault(ap => ItemHelper.GetProperty(ap, "EvdavexID", "-1") == calendarEvent.ID.ToString() &&
                        ItemHelper.GetProperty(ap, "EvdavexDataroomID", "-1") == calendarEvent.DataroomID.ToString() &&
                        ItemHelper.GetProperty(ap, "EvdavexServer", string.Empty).ToLower() == server.URLWithoutProtocol.ToLower());
            }
            catch (System.Exception ex)
            {
                Logger.Write("FindAppointment() failed: " + ex);
            }

            return appointmentItem;
        }

        /// <summary>
        /// Returns true when CollabGetOnlyMyEvents is off. Otherwise the user must be the owner or
        /// appear as a key in Participants. For user 7, an event owned by user 3 with participant
        /// keys 3 and 7 is included, but with keys 3 and 5 it is not.
        /// </summary>
        private static bool IncludeCalendarEvent(int userID, CalendarEvent calendarEvent)
        {
            if (!DesignTime.SettingsService.CollabGetOnlyMyEvents)
            {
                return true;
            }

            if (calendarEvent.OwnerID == userID)
            {
                return true;
            }

            return calendarEvent.Participants.Count(pp => pp.Key == userID) > 0;
        }
    }
}
