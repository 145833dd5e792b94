namespace Evdavex.Client.Office.Core.Util
{
    using System.Collections.Generic;
    using System.Linq;
    using Evdavex.Client.Common.Service;
    using SydaRel.EvdavexServices;

    /// <summary>
    /// Wraps a calendar event and, at construction time, resolves each participant's e-mail and
    /// name through the server.
    /// </summary>
    public class WrappedCalendarEvent
    {
        private readonly Dictionary<int, string> participantEmails = new Dictionary<int, string>();

        private readonly Dictionary<int, string> participantNames = new Dictionary<int, string>();

        private readonly Dataroom dataroom;

        private readonly IServer server;

        private CalendarEvent calendarEvent;

        /// <summary>
        /// Initializes a new instance of the <see cref="WrappedCalendarEvent"/> class.
        /// </summary>
        /// <param name="calendarEvent">The calendar event.</param>
        /// <param name="server">The server.</param>
        /// <param name="dataroom">The dataroom.</param>
        public WrappedCalendarEvent(CalendarEvent calendarEvent, IServer server, Dataroom dataroom)
        {
            this.CalendarEvent = calendarEvent;
            this.server = server;
            this.dataroom = dataroom;
            // This runs one GetUser call per participant inside the constructor, so building the
            // object costs network round trips.
            this.GetParticpantEmails();
        }

        /// <summary>
        /// Gets or sets the calendar event.
        /// </summary>
        /// <value>
        /// The calendar event.
        /// </value>
        public CalendarEvent CalendarEvent
        {
            get
            {
                return this.calendarEvent;
            }

            set
            {
                this.calendarEvent = value;
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description
        {
            get
            {
                string description = string.Empty;

                // server URL
                description += this.server.URL + "newdr/drcontent.aspx?intObjectID=" + this.CalendarEvent.ID + "\n\n";

                // event description
                description += this.CalendarEvent.Description + "\n\n";

                description += "Participants:\n";
                // A participant whose user lookup returned null has no entry in participantNames,
                // and is left out of the list.
                foreach (var participant in this.CalendarEvent.Participants)
                {
                    string participantName;
                    if (this.participantNames.TryGetValue(participant.Key, out participantName))
                    {
                        description += participantName + "\n";
                    }
                }

                return description;
            }
        }

        /// <summary>
        /// Gets the participant emails.
        /// </summary>
        /// <value>
        /// The participant emails.
        /// </value>
        public string[] ParticipantEmails
        {
            get
            {
                return this.participantEmails.Values.ToArray();
            }
        }

        /// <summary>
        /// Gets the server URL.
        /// </summary>
        /// <value>
        /// The server URL.
        /// </value>
        public string ServerURL
        {
            get
            {
                return this.server.URLWithoutProtocol;
            }
        }

        /// <summary>
        /// Gets the organizer email.
        /// </summary>
        /// <returns>my mail or null</returns>
        public string GetOrganizerEmail()
        {
            if (!this.CalendarEvent.OwnerID.HasValue)
            {
                return null;
            }

            // Interactive authentication is turned off for the lookup and then set back to Normal.
            // If GetUser throws, the level stays at Never.
            this.server.SetPromptLevel(Common.ServerOperations.Enums.AuthenticationPrompt.Never);
            var user = this.server.GetUser(this.CalendarEvent.OwnerID.Value, this.dataroom.ID).Data;
            this.server.SetPromptLevel(Common.ServerOperations.Enums.AuthenticationPrompt.Normal);
            if (user == null)
            {
                return null;
            }

            return user.Email;
        }

        /// <summary>
        /// Gets the particpant emails.
        /// </summary>
        public void GetParticpantEmails()
        {
            foreach (var participant in this.CalendarEvent.Participants)
            {
                this.server.SetPromptLevel(Common.ServerOperations.Enums.AuthenticationPrompt.Never);
                var user = this.server.GetUser(participant.Key, this.dataroom.ID).Data;
                this.server.SetPromptLevel(Common.ServerOperations.Enums.AuthenticationPrompt.Normal);

                // only internal users, we have an email address
                if (user != null)
                {
                    // Dictionary.Add throws if two participants resolve to the same user ID.
                    this.participantEmails.Add(user.ID, user.Email);
                    this.participantNames.Add(user.ID, user.FullName);
                }
            }
        }
    }
}
