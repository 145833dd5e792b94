using System.Collections.Generic;

namespace Evdavex.Settings
{
    /// <summary>
    /// Interface for settings provider
    /// </summary>
    public interface ISettingsProvider
    {
        /// <summary>
        /// Gets a list of settings items.
        /// </summary>
        /// <value>The settings.</value>
        IEnumerable<ISettingItem> GetSettings();
    }
}
