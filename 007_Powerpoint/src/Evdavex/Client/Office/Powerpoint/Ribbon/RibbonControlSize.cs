namespace Evdavex.Client.Office.Powerpoint.Ribbon
{
    /// <summary>
    /// Values are explicit and 3 is unused, so ExtraLarge stays 4. Keep these numbers unchanged
    /// when adding members.
    /// </summary>
    internal enum RibbonControlSize
    {
        /// <summary>
        /// large
        /// </summary>
        Large = 0,
        /// <summary>
        /// medium
        /// </summary>
        Medium = 1,
        /// <summary>
        /// small
        /// </summary>
        Small = 2,
        /// <summary>
        /// xlarge
        /// </summary>
        ExtraLarge = 4
    }
}
