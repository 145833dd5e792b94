namespace Evdavex.Common
{
    /// <summary>
    /// Result that user menu interaction has returned.
    /// </summary>
    public enum UserInteractionResult
    {
        /// <summary>
        /// None
        /// </summary>
        None,

        /// <summary>
        /// The user is OK with it
        /// </summary>
        OK,

        /// <summary>
        /// The user cancels 
        /// </summary>
        Cancel,

        /// <summary>
        /// The user aborts the action
        /// </summary>
        Abort,

        /// <summary>
        /// The user wants to retry it
        /// </summary>
        Retry,

        /// <summary>
        /// The user wants to ignore it
        /// </summary>
        Ignore,

        /// <summary>
        /// The user says "yes"
        /// </summary>
        Yes,

        /// <summary>
        /// The user says "no"
        /// </summary>
        No
    }
}
