namespace Evdavex.Threading
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Threading;

    /// <summary>
    /// Wraps a enumerator in such a way that it thread safety
    /// </summary>
    /// <typeparam name="T">Type to contain</typeparam>
    internal class ThreadSafeEnumerator<T> : IEnumerator<T>
    {
        /// <summary>
        /// Holds the upstream lock to achieve thread safety
        /// </summary>
        private readonly ReaderWriterLockSlim mReaderWriterLockSlim;

        /// <summary>
        /// Holds the original enumerator instance
        /// </summary>
        private readonly IEnumerator<T> mEnumerator;

        /// <summary>
        /// Holds the status if the lock has already been entered
        /// </summary>
        private bool mLockEntered;

        /// <summary>
        /// Initializes a new instance of the <see cref="ThreadSafeEnumerator{T}"/> class.
        /// </summary>
        /// <param name="readerWriterLockSlim">The reader writer lock slim instance.</param>
        /// <param name="enumerator">The enumerator.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ThreadSafeEnumerator(ReaderWriterLockSlim readerWriterLockSlim, IEnumerator<T> enumerator)
        {
            // The lock is not taken here; it is entered lazily on the first MoveNext, so an
            // enumerator that is never advanced never holds it.
            this.mReaderWriterLockSlim = readerWriterLockSlim;
            this.mEnumerator = enumerator;
        }

        /// <summary>
        /// Gets the element in the collection at the current position of the enumerator.
        /// </summary>
        public T Current
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.mEnumerator.Current; }
        }

        /// <summary>
        /// Gets the element in the collection at the current position of the enumerator.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "This type is internal.")]
        object IEnumerator.Current
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.mEnumerator.Current; }
        }

        /// <summary>
        /// Advances the enumerator to the next element of the collection.
        /// </summary>
        /// <exception cref="InvalidOperationException">The collection was modified after the enumerator was created.</exception>
        /// <returns>true if the enumerator was successfully advanced to the next element; false if the enumerator has passed the end of the collection.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MoveNext()
        {
            // The read lock is entered only once, on the first call after creation or reset.
            if (!this.mLockEntered)
            {
                // The read lock belongs to the thread that entered it, so MoveNext, Reset and
                // Dispose must all run on that same thread.
                this.mReaderWriterLockSlim.EnterReadLock();
                this.mLockEntered = true;
            }

            // The read lock stays held after the end of the collection is reached; only Reset or
            // Dispose releases it, so foreach's implicit Dispose is required to avoid starving
            // writers.
            return this.mEnumerator.MoveNext();
        }
        
        /// <summary>
        /// Sets the enumerator to its initial position, which is before the first element in the collection.
        /// </summary>
        /// <exception cref="InvalidOperationException">The collection was modified after the enumerator was created.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // Releases the lock before resetting; the next MoveNext enters it again, so writers
            // may change the collection in between.
            this.ExitReadLock();
            this.mEnumerator.Reset();
        }

        /// <summary>
        /// Exits the read lock, encapsulates this code to ensure that the lock will exit only once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExitReadLock()
        {
            // The flag keeps a Reset followed by Dispose, or a second Dispose, from exiting a lock
            // that is no longer held.
            if (this.mLockEntered)
            {
                this.mReaderWriterLockSlim.ExitReadLock();
                this.mLockEntered = false;
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "This type is internal.")]
        public void Dispose()
        {
            // The lock is released before the inner enumerator is disposed, so the lock is freed
            // even if that Dispose throws.
            this.ExitReadLock();
            this.mEnumerator.Dispose();
        }
    }
}
