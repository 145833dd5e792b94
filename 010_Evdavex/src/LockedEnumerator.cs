/*
 * Wraps an enumerator so that a read lock on a shared ReaderWriterLockSlim is taken on the first
 * MoveNext and held until Reset or Dispose releases it, while Current just forwards to the wrapped
 * enumerator.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading;

/// <summary> 
///     Enumerator wrapper that holds a read lock while enumerating.
/// </summary>
/// <typeparam name="T">The type to enumerate.</typeparam>
internal class LockedEnumerator<T> : IEnumerator<T>
{
    private readonly ReaderWriterLockSlim _lock;
    private readonly IEnumerator<T> _baseEnumerator;
    /// <summary>
    /// Ensures the read lock is entered at most once per pass and exited only if it was entered.
    /// </summary>
    private bool _isLocked = false;

    internal LockedEnumerator(ReaderWriterLockSlim lockObject, IEnumerator<T> baseEnumerator)
    {
        _lock = lockObject;
        _baseEnumerator = baseEnumerator;
    }

    public T Current
    {
        get
        {
            return _baseEnumerator.Current;
        }
    }

    object IEnumerator.Current
    {
        get
        {
            return _baseEnumerator.Current;
        }
    }

    public bool MoveNext()
    {
        if (!_isLocked)
        {
            // Entering here rather than in the constructor means an enumerator that is never
            // advanced holds no lock.
            _lock.EnterReadLock();
            _isLocked = true;
        }
        return _baseEnumerator.MoveNext();
    }

    public void Reset()
    {
        // Releasing before Reset means the next MoveNext enters the lock again.
        ReleaseLock();
        _baseEnumerator.Reset();
    }

    private void ReleaseLock()
    {
        if (_isLocked)
        {
            _lock.ExitReadLock();
            _isLocked = false;
        }
    }

    public void Dispose()
    {
        ReleaseLock();
        _baseEnumerator.Dispose();
    }
}
