/*
 * Acquires the monitor on the given object when constructed and releases it on Dispose, so a using
 * block over an instance holds the lock for the block's body.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace Evdavex.Threading
{

    #region class MonitorExtended

    public class MonitorExtended : IDisposable
	{
		#region Private Fields

		private readonly bool hasLock;
        private readonly object lockObj;

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MonitorExtended(object lockObj)
        {
            this.lockObj = lockObj;
            // Monitor.Enter sets hasLock to true only once the lock is actually taken, so Dispose
            // exits only a monitor this instance holds.
            Monitor.Enter(lockObj, ref this.hasLock);
        }

        #region Operations: IDisposable

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // If Enter failed before acquiring the lock, hasLock stays false and Exit is
                // skipped.
                if (this.hasLock)
                {
                    Monitor.Exit(lockObj);
                }
            }
        }

        #endregion
    }

    #endregion
}
