using System;

namespace Evdavex.Common
{
    /// <summary>
    /// Surveillance object
    /// </summary>
    public interface ISurveillanceObject
    {
        /// <summary>
        /// Gets a value indicating the identifier
        /// </summary>
        string Identifier { get; }

        /// <summary>
        /// Gets a value indicating the started time stamp
        /// </summary>
        DateTime Started { get; }

        /// <summary>
        /// Gets or sets the end time
        /// </summary>
        DateTime? Ended { get; set; }
    }
}
