namespace Evdavex.Threading
{
    /// <summary>
    /// Defines the state of image task items
    /// </summary>
    public enum TaskItemState
    {
        /// <summary>
        /// The not started
        /// </summary>
        NotStarted,

        /// <summary>
        /// The started
        /// </summary>
        Started,

        /// <summary>
        /// The ended
        /// </summary>
        Ended,
    }
}
