using System;

namespace Evdavex.Client.Common.Services
{
    /// <summary>
    /// One tick of a timer, with the state object the timer was given.
    /// </summary>
    public class TimerEventArgs : EventArgs
    {
        public TimerEventArgs(object state)
        {
            State = state;
        }

        public object State { get; private set; }
    }
}
