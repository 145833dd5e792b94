namespace Evdavex.Common
{
    /// <summary>
    /// Initialization part that can initialize something
    /// </summary>
    public interface IInitializationPart : IProvider
    {
        /// <summary>
        /// Initializes the part. 
        /// </summary>
        void Initialize();

        /// <summary>
        /// Gets or sets the priority of the initialization
        /// </summary>
        PartPriority PriorityInitialization { get; set; }
    }
}
