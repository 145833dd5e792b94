namespace SydaRel.Properties
{
    /// <summary>
    /// The transport settings shared by every service client of the application (limits, timeouts,
    /// proxy, cookies), starting from the defaults of <see cref="SettingsFromWebConfig"/>. A change
    /// raises PropertyChanged, on which each service client rebuilds its configuration.
    /// </summary>
    public sealed class Settings : SettingsFromWebConfig
    {
        private static readonly Settings defaultInstance = new Settings();

        /// <summary>
        /// Gets the application's settings instance.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }
    }
}
