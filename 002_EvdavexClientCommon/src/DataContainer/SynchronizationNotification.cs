using Evdavex.Client.Common.Enums;

namespace Evdavex.Client.Common.DataContainer
{
    /// <summary>
    /// Notification about the synchronization between the local database and the backend.
    /// </summary>
    public class SynchronizationNotification
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SynchronizationNotification"/> class.
        /// </summary>
        /// <param name="type">Type of the notification.</param>
        public SynchronizationNotification(NotificationType type)
        {
            // The type is fixed after construction; the notification carries nothing else.
            Type = type;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the type of the notification.
        /// </summary>
        /// <value>
        /// The type of the notification.
        /// </value>
        public NotificationType Type
        {
            get;
            private set;
        }
        #endregion
    }
}
