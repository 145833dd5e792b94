namespace Evdavex.Threading
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Threading;

    /// <summary>
    /// Wraps entering and exiting read, write und upgradable read locks with a <see cref="System.Threading.ReaderWriterLockSlim" />
    /// </summary>
    public class ReaderWriterLockSlimWrapper : IReaderWriterLockSlimWrapper
    {
        /// <summary>
        /// The ReaderWriterLockSlim instance to manage with this wrapper.
        /// </summary>
        private readonly ReaderWriterLockSlim mReaderWriterLockSlim;

        /// <summary>
        /// Indicates whether read enters or upgradable read enters will be performed.
        /// </summary>
        private readonly bool mIsRead;

        /// <summary>
        /// Indicates whether upgradable read locks will be performed.
        /// </summary>
        private readonly bool mIsUpgradable;

        /// <summary>
        /// Indicates whether after entering the upgradable read lock, a write lock will be entered.
        /// </summary>
        private bool mIsUpgraded;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReaderWriterLockSlimWrapper"/> class.
        /// </summary>
        /// <param name="readerWriterLockSlim">The reader writer lock slim instance to manage.</param>
        /// <param name="read">Indicates whether read locks should be used.</param>
        /// <param name="upgradable">Indicates whether to use an upgradable read </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReaderWriterLockSlimWrapper(ReaderWriterLockSlim readerWriterLockSlim, bool read, bool upgradable)
        {
            // Enters the lock in the constructor, so a successfully constructed instance always
            // owns exactly the lock chosen by the two flags.
            mReaderWriterLockSlim = readerWriterLockSlim;
            mIsRead = read;
            mIsUpgradable = upgradable;

            if (mIsRead)
            {
                // The upgradable flag only matters when read is true; with read false a write lock
                // is taken whatever upgradable says.
                if (mIsUpgradable)
                {
                    mReaderWriterLockSlim.EnterUpgradeableReadLock();
                }
                else
                {
                    mReaderWriterLockSlim.EnterReadLock();
                }
            }
            else
            {
                // If this throws, for example on recursive entry under the default no-recursion
                // policy, no instance exists and nothing needs releasing.
                mReaderWriterLockSlim.EnterWriteLock();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance refers to a write lock or an upgrade to a write lock.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is a write lock or an upgraded write lock; otherwise, <c>false</c>.
        /// </value>
        bool IReaderWriterLockSlimWrapper.IsWrite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A plain read lock never reports as write, even after a call to
                // UpgradeToWriteLock.
                return mIsRead == false || mIsUpgraded;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance refers to a upgradable read lock.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is upgradable; otherwise, <c>false</c>.
        /// </value>
        bool IReaderWriterLockSlimWrapper.IsUpgradable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mIsUpgradable;
            }
        }

        /// <summary>
        /// Upgrades this upgradable read lock to a write lock by entering the write lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IReaderWriterLockSlimWrapper.UpgradeToWriteLock()
        {
            // Only valid on an upgradable wrapper; on a plain read lock the ReaderWriterLockSlim
            // throws, and on a write lock it is a recursive entry. Calling this twice enters the
            // write lock twice, but Dispose exits it only once.
            mReaderWriterLockSlim.EnterWriteLock();
            mIsUpgraded = true;
        }

        /// <summary>
        /// Releases the read, write or upgradable read locks after having used this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IDisposable.Dispose()
        {
            if (mIsRead)
            {
                if (mIsUpgradable)
                {
                    // The write lock must be exited before the upgradable lock, the reverse of the
                    // order in which they were entered; otherwise ExitUpgradeableReadLock throws.
                    if (mIsUpgraded)
                    {
                        mReaderWriterLockSlim.ExitWriteLock();
                    }

                    // Dispose is not guarded against a second call; disposing twice would try to
                    // exit locks that are no longer held.
                    mReaderWriterLockSlim.ExitUpgradeableReadLock();
                }
                else
                {
                    mReaderWriterLockSlim.ExitReadLock();
                }
            }
            else
            {                
                mReaderWriterLockSlim.ExitWriteLock();
            }
        }
    }
}
