namespace Evdavex.Client.Office.Powerpoint.Ribbon
{
    /// <summary>
    /// Enumeration of the allowed states for ribbonbars
    /// </summary>
    internal enum RibbonState
    {
        /// <summary>
        /// Default is 0, so a new RibbonItemState has State Default.
        /// </summary>
        Default,

        Enabled,

        Disabled,

        Hidden
    }
}
