using Evdavex.Client.Common.Office;

namespace Evdavex.Client.Common.Extensions
{
    public static class OfficeWrappedObjectExtensions
    {
        /// <summary>
        /// Checks if the Feature CheckOut is enabled for the given dataroom
        /// </summary>
        /// <param name="obj">a office wrapped object with a dataroom instance</param>
        /// <returns>true if Checkout is enabled, otherwise false</returns>
        public static bool IsCheckoutEnabledOnDataroom(this IOfficeWrappedObject obj)
        {
            // A wrapped object without a dataroom reports the feature as disabled instead of
            // failing.
            return obj.Dataroom != null && obj.Dataroom.CheckoutEnabled();
        }

        /// <summary>
        /// Checks if the Feature Tasks is enabled for the given dataroom
        /// </summary>
        /// <param name="obj">a office wrapped object with a dataroom instance</param>
        /// <returns>true if Tasks is enabled, otherwise false</returns>
        public static bool AreTasksEnabledOnDataroom(this IOfficeWrappedObject obj)
        {
            // Like checkout, a missing dataroom means tasks are treated as unavailable.
            return obj.Dataroom != null && obj.Dataroom.TasksEnabled();
        }

        /// <summary>
        /// Checks if the current support is online. Returns true if it is online or if no Server instance is available
        /// </summary>
        /// <param name="obj">a office wrapped object with a server instance</param>
        /// <returns>true if the server is online or the server instance is null, otherwise false</returns>
        public static bool IsServerOnline(this IOfficeWrappedObject obj)
        {
            // A missing server counts as online, so work that needs a connection is not blocked
            // when there is no server instance.
            return obj.Server == null || obj.Server.IsOnline;
        }
    }
}
