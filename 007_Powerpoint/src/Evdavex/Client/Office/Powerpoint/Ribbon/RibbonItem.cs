namespace Evdavex.Client.Office.Powerpoint.Ribbon
{
    /// <summary>
    /// This equals our items on the ribbon.
    /// </summary>
    internal enum RibbonItem : byte
    {
        /// <summary>
        /// Constant value for the open command.
        /// </summary>
        Open,
        /// <summary>
        /// Constant value for the save command.
        /// </summary>
        Save,
        /// <summary>
        /// Constant value for the delete command.
        /// </summary>
        Delete,
        /// <summary>
        /// Constant value for the close command.
        /// </summary>
        Close,
        /// <summary>
        /// Constant value for the open version command.
        /// </summary>
        OpenVersion,
        /// <summary>
        /// Constant value for the rename command.
        /// </summary>
        Rename,
        /// <summary>
        /// Constant value for the show file properties command.
        /// </summary>
        ShowFileProperties,
        /// <summary>
        /// Constant value for the share command.
        /// </summary>
        Share,
        /// <summary>
        /// Constant value for the recent command.
        /// </summary>
        Recent,
        /// <summary>
        /// Constant value for the event log menu item.
        /// </summary>
        EventLog,
        /// <summary>
        /// Constant value for the lock status command.
        /// </summary>
        LockStatus,
        /// <summary>
        /// Constant value for the version management command.
        /// </summary>
        VersionManagement,
        /// <summary>
        /// Constant value for the settings command.
        /// </summary>
        Settings,
        /// <summary>
        /// Constant value for the help command.
        /// </summary>
        Help,
        /// <summary>
        /// Constant value for the about command.
        /// </summary>
        About,
        /// <summary>
        /// Constant value for the office safety indicator.
        /// </summary>
        SafetyIndicator,
        /// <summary>
        /// Constant value for the offline indicator.
        /// </summary>
        OfflineIndicator
    }
}
