/*
 * Deletes files, and when a delete fails, keeps retrying in the background. DeleteFile makes one
 * attempt straight away. A file that fails goes into a shared dictionary keyed by its original
 * path and guarded by _lock. A lazily created handler then retries each entry once per second on a
 * thread-pool thread until the file is deleted or its tries run out. HasDeletionsPending reads the
 * same dictionary.
 */
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Tools.Helpers;

namespace Evdavex.Client.Office.Core.Util.IO
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Timers;

    public class FileDeleteHelper
    {
        #region FileToDelete

        private class FileToDelete
        {
            bool delayed;

            public FileToDelete(string path)
            {
                Path = path;
            }

            public int Tries { get; private set; }

            public string Path { get; private set; }

            /// <summary>
            /// Counts every attempt, including the first one made by DeleteFile. On the first
            /// failure it tries to move the file to a new temp name, which frees the original path;
            /// after a successful move, later attempts delete the temp file instead. If the move
            /// fails too, the next failure tries the move again.
            /// </summary>
            public bool TryDelete()
            {
                Tries++;
                try
                {
                    File.Delete(Path);
                    return true;
                }
                catch
                {
                    if (!delayed)
                    {
                        // Try to move
                        try
                        {
                            string tmp = IOUtil.GetTempFilename(".tmp", 4);
                            File.Move(Path, tmp);
                            Path = tmp;
                            delayed = true;
                        }
                        catch { }
                    }
                }
                return false;
            }
        }

        #endregion

        #region FileDeletionHandler

        private class FileDeleteHandler
        {
            const int DeleteTries = 3;
            readonly Timer timer = new Timer();

            public FileDeleteHandler()
            {
                timer.AutoReset = true;
                timer.Elapsed += timer_Elapsed;
                timer.Interval = 1000;
                timer.Start();
            }

            void timer_Elapsed(object sender, ElapsedEventArgs e)
            {
                try
                {
                    var success = new List<string>();
                    lock (_lock)
                    {
                        // Entries are only collected here and are removed after the loop, because
                        // removing from a Dictionary while enumerating it throws. With DeleteTries
                        // at 3, an entry gets two timer attempts (Tries 2, then 3) after the first
                        // one in DeleteFile, and it is dropped after the second even if that
                        // attempt also failed.
                        foreach (var pair in _filesToDelete)
                        {
                            var f = pair.Value;
                            if (f.TryDelete() || f.Tries >= DeleteTries)
                            {
                                success.Add(pair.Key);
                            }
                        }
                    }
                    foreach (string key in success)
                    {
                        lock (_lock)
                        {
                            _filesToDelete.Remove(key);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("FileDeleteHandler: " + ex);
                }
            }
        }

        #endregion

        static readonly Dictionary<string, FileToDelete> _filesToDelete = new Dictionary<string, FileToDelete>();
        static readonly object _lock = new object();
        static FileDeleteHandler _deleteHandler;

        /// <summary>
        /// Delets the file. If the file is locked, it will try to delete later.
        /// </summary>
        /// <param name="path">The path.</param>
        public static void DeleteFile(string path)
        {
            FileToDelete file = new FileToDelete(path);
            // Try to delete
            if (file.TryDelete())
                return;
            // The handler and its timer are created on the first failed delete, and the timer
            // keeps ticking every second from then on.
            if (_deleteHandler == null)
                _deleteHandler = new FileDeleteHandler();
            lock (_lock)
            {
                // A path that is already queued keeps its existing entry and try count, and the
                // new object is discarded.
                if (!_filesToDelete.ContainsKey(path))
                    _filesToDelete.Add(path, file);
            }
        }

        /// <summary>
        /// Determines whether the helper is tyring to delete pending files.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [has deletions pending]; otherwise, <c>false</c>.
        /// </returns>
        public static bool HasDeletionsPending()
        {
            lock (_lock)
            {
                return _filesToDelete.Count > 0;
            }
        }
    }
}
