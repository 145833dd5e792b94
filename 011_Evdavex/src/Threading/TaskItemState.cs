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

        // The names the callers use; one meaning, one value.
        Queued = NotStarted,
        Running = Started,
        Finished = Ended,
    }
}
