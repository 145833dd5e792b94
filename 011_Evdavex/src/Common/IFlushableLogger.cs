namespace Evdavex.Common
{
    /// <summary>
    /// Flushable logger
    /// </summary>
    public interface IFlushableLogger
    {
        /// <summary>
        /// Gets or sets a value indicating whether logging messages bypass buffer and being written to storage immediately
        /// </summary>
        bool EnableDirectWriting { get; set; }

        /// <summary>
        /// Flushes the log
        /// </summary>
        void FlushLog();
    }
}
