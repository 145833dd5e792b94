namespace Evdavex.Common
{
    /// <summary>
    /// Defines priorities for the init and terminate parts
    /// </summary>
    public enum PartPriority
    {
        /// <summary>
        /// Higher is negative so that an ascending sort by value puts it before Normal and Lower.
        /// </summary>
        Higher = -1,

        Normal = 0,

        Lower = 1
    }
}
