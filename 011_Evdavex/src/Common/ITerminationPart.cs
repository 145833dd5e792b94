namespace Evdavex.Common
{
    /// <summary>
    /// Termination part that can terminate something
    /// </summary>
    public interface ITerminationPart : IProvider
    {
        /// <summary>
        /// Terminates the part.
        /// </summary>
        void Terminate();

        /// <summary>
        /// Gets or sets the priority of the termination
        /// </summary>
        PartPriority PriorityTermination { get; set; }
    }
}
