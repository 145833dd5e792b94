using System;
using System.Collections.Generic;
using System.IO;

namespace Evdavex.Client.Tools.Services
{
    /// <summary>
    /// Interface for the handling of files
    /// </summary>
    public interface IZipService : IDisposable
    {
        /// <summary>
        /// Counts all entries in a zip archive.
        /// </summary>
        /// <param name="fullnameZipArchive">Full filename of the zip archive.</param>
        /// <returns>Number of all entries in given zip archive.</returns>
        int CountEntries(string fullnameZipArchive);

        /// <summary>
        /// Checks if in given zip archive is a file with the given entryname.
        /// </summary>
        /// <param name="fullnameZipArchive">Full filename of the zip archive.</param>
        /// <param name="entryname">Entryname to be checked</param>
        /// <returns>True if given zip archive contains given entry. False otherwise.</returns>
        bool ContainsEntryName(string fullnameZipArchive, string entryname);

        /// <summary>
        /// Add new entries, which contains the given file(s) with the given fileinfo(s) to the given ZipArchive.
        /// </summary>
        /// <param name="fullnameZipArchive">Full filename of the zip archive.</param>
        /// <param name="lst">Files with fileinfo to be stored in the ZipArchive.</param>
        void AddRange(string fullnameZipArchive, IEnumerable<FileInfo> lst);

        /// <summary>
        /// Add new entry, which contains the given file with the given fileinfo to the given ZipArchive.
        /// </summary>
        /// <param name="fullnameZipArchive">Full filename of the zip archive.</param>
        /// <param name="fi">File with fileinfo to be stored in the ZipArchive.</param>
        void Add(string fullnameZipArchive, FileInfo fi);

        /// <summary>
        /// Add new entry, which contains the given stream to the given ZipArchive.
        /// </summary>
        /// <param name="fullnameZipArchive">Full filename of the zip archive.</param>
        /// <param name="stream">Stream to be stored in the ZipArchive.</param>
        /// <param name="entryname">Filename for the stored stream in the ZipArchive.</param>
        void Add(string fullnameZipArchive, Stream stream, string entryname);
    }
}
