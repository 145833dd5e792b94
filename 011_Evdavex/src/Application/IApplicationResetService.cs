using System;

namespace Evdavex.Application
{
    /// <summary>
    /// Application reset service
    /// </summary>
    public interface IApplicationResetService
    {
        /// <summary>
        /// Resets application (parts)
        /// </summary>
        /// <param name="callback">Callback to be invoked after reset</param>
        void Reset(Action<Common.IWrappedResult> callback);
    }
}
