using Evdavex.Common;
using System.Collections.Generic;

namespace Evdavex.IO
{
    /// <summary>
    /// File system service interface
    /// </summary>
    public interface IFileSystemService:IService
    {
        /// <summary>
        /// Check if a folder already exists
        /// </summary>
        /// <param name="path">path of folder</param>
        /// <returns>true, if path exists, false if not</returns>
        bool FolderExists(string path);

        /// <summary>
        /// Creating a folder
        /// </summary>
        /// <param name="path">path of folder</param>
        /// <returns>false, if creation has thrown an exception, true if not</returns>
        bool CreateFolder(string path);

        /// <summary>
        /// Deletes a recursive folder
        /// </summary>
        /// <param name="path">Path of folder</param>
        /// <returns>false, if deleting has thrown an exception, true if not</returns>
        bool DeleteFolder(string path);

        /// <summary>
        /// Get all files from path
        /// </summary>
        /// <param name="parentDirectoryPath">Parent directory path</param>
        /// <returns>a List of paths for the files</returns>
        IEnumerable<string> GetFiles(string parentDirectoryPath);

        /// <summary>
        /// Get all folders from path
        /// </summary>
        /// <param name="parentDirectoryPath">Parent directory path</param>
        /// <returns>a List of paths for the folders</returns>
        IEnumerable<string> GetFolders(string parentDirectoryPath);

        /// <summary>
        /// Check if file exists
        /// </summary>
        /// <param name="path">Path of file</param>
        /// <returns>True if file exists, false if not</returns>
        bool FileExists(string path);

        /// <summary>
        /// Open a file stream to read and write operations
        /// </summary>
        /// <param name="path">Path of the file</param>
        /// <returns>A proxy file stream without access stream to prevent cross-thread access</returns>
        IStream OpenFile(string path);

        /// <summary>
        /// Delete file
        /// </summary>
        /// <param name="path">Path of file</param>
        /// <returns>True if file is deleted, false if not</returns>
        bool DeleteFile(string path);
    }
}
