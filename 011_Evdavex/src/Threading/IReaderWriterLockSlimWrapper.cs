using System;

namespace Evdavex.Threading
{
    /// <summary>
    /// Wrapper for the .NET Core <see cref="System.Threading.ReaderWriterLockSlim"/>.
    /// </summary>
    public interface IReaderWriterLockSlimWrapper : IDisposable
    {
        /// <summary>
        /// Gets a value indicating whether lock was created with a write lock
        /// </summary>
        bool IsWrite { get; }

        /// <summary>
        /// Gets a value indicating whether this lock instance can be upgraded to write from Upgradable
        /// </summary>
        bool IsUpgradable { get; }

        /// <summary>
        /// Allows the current read lock to be upgraded to a write lock in the future. the write lock is acquired in method <see cref="System.Threading.ReaderWriterLockSlim.EnterUpgradeableReadLock"/>
        /// </summary>
        void UpgradeToWriteLock();
    }
}
