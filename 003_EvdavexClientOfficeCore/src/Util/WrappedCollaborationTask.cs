namespace Evdavex.Client.Office.Core.Util
{
    using System.Collections.Generic;
    using System.Linq;
    using Evdavex.Client.Common.Service;
    using SydaRel.EvdavexServices;

    /// <summary>
    /// Wraps a collaboration task and resolves each contributor's e-mail and name through the
    /// server when it is constructed.
    /// </summary>
    public class WrappedCollaborationTask
    {
        private readonly Dictionary<int, string> participantEmails = new Dictionary<int, string>();

        private readonly Dictionary<int, string> participantNames = new Dictionary<int, string>();

        private Dataroom dataroom;

        private IServer server;

        private Task task;

        /// <summary>
        /// Initializes a new instance of the <see cref="WrappedCollaborationTask"/> class.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <param name="server">The server.</param>
        /// <param name="dataroom">The dataroom.</param>
        public WrappedCollaborationTask(Task task, IServer server, Dataroom dataroom)
        {
            this.Task = task;
            this.Server = server;
            this.Dataroom = dataroom;
            this.GetParticpantEmails();
        }

        /// <summary>
        /// Gets or sets the dataroom.
        /// </summary>
        /// <value>
        /// The dataroom.
        /// </value>
        public Dataroom Dataroom
        {
            get
            {
                return this.dataroom;
            }

            set
            {
                this.dataroom = value;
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
                description += this.Server.URL + "newdr/drcontent.aspx?intObjectID=" + this.Task.ID + "\n\n";

                // if there is a results object, we link to it
                if (this.Task.ResultObjectID != null)
                {
                    description += "Results object:\n" + this.Server.URL + "newdr/drcontent.aspx?intObjectID="
                                   + this.Task.ResultObjectID.Value + "\n\n";
                }

                // task description
                description += this.Task.Description + "\n\n";

                // participants + status
                description += "Contributors:\n";
                // Each line shows the contributor's name and status separated by a tab. A
                // contributor with no resolved user is shown by its ID.
                foreach (var participant in this.Task.Contributors)
                {
                    string name;
                    if (!this.participantNames.TryGetValue(participant.Key, out name))
                    {
                        name = participant.Key.ToString();
                    }

                    description +=
                        name + "\t" + participant.Value.ToString() + "\n";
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
        /// Gets the percentage done.
        /// </summary>
        /// <value>
        /// The percentage done.
        /// </value>
        public int PercentageDone
        {
            get
            {
                int count = 0;
                foreach (var contributor in this.Task.Contributors)
                {
                    // Both Accepted and Done count toward progress, so a task whose contributors
                    // have all only accepted already reports 100.
                    if (contributor.Value == ContributorStatus.Accepted
                        || contributor.Value == ContributorStatus.Complete)
                    {
                        count++;
                    }
                }

                // This check prevents a division by zero when the task has no contributors.
                if (this.Task.Contributors.Length == 0)
                {
                    return 0;
                }

                // The result is truncated, not rounded. For example, 2 of 3 contributors gives
                // 0.666... * 100 = 66.
                return (int)(((double)count / this.Task.Contributors.Length) * 100);
            }
        }

        /// <summary>
        /// Gets or sets the server.
        /// </summary>
        /// <value>
        /// The server.
        /// </value>
        public IServer Server
        {
            get
            {
                return this.server;
            }

            set
            {
                this.server = value;
            }
        }

        /// <summary>
        /// Gets or sets the task.
        /// </summary>
        /// <value>
        /// The task.
        /// </value>
        public Task Task
        {
            get
            {
                return this.task;
            }

            set
            {
                this.task = value;
            }
        }

        /// <summary>
        /// Gets the organizer email.
        /// </summary>
        /// <returns>my mail or null</returns>
        public string GetOrganizerEmail()
        {
            return null;
        }

        /// <summary>
        /// Gets the particpant emails.
        /// </summary>
        public void GetParticpantEmails()
        {
            foreach (var participant in this.Task.Contributors)
            {
                // Authentication prompts are suppressed for each lookup and set back to Normal
                // afterwards. An exception leaves the level at Never.
                this.Server.SetPromptLevel(Common.ServerOperations.Enums.AuthenticationPrompt.Never);
                var user = this.Server.GetUser(participant.Key, this.Dataroom.ID).Data;
                this.Server.SetPromptLevel(Common.ServerOperations.Enums.AuthenticationPrompt.Normal);

                // only internal users, we have an email address
                if (user != null)
                {
                    // Add throws when two contributors resolve to the same user ID.
                    this.participantEmails.Add(user.ID, user.Email);
                    this.participantNames.Add(user.ID, user.FullName);
                }
            }
        }
    }
}
