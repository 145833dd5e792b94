namespace Evdavex.Common
{
    /// <summary>
    /// Answers whether a process is running, either by a given process name or for the secure
    /// client itself.
    /// </summary>
    public interface IProcessRunningService
    {
        /// <summary>
        /// Check if the application of a specific processname is already running
        /// </summary>
        /// <param name="appName">Name of a process</param>
        /// <returns>true, if process is running, false if not</returns>
        bool CheckIfApplicationIsRunning(string appName);

        /// <summary>
        /// Check if the EvdavexSecureClient is running
        /// </summary>
        /// <returns>true, if process is running, false if not</returns>
        bool CheckIfApplicationEvdavexSecureClientIsRunning();
    }
}
