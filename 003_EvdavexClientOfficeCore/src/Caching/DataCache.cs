/*
 * Process-wide in-memory cache that maps string keys to values with an absolute expiry. Writes
 * replace whole entries, reads type-check the stored value, and a timer sweeps out expired entries
 * every three seconds. The write, read, remove and sweep paths all take LockObject before touching
 * the dictionary. Reads do not check expiry, so an entry stays readable until the next sweep
 * deletes it.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Client.Tools.IO;

namespace Evdavex.Client.Office.Core.Caching
{
    /// <summary>Provides in memory based caching functionality.
    /// </summary>
    internal static class DataCache
    {
        private const int CleanupInterval = 3000; // ms.
        private static readonly TimerCallback cleanupCb = (new TimerCallback(CleanupCache));
        private static readonly Dictionary<string, CacheEntry> CacheInstance = new Dictionary<string, CacheEntry>();
        private static readonly object LockObject = new object();
        /// <summary>
        /// Due time 0 fires the first sweep right after the type initializes. Field initializers
        /// run in text order, so the callback and the dictionary already exist when the timer is
        /// created.
        /// </summary>
        private static readonly Timer cleanupTimer = new Timer(cleanupCb, null, 0, CleanupInterval);

        internal static void CacheValue<T>(string key, T value, int minutes)
        {
            lock (LockObject)
            {
                // Replacing the entry also restarts its expiry from now.
                if (CacheInstance.ContainsKey(key))
                {
                    CacheInstance.Remove(key);
                }

                // Expiry is now plus the given minutes, so 30 gives now + 0:30:00. A value of 0 or
                // less leaves an entry that the next sweep removes.
                CacheInstance.Add(key, new CacheEntry(value, new TimeSpan(0, minutes, 0)));
            }
        }

        internal static void Clear()
        {
            lock (LockObject)
            {
                CacheInstance.Clear();
            }
        }

        internal static bool GetValue<T>(string key, out T value)
        {
            lock (LockObject)
            {
                if (CacheInstance.ContainsKey(key))
                {
                    // A stored value of another type, or a stored null, counts as a miss and
                    // yields default(T).
                    if (CacheInstance[key].Value is T)
                    {
                        value = (T)CacheInstance[key].Value;
                        return true;
                    }
                }
            }

            value = default(T);
            return false;
        }

        internal static void Remove(string value)
        {
            lock (LockObject)
            {
                if (CacheInstance.ContainsKey(value))
                {
                    CacheInstance.Remove(value);
                }

                // Every '*' is dropped and the rest is used as a prefix. So "tree_*" removes all
                // keys starting with "tree_", and "a*b" matches the prefix "ab".
                if (value.Contains("*"))
                {
                    List<string> keys = new List<string>();

                    foreach (string key in CacheInstance.Keys)
                    {
                        if (key.StartsWith(value.Replace("*", string.Empty)))
                        {
                            // We must collect all keys first and than remove them due to a "collection changed" exception
                            keys.Add(key);
                        }
                    }

                    foreach (string key in keys)
                    {
                        CacheInstance.Remove(key);
                    }
                }
            }
        }

        /// <summary>Procedure walks through the cache instance dictionary and removes timeout expired entries.
        /// </summary>
        /// <param name="state">Not used value, parameter required to match callback delegate signature.</param>
        private static void CleanupCache(object state)
        {
            // An empty cache skips the sweep without pausing the timer.
            if (CacheInstance.Count == 0)
            {
                return;
            }

            // Pausing the timer keeps a slow sweep from overlapping the next callback; it restarts
            // below with a full interval.
            cleanupTimer.Change(Timeout.Infinite, Timeout.Infinite);

            List<string> expiredKeys = new List<string>();

            lock (LockObject)
            {
                // Collect expired keys
                foreach (string key in CacheInstance.Keys)
                {
                    // Compares against local time, the same clock CacheEntry used to set the
                    // expiry.
                    if (CacheInstance[key].ExpirationDateTime < DateTime.Now)
                    {
                        expiredKeys.Add(key);
                    }
                }

                if (expiredKeys.Count > 0)
                {
                    // Delete expired entries
                    foreach (string key in expiredKeys)
                    {
                        CacheInstance.Remove(key);
                    }
                }
            }

            cleanupTimer.Change(CleanupInterval, CleanupInterval);
        }

        /// <summary>The cache entry.
        /// </summary>
        private class CacheEntry
        {
            private DateTime expirationDateTime;
            private object value;

            public CacheEntry(object value, TimeSpan timeout)
            {
                // Expiry is fixed at creation; reading the entry does not extend it.
                this.ExpirationDateTime = DateTime.Now.Add(timeout);
                this.Value = value;
            }

            public DateTime ExpirationDateTime
            {
                get
                {
                    return this.expirationDateTime;
                }

                private set
                {
                    this.expirationDateTime = value;
                }
            }

            public object Value
            {
                get
                {
                    return this.value;
                }

                private set
                {
                    this.value = value;
                }
            }
        }
    }
}
