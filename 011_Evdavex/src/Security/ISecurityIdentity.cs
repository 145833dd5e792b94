using Evdavex.Common;

namespace Evdavex.Security
{
    /// <summary>
    /// Interface for windows security identities.
    /// </summary>
    public interface ISecurityIdentity
    {
        /// <summary>
        /// Gets a value indicating the user of the system.
        /// </summary>
        string User { get; }

        /// <summary>
        /// Gets a value indicating the owner of the system.
        /// </summary>
        string Owner { get; }

        /// <summary>
        /// Gets a value indicating the name of the system.
        /// </summary>
        string Name { get; }
    }
}
