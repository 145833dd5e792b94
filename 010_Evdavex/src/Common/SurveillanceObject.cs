using System;

namespace Evdavex.Common
{
    /// <summary>
    /// Basic implementation of a surveillance object
    /// </summary>
    public  class SurveillanceObject : ISurveillanceObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SurveillanceObject"/> class.
        /// </summary>
        /// <param name="started">The when the surveillance object is started.</param>
        /// <param name="identifier">The identifier of the surveillance object.</param>
        public SurveillanceObject(DateTime started, string identifier)
        {
            // Both values are stored without checks, so a null identifier or a start later than
            // any end is kept as given.
            Started = started;
            // Identifier and Started are fixed after construction; only Ended can change.
            Identifier = identifier;
        }

        /// <summary>
        /// An identifier associated with the object
        /// </summary>
        public string Identifier { get; private set; }

        /// <summary>
        /// The time when the current surveillance was started
        /// </summary>
        public DateTime Started { get; private set; }

        /// <summary>
        /// The time the surveillance ended, or null if not ended yet
        /// </summary>
        public DateTime? Ended { get; set; }
    }
}
