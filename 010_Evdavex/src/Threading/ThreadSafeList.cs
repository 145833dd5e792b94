/*
 * Wraps a List<T> behind a single ReaderWriterLockSlim, so queries run under a read lock and
 * changes under a write lock. Enumeration either hands that lock and the inner enumerator to
 * ThreadSafeEnumerator or, when BlockListForEnumeration is false, iterates a copy taken under the
 * read lock. Multi-step work goes through ExecuteLocked, which holds the lock across a whole query
 * or action. AddIfNotContained checks and adds within one upgradable-lock scope.
 */
namespace Evdavex.Threading
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class ThreadSafeList<T> : IList<T>
    {
        #region Fields

        /// <summary>
        /// Touched only inside a lock scope; never exposed directly.
        /// </summary>
        private readonly List<T> itemsList;

        private readonly ReaderWriterLockSlim readerWriterLock;

        /// <summary>
        /// Starts true, and its setter is private, so enumeration goes through ThreadSafeEnumerator
        /// unless this class changes the flag.
        /// </summary>
        private bool blockListForEnumeration = true;

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ThreadSafeList()
        {
            // Recursive, because ExecuteLocked enumerates this list under its own read lock.
            itemsList = new List<T>();
            readerWriterLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        }

        public bool BlockListForEnumeration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return blockListForEnumeration;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                blockListForEnumeration = value;
            }
        }

        #region IList<T> Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IndexOf(T item)
        {
            using (readerWriterLock.GetReadLock())
            {
                return itemsList.IndexOf(item);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(int index, T item)
        {
            using (readerWriterLock.GetWriteLock())
            {
                // An index outside 0..Count throws from List<T> while the write lock is held; the
                // using block still runs its dispose step.
                itemsList.Insert(index, item);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAt(int index)
        {
            using (readerWriterLock.GetWriteLock())
            {
                itemsList.RemoveAt(index);
            }
        }

        public T this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                using (readerWriterLock.GetReadLock())
                {
                    return itemsList[index];
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                using (readerWriterLock.GetWriteLock())
                {
                    itemsList[index] = value;
                }
            }
        }

        #endregion

        #region ICollection<T> Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(T item)
        {
            using (readerWriterLock.GetWriteLock())
            {
                itemsList.Add(item);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRange(IEnumerable<T> items)
        {
            using (readerWriterLock.GetWriteLock())
            {
                // The source sequence is enumerated while the write lock is held, so a lazy source
                // that reads this same list runs inside the writer's scope.
                itemsList.AddRange(items);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddIfNotContained(T item)
        {
            bool added = false;
            // An upgradable read lets the check run as a read and upgrade only when an add is
            // needed.
            using (IReaderWriterLockSlimWrapper readLock = readerWriterLock.GetUpgradableReadLock())
            {
                if (!itemsList.Contains(item))
                {
                    readLock.UpgradeToWriteLock();
                    // Re-checks after the upgrade, so the item is added only if it is still
                    // absent.
                    if (!itemsList.Contains(item))
                    {
                        itemsList.Add(item);
                        added = true;
                    }
                }
            }

            // True only when this call added the item; false when it was already present.
            return added;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            using (readerWriterLock.GetWriteLock())
            {
                itemsList.Clear();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(T item)
        {
            using (readerWriterLock.GetReadLock())
            {
                return itemsList.Contains(item);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(T[] array, int arrayIndex)
        {
            using (readerWriterLock.GetReadLock())
            {
                // Succeeds only when the target array is exactly as long as the list. A
                // differently sized array means the caller sized it from an earlier Count, so the
                // call throws instead of copying.
                if (this.itemsList.Count == array.Length)
                {
                    this.itemsList.CopyTo(array, arrayIndex);
                }
                else
                {
                    throw new ArgumentException("CopyTo called with wrong length, execute linq functions with method ExecuteLocked");
                }
            }
        }

        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                using (readerWriterLock.GetReadLock())
                {
                    return itemsList.Count;
                }
            }
        }

        public bool IsReadOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                using (readerWriterLock.GetReadLock())
                {
                    // Reports the inner List<T>'s flag, which is false.
                    return ((IList<T>)itemsList).IsReadOnly;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Remove(T item)
        {
            bool removed = false;
            using (readerWriterLock.GetWriteLock())
            {
                // False when the item was not found; only the first matching element is removed.
                removed = itemsList.Remove(item);
            }
            return removed;
        }

        #endregion

        #region IEnumerable<T> Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<T> GetEnumerator()
        {
            using (readerWriterLock.GetReadLock())
            {
                // The read lock taken here ends when the method returns. In the blocking case,
                // ThreadSafeEnumerator is given the lock object along with the inner enumerator.
                // Otherwise ToList copies the items under the lock, and the caller iterates that
                // copy.
                return this.BlockListForEnumeration ? (IEnumerator<T>)new ThreadSafeEnumerator<T>(readerWriterLock, this.itemsList.GetEnumerator()) : this.itemsList.ToList().GetEnumerator();
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TR ExecuteLocked<TR>(Func<IEnumerable<T>, TR> listFunction)
        {
            // Pass a function that materialises its result, for example list.ExecuteLocked(l =>
            // l.Where(p).ToList()). A lazy query returned unevaluated would run only after the
            // lock scope ends.
            using (readerWriterLock.GetReadLock())
            {
                return listFunction(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExecuteLocked(bool isWriteLock, Action listFunction)
        {
            // Both modes start from the upgradable lock. The action gets no arguments, so it must
            // reach the list through a captured reference.
            using (IReaderWriterLockSlimWrapper readLock = readerWriterLock.GetUpgradableReadLock())
            {
                if (isWriteLock)
                {
                    // Must come before listFunction when the action will modify the list.
                    readLock.UpgradeToWriteLock();
                }
                listFunction();
            }
        }
    }
}
