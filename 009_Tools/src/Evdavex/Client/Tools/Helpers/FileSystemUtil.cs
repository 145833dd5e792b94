using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

#pragma warning disable SA1649 // File name must match first type name

namespace Evdavex.Client.Tools.Helpers
{
    /// <summary>
    /// Utility methods to aid in handling the local file system.
    /// </summary>
    public static class FileSystemUtil
    {
        /// <summary>
        /// Recursively deletes everything underneath a start directory.
        /// </summary>
        /// <param name="path">The directory to start deleting from.</param>
        /// <exception cref="System.ArgumentNullException">Thrown when the argument is null.</exception>
        /// <exception cref="System.ArgumentException">Throw when the argument isn't an absolute (rooted) path.</exception>
        public static void DeleteDirectory(string path)
        {
            // An empty string is rejected with the same exception as null.
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }

            // A relative path is refused so the deletion never depends on the current working
            // directory.
            if (!Path.IsPathRooted(path))
            {
                throw new ArgumentException("Path is not absolute.");
            }

            // A directory that is already gone counts as success.
            if (!Directory.Exists(path))
            {
                return;
            }

            // When we go down a directory we remember where we were with a stack
            Stack<string> stack = new Stack<string>();

            // We'll start at whatever level we're at
            stack.Push(path);
            // This is a depth-first walk without recursion, so deep trees cannot overflow the call
            // stack. A directory is looked at again after its children, and it is deleted only
            // once it is empty.
            while (stack.Count > 0)
            {
                // Skip directories that no longer exist
                var currentItem = stack.Peek();
                // Entries are skipped if they disappeared in the meantime, for example when
                // removed by another process.
                if (!Directory.Exists(currentItem))
                {
                    stack.Pop();
                    continue;
                }

                // Is this an empty directory? just delete and pop off the stack
                if (Directory.GetFileSystemEntries(currentItem).Length == 0)
                {
                    Directory.Delete(currentItem);
                    stack.Pop();
                }
                else
                {
                    // We aren't at the bottom yet, if its a directory go down a level and add to the stack
                    var baseDirs = Directory.GetDirectories(currentItem);
                    // Subdirectories are pushed on top of their parent so they are emptied first.
                    // The parent stays on the stack and gets deleted on a later pass.
                    foreach (var dir in baseDirs)
                    {
                        stack.Push(dir);
                    }

                    // The files at this level are deleted at once; subdirectories are handled by
                    // later passes.
                    baseDirs = Directory.GetFiles(currentItem);

                    foreach (var dir in baseDirs)
                    {
                        if (File.Exists(dir))
                        {
                            File.Delete(dir);
                        }
                    }
                }
            }
        }
    }
}
