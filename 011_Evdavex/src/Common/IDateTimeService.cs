using System;

namespace Evdavex.Common
{
    /// <summary>
    /// Wraps DateTime class funtionality.
    /// </summary>
    public interface IDateTimeService
    {
        /// <summary>
        /// Gets the NowLocal.
        /// </summary>
        /// <returns>Returns DateTime.Now.</returns>
        DateTime NowLocal { get; }
        /// <summary>
        /// Gets the NowUtc.
        /// </summary>
        /// <returns>Returns DateTime.UtcNow.</returns>
        DateTime NowUtc { get; }
    }
}
