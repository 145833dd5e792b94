namespace Evdavex.Client.Office.Core.Util.Timer
{
    using System;
    using Evdavex.Client.Common.Services;

    /// <summary>
    /// An ITimer built on System.Threading.Timer. Tick handlers are raised on thread-pool threads,
    /// not the UI thread.
    /// </summary>
    public class ThreadingTimer : ITimer, IDisposable
    {
        private readonly System.Threading.Timer timer;

        private EventHandler<TimerEventArgs> tick;

        /// <summary>
        /// Initializes a new instance of the <see cref="ThreadingTimer"/> class.
        /// </summary>
        public ThreadingTimer()
        {
            // The timer is created stopped, so nothing fires until Change is called.
            timer = new System.Threading.Timer(this.OnTick);
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="ThreadingTimer"/> class.
        /// </summary>
        ~ThreadingTimer()
        {
            Dispose(false);
        }

        /// <summary>
        /// occurs when a fixed space in time has passed (regularly at the interval specified)
        /// </summary>
        public event EventHandler<TimerEventArgs> Tick
        {
            add
            {
                // This lock-free add uses a compare-and-swap retry loop: if another thread changed
                // tick in the meantime, it is recombined from the new value.
                EventHandler<TimerEventArgs> current = tick;
                EventHandler<TimerEventArgs> compare;
                do
                {
                    compare = current;
                    var incoming = (EventHandler<TimerEventArgs>)Delegate.Combine(compare, value);
                    current = System.Threading.Interlocked.CompareExchange(ref tick, incoming, compare);
                }
                while ((object)current != (object)compare);
            }

            remove
            {
                EventHandler<TimerEventArgs> current = tick;
                EventHandler<TimerEventArgs> compare;
                do
                {
                    compare = current;
                    var outgoing = (EventHandler<TimerEventArgs>)Delegate.Remove(compare, value);
                    current = System.Threading.Interlocked.CompareExchange(ref tick, outgoing, compare);
                }
                while ((object)current != (object)compare);
            }
        }

        /// <summary>
        /// Changes the start time and the interval between method invocations
        /// for a <see cref="T:System.Threading.ThreadingTimer"/>, using <see cref="T:System.TimeSpan"/> values to
        /// measure time intervals.
        /// </summary>
        /// <param name="dueTime">A <see cref="T:System.TimeSpan"/>
        /// representing the amount of time to delay before invoking the
        /// callback method specified when the <see cref="T:System.Threading.ThreadingTimer"/>
        /// this method is called.
        /// Specify <see cref="F:System.Threading.Timeout.Infinite"/> to prevent the timer
        /// from restarting. Specify zero to restart the timer immediately.</param>
        /// <param name="period">The time interval between invocations of the
        /// callback method specified when the <see cref="T:System.Threading.ThreadingTimer"/>
        /// was constructed. Specify <see cref="F:System.Threading.Timeout.Infinite"/> to
        /// disable periodic signaling.</param>
        public void Change(int dueTime, int period)
        {
            // Timeout.Infinite (-1) as dueTime stops the timer, and as period it makes the timer
            // fire only once.
            timer.Change(dueTime, period);
        }

        /// <summary>
        /// Releases all resources used by this <see cref="T:System.Threading.ThreadingTimer"/> .
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Threading.ThreadingTimer"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // The managed timer is disposed only on an explicit Dispose. The finalizer path leaves
            // it to its own finalization.
            if (disposing)
            {
                timer.Dispose();
            }
        }

        private void OnTick(object state)
        {
            // The handler is copied to a local first so that a concurrent remove cannot null it
            // between the check and the call.
            var ihandler = tick;
            if (ihandler != null)
            {
                ihandler(this, new TimerEventArgs(state));
            }
        }
    }
}
