/*
 * File-based cache that writes each value as DataContract-serialized XML into the user's AppData
 * "Evdavex\Cache" folder. The file name has the form "ticks#key#.xml", holding the expiry ticks
 * and then the sanitized key. Lookups search by the key part, and the sweep judges expiry from the
 * name alone. Write and read failures are swallowed, and delete failures are logged. A timer
 * deletes expired and malformed files every 20 seconds; reads never check expiry.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;

using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Client.Tools.IO;

namespace Evdavex.Client.Office.Core.Caching
{
    /// <summary>Provides persistent cache functionality.
    /// </summary>
    public static class PersistentCache
    {
        private const int PersitentCacheCleanupInterval = 20 * 1000;
        private static readonly TimerCallback persitentCacheCleanupCb = (new TimerCallback(CleanupPersitentCache));
        /// <summary>
        /// Due time 0 starts the first sweep as soon as the type initializes, then repeats every 20
        /// seconds.
        /// </summary>
        private static readonly Timer persitentCacheCleanupTimer = new Timer(persitentCacheCleanupCb, null, 0, PersitentCacheCleanupInterval);

        private class CacheFile
        {
            private readonly string extendedFilename;
            private DateTime expiredDateTime; 

            public CacheFile(string filename, int maxMinutes)
            {
                // The key goes through the same GetValidFilename(…, 150) call that GetCacheFile
                // and Remove use, so written names and search patterns agree.
                filename = StringUtil.GetValidFilename(filename, 150);

                this.ExpiredDateTime = DateTime.Now.AddMinutes(maxMinutes);
                // With maxMinutes 60, the name starts with the ticks of now plus one hour,
                // followed by "#key#.xml".
                this.extendedFilename = this.ExpiredDateTime.Ticks + "#" + filename + "#.xml";
            }

            /// <summary>Initializes a new instance of the CacheFile class.
            /// </summary>
            /// <param name="extendedFilename">Extended filename as defined in constuctor with 2 parameters.</param>
            public CacheFile(string extendedFilename)
            {
                // A well-formed name splits into exactly three parts: ticks, key and ".xml". Any
                // other count is treated as malformed.
                string[] dateTimeFilename = extendedFilename.Split('#');

                if (dateTimeFilename.Length != 3)
                {
                    // Invalid format
                    this.ExpiredDateTime = DateTime.MaxValue;
                    // DateTime.MaxValue marks a malformed name and leaves the stored name null;
                    // the sweep deletes such files.
                    return;
                }

                try
                {
                    // Ticks that fail to parse or fall outside the DateTime range leave the expiry
                    // at DateTime.MinValue, which the sweep treats as expired.
                    long ticks = Convert.ToInt64(dateTimeFilename[0]);
                    this.ExpiredDateTime = new DateTime(ticks);
                }
                catch
                {
                    // Invalid format
                }

                this.extendedFilename = extendedFilename;
            }

            public DateTime ExpiredDateTime
            {
                get
                {
                    return this.expiredDateTime;
                }

                private set
                {
                    this.expiredDateTime = value;
                }
            }

            public string ExtendedFilename
            {
                get
                {
                    return PersistentCache.GetCacheDirectory() + this.extendedFilename;
                } 
            }

            public static CacheFile GetCacheFile(string filename)
            {
                DirectoryInfo cacheDir = new DirectoryInfo(GetCacheDirectory());
                // The leading '*' matches any expiry prefix. If several files match, only the
                // first one returned is used.
                FileInfo[] files = cacheDir.GetFiles("*#" + StringUtil.GetValidFilename(filename, 150) + "#*");

                if (files.Length > 0)
                {
                    return new CacheFile(files[0].Name);
                }

                return null;
            }
        }

        internal static void CacheValue<T>(string key, T value, int maxMinutes)
        {
            // Deleting first keeps one file per key. Otherwise a second file with another ticks
            // prefix would also match the key's pattern.
            Remove(key);

            CacheFile cacheFile = new CacheFile(key, maxMinutes);

            try
            {
                // The serializer is built for T, so a later read must ask for the same type or it
                // reports a miss.
                DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(T));

                using (FileStream fs = System.IO.File.Open(cacheFile.ExtendedFilename, FileMode.Create))
                {
                    dataContractSerializer.WriteObject(fs, value);
                }

                // Permissions are set after the stream closes. If this throws, the file stays in
                // place and the error is ignored.
                FilePermissionsService.AddSecurity(cacheFile.ExtendedFilename);
            }
            catch
            {
                // Whatever went wrong we simple ignore it
            }
        }

        internal static void Clear()
        {
            DirectoryInfo dir = new DirectoryInfo(GetCacheDirectory());
            // Deletes every file in the folder, whatever its name, and keeps going past failed
            // deletes.
            FileInfo[] files = dir.GetFiles();

            for (int i = 0; i < files.Length; i++)
            {
                FileInfo fi = files[i];
                try
                {
                    fi.Delete();
                }
                catch (Exception e)
                {
                    Logger.Write("Failed to delete cached file: " + e);
                }
            }
        }

        internal static bool GetValue<T>(string key, out T value)
        {
            value = default(T);
            CacheFile cacheFile = CacheFile.GetCacheFile(key);

            if (cacheFile == null)
            {
                return false;
            }

            try
            {
                DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(T));
                using (FileStream fs = System.IO.File.Open(cacheFile.ExtendedFilename, FileMode.Open))
                {
                    var typeValue = dataContractSerializer.ReadObject(fs);
                    // Any failure to open, parse or cast falls to the catch, which returns false
                    // with value left at default.
                    value = (T)typeValue;
                    return true;
                }
            }
            catch
            {
                // Whatever went wrong, we simply return false
            }

            return false;
        }

        internal static void Remove(string value)
        {
            if (value.Contains("*"))
            {
                // If value contains a wildcard we use StartsWith()
                DirectoryInfo cacheDir = new DirectoryInfo(GetCacheDirectory());
                // Each '*' becomes an apostrophe while the key is sanitized and turns back
                // afterwards, so it reaches the search pattern as a wildcard, as in "tree_*"
                // giving "*#tree_*#*".
                FileInfo[] files = cacheDir.GetFiles("*#" + StringUtil.GetValidFilename(value.Replace("*", "'"), 150).Replace("'", "*") + "#*");
                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo fi = files[i];

                    try
                    {
                        fi.Delete();
                    }
                    catch (Exception e)
                    {
                        Logger.Write("Failed to delete cached file: " + e);
                    }
                }
            }
            else
            {
                // Without a wildcard, only the first file matching the exact key is deleted.
                CacheFile cacheFile = CacheFile.GetCacheFile(value);
                if (cacheFile != null)
                {
                    try
                    {
                        File.Delete(cacheFile.ExtendedFilename);
                    }
                    catch (Exception e)
                    {
                        Logger.Write("Failed to delete cached file: " + e);
                    }
                }
            }
        }

        private static string GetCacheDirectory()
        {
            // Ensure directory exists, if not create it
            string cacheDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Evdavex\\" + "Cache\\";
            DirectoryInfo dirInfo = new DirectoryInfo(cacheDir);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }

            return cacheDir;
        }

        private static void CleanupPersitentCache(object state)
        {
            // The timer is paused while the folder is scanned, so sweeps do not overlap, and it
            // restarts at the end with a full interval.
            persitentCacheCleanupTimer.Change(Timeout.Infinite, Timeout.Infinite);

            DirectoryInfo dir = new DirectoryInfo(GetCacheDirectory());
            FileInfo[] files = dir.GetFiles();

            for (int i = 0; i < files.Length; i++)
            {
                FileInfo fi = files[i];

                CacheFile cacheFile = new CacheFile(fi.Name);

                // A real future expiry keeps the file. DateTime.MaxValue, from a malformed name,
                // fails the next check and is deleted. A past expiry, including MinValue from bad
                // ticks, falls through to the delete below.
                if (DateTime.Now <= cacheFile.ExpiredDateTime)
                {
                    // Not expired
                    if (cacheFile.ExpiredDateTime != DateTime.MaxValue)
                    {
                        // has explicit expiration date
                        continue;
                    }

                    try
                    {
                        fi.Delete();
                    }
                    catch (Exception e)
                    {
                        Logger.Write("Failed to delete cached file: " + e);
                    }

                    continue;
                }

                try
                {
                    fi.Delete();
                }
                catch (Exception e)
                {
                    Logger.Write("Failed to delete cached file: " + e);
                }
            }

            persitentCacheCleanupTimer.Change(PersitentCacheCleanupInterval, PersitentCacheCleanupInterval);
        }
    }
}
