namespace Evdavex.Application
{
    /// <summary>
    /// Application terminate service
    /// </summary>
    public interface IApplicationTerminateService
    {
        /// <summary>
        /// Terminates application (parts)
        /// </summary>
        void Terminate();
    }
}
