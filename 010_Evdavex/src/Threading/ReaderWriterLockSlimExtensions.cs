namespace Evdavex.Threading
{
    using System.Threading;

    /// <summary>
    /// Provides extension methods for the <see cref="System.Threading.ReaderWriterLockSlim"/> enabling easy use with <see cref="IReaderWriterLockSlimWrapper"/>.
    /// </summary>
    public static class ReaderWriterLockSlimExtensions
    {
        /// <summary>
        /// Gets a write lock for this <see cref="System.Threading.ReaderWriterLockSlim"/> instance.
        /// </summary>
        /// <param name="readerWriterLockSlim">The instance from which the write lock should be created.</param>
        /// <returns>Returns a write lock.</returns>
        public static IReaderWriterLockSlimWrapper GetWriteLock(this ReaderWriterLockSlim readerWriterLockSlim)
        {
            // Blocks until no reader, writer or upgradable holder remains; the lock is held from
            // here until the returned wrapper is disposed, so callers should use it in a using
            // block.
            return new ReaderWriterLockSlimWrapper(readerWriterLockSlim, false, false);
        }

        /// <summary>
        /// Gets a read lock for this <see cref="System.Threading.ReaderWriterLockSlim"/> instance.
        /// </summary>
        /// <param name="readerWriterLockSlim">The instance from which the read lock should be created.</param>
        /// <returns>Returns a read lock.</returns>
        public static IReaderWriterLockSlimWrapper GetReadLock(this ReaderWriterLockSlim readerWriterLockSlim)
        {
            // The flags are (read, upgradable); a plain read lock shares the lock with other
            // readers and one upgradable holder.
            return new ReaderWriterLockSlimWrapper(readerWriterLockSlim, true, false);
        }

        /// <summary>
        /// Gets an upgradable read lock for this <see cref="System.Threading.ReaderWriterLockSlim"/> instance.
        /// </summary>
        /// <param name="readerWriterLockSlim">The instance from which the write lock should be created.</param>
        /// <returns>Returns an upgradable read lock.</returns>
        public static IReaderWriterLockSlimWrapper GetUpgradableReadLock(this ReaderWriterLockSlim readerWriterLockSlim)
        {
            // Only one thread at a time may hold the upgradable lock, though plain readers can
            // still enter alongside it.
            return new ReaderWriterLockSlimWrapper(readerWriterLockSlim, true, true);
        }
    }
}
