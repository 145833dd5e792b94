namespace Evdavex.Client.Office.Core.Util.Timer
{
    using System;

    /// <summary>
    /// wrapper for a timer to allow testing
    /// </summary>
    public interface ITimer
    {
        #region events

        /// <summary>
        /// fires for each tick
        /// </summary>
        event EventHandler<Evdavex.Client.Common.Services.TimerEventArgs> Tick;

        #endregion

        #region methods

        /// <summary>
        /// change the dueTime and period attributes
        /// </summary>
        /// <param name="dueTime">time in ms until the timer starts to tick</param>
        /// <param name="period">periodoff time in ms to wait until the next tick occurs</param>
        void Change(int dueTime, int period);

        /// <summary>
        /// disposes the underlying System.Threading.Timer
        /// </summary>
        void Dispose();

        #endregion
    }
}
