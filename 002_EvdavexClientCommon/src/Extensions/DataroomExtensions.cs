using System.Linq;
using Evdavex.Client.Common.DataContainer;

namespace Evdavex.Client.Common.Extensions
{
    public static class DataroomExtensions
    {
        /// <summary>
        /// Returns if the checkout feature is available for the given dataroom
        /// </summary>
        /// <param name="dataroom"></param>
        /// <returns>true if the checkout feature is available, otherwise false</returns>
        public static bool CheckoutEnabled(this IDataroom dataroom)
        {
            // Only a value that parses to exactly 1 counts as enabled; a missing key gives false,
            // but a null or non-numeric value throws.
            return dataroom.Properties.Any(p => p.Key == "CheckOut" && int.Parse(p.Value.ToString()) == 1);
        }

        /// <summary>
        /// Returns if the task feature is available for the given dataroom
        /// </summary>
        /// <param name="dataroom"></param>
        /// <returns>true if the task feature is available, otherwise false</returns>
        public static bool TasksEnabled(this IDataroom dataroom)
        {
            // Same rule as CheckOut: absent means disabled, and the value is parsed with
            // int.Parse, so non-numeric text throws.
            return dataroom.Properties.Any(p => p.Key == "AllowTasks" && int.Parse(p.Value.ToString()) == 1);
        }
    }
}
