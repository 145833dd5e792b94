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

        Lower = 1,

        /// <summary>
        /// Sorts after Lower, so such a part runs after all others.
        /// </summary>
        Lowest = 2,

        /// <summary>
        /// For parts whose order does not matter; sorts like Normal.
        /// </summary>
        UsagePriorityAgnostic = Normal
    }
}
