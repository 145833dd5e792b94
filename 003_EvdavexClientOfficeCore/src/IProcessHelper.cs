namespace Evdavex.Client.Office.Core
{
    #region using directives


    #endregion

    /// <summary>
    /// wrapper for process helper to allow testing
    /// </summary>
    public interface IProcessHelper
    {
        /// <summary>
        /// starts a process for the registered application given by filename parameter
        /// </summary>
        /// <param name="fileName">
        /// file name the windows os shall find a process for
        /// </param>
        void StartProcess(string fileName);
    }
}
