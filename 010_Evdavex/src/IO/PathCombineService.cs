/*
 * Builds path strings from a drive letter, folder names and a file name, using separator
 * characters read from the injected settings service on every call. All folder-based overloads go
 * through BuildFolderPath, which puts a separator after each folder. The drive overloads add the
 * drive prefix through CombineFolderPath. The file name is appended unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Evdavex.IO
{
    public class PathCombineService : IPathCombineService
    {
        private readonly IPathCombineSettingsService _settingsService;

        #region [Constructors]

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PathCombineService(IPathCombineSettingsService settingsService)
        {
            _settingsService = settingsService;
        }

        #endregion [Constructors]

        #region [Helper Methods]

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildFolderPath(IEnumerable<String> folders)
        {
            // Every folder, including the last, gets a trailing separator. For example, ["a", "b"]
            // with '\\' gives "a\b\", and no folders give an empty string.
            return folders.Aggregate(string.Empty, (c, l) =>
                                                    string.Concat(c, l, _settingsService.DirectorySeparatorChar.ToString()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string CombineFolderPath(char driveletter, IEnumerable<String> folders)
        {
            // The drive letter is upper-cased. For example, 'c' with ["Data"], ':' and '\\' gives
            // "C:\Data\".
            return string.Concat(driveletter.ToString().ToUpper(), _settingsService.VolumeSeparatorChar.ToString(),
                                _settingsService.DirectorySeparatorChar.ToString(), BuildFolderPath(folders));
        }

        #endregion [Helper Methods]

        #region [Combine Methods]

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Combine(char driveletter, IEnumerable<String> folders, String filename)
        {
            return CombineFolderPath(driveletter, folders) + filename;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Combine(char driveletter, IEnumerable<String> folders)
        {
            return CombineFolderPath(driveletter, folders);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Combine(IEnumerable<String> folders, String filename)
        {
            // Without a drive, the result is relative. ["a"] plus "f.txt" gives "a\f.txt".
            return BuildFolderPath(folders) + filename;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Combine(String path, String filename)
        {
            // A separator is added only when path does not already end with one, so "a" and "a\"
            // both give "a\f.txt". An empty path makes Last() throw InvalidOperationException.
            return ( ( path.ToCharArray().Last() != _settingsService.DirectorySeparatorChar ) ? path + _settingsService.DirectorySeparatorChar : path ) + filename;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Combine(IEnumerable<String> folders)
        {
            return BuildFolderPath(folders);
        }

        #endregion [Combine Methods]
    }
}
