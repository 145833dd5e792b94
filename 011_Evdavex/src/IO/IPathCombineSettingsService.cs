namespace Evdavex.IO
{
    /// <summary>
    /// Interface for path combination settings
    /// </summary>
    public interface IPathCombineSettingsService
    {
        /// <summary>
        /// Gets the directory separator character for current operation system.
        /// </summary>
        char DirectorySeparatorChar { get; }

        /// <summary>
        /// Gets the volume separator character for current operation system.
        /// </summary>
        char VolumeSeparatorChar { get; }
    }
}
