namespace Evdavex.Application
{
    /// <summary>
    /// Application initialize service
    /// </summary>
    public interface IApplicationInitializeService
    {
        /// <summary>
        /// Initialize application (parts)
        /// </summary>
        void Initialize();
    }
}
