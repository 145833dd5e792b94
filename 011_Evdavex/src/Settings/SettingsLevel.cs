namespace Evdavex.Settings
{
    /// <summary>
    /// Defines the level of a setting.
    /// </summary>
    public enum SettingsLevel
    {
        /// <summary>
        /// The normal
        /// </summary>
        Normal = 0,

        /// <summary>
        /// The advanced
        /// </summary>
        Advanced = 1,

        /// <summary>
        /// The expert
        /// </summary>
        Expert = 100
    }
}
