using System;

namespace Evdavex.Client.Tools.Services
{
    /// <summary>
    /// Interface for the BusyIndicatorSettings.
    /// </summary>
    public interface IBusyIndicatorSettings
    {
        /// <summary>
        /// The minimum time the busy indicator should be visible.
        /// </summary>
        TimeSpan BusyIndicatorShowMinTime { get; }
    }
}
