using System;

namespace Evdavex.Common
{
    /// <summary>
    /// Reset part that can "reset" something
    /// </summary>
    public interface IResetPart : IProvider
    {
        /// <summary>
        /// Resets the part.
        /// </summary>
        /// <param name="callback">Callback to be invoked after reset</param>
        void Reset(Action<IWrappedResult> callback);

        /// <summary>
        /// Gets or sets the priority of the reset
        /// </summary>
        PartPriority PriorityReset { get; set; }
    }
}
