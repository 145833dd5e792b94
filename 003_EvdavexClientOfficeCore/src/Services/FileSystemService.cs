namespace Evdavex.Client.Office.Core.Services
{
    using System.Collections.Generic;
    using System.IO;

    using Evdavex.Client.Common;
    using Evdavex.Common;
    using Evdavex.DependencyInjection;
    using Evdavex.IO;

    /// <summary>
    /// Implementation of the <see cref="IFileSystemService"/>.
    /// </summary>
    public class FileSystemService : IFileSystemService, IService
    {
        /// <summary>
        /// The service locator.
        /// </summary>
        private readonly IServiceLocator serviceLocator;

        /// <summary>
        /// The exception handler.
        /// </summary>
        private IExceptionHandleService exceptionHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemService"/> class.
        /// </summary>
        /// <param name="serviceLocator">
        /// The service locator.
        /// </param>
        public FileSystemService(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        /// <summary>
        /// Gets the exception handler.
        /// </summary>
        private IExceptionHandleService Exceptionhandler
        {
            get
            {
                // The exception handler is resolved lazily on first use and then cached, so
                // construction does not depend on it being registered yet.
                return this.exceptionHandler ?? (this.exceptionHandler = this.serviceLocator.GetInstance<IExceptionHandleService>());
            }
        }

        /// <summary>
        /// Creates the folder.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <returns>
        /// success - true or false.
        /// </returns>
        bool IFileSystemService.CreateFolder(string path)
        {
            var returnValue = false;
            try
            {
                Directory.CreateDirectory(path);
                returnValue = true;
            }
            catch (System.Exception e)
            {
                this.Exceptionhandler.HandleException(e, "CreateFolder: {0}", path);
            }

            return returnValue;
        }

        /// <summary>
        /// Deletes the folder.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <returns>
        /// success - true or false.
        /// </returns>
        bool IFileSystemService.DeleteFolder(string path)
        {
            // Starts true so that an empty folder counts as deleted; any failed child turns it
            // false for good.
            var returnValue = true;
            try
            {
                var childs = Directory.GetFiles(path);
                for (var i = 0; i < childs.Length; i++)
                {
                    // Files go first and the loop stops at the first failure, leaving the rest in
                    // place.
                    returnValue &= (this as IFileSystemService).DeleteFile(childs[i]);

                    if (!returnValue)
                    {
                        break;
                    }
                }

                childs = Directory.GetDirectories(path);

                for (var i = 0; i < childs.Length; i++)
                {
                    // Subfolders are removed recursively; each call deletes its own contents
                    // before the folder itself.
                    returnValue &= (this as IFileSystemService).DeleteFolder(childs[i]);

                    if (!returnValue)
                    {
                        break;
                    }
                }

                // Still attempted after a child failure; Directory.Delete throws on a non-empty
                // folder, which lands in the catch and reports false.
                Directory.Delete(path);
            }
            catch (System.Exception e)
            {
                returnValue = false;
                this.Exceptionhandler.HandleException(e, "DeleteFolder: {0}", path);
            }

            return returnValue;
        }

        /// <summary>
        /// Deletes the file.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <returns>
        /// success - true or false.
        /// </returns>
        bool IFileSystemService.DeleteFile(string path)
        {
            var returnValue = false;
            try
            {
                File.Delete(path);
                returnValue = true;
            }
            catch (System.Exception e)
            {
                this.Exceptionhandler.HandleException(e, "DeleteFile: {0}", path);
            }

            return returnValue;
        }

        /// <summary>
        /// Opens the file.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <returns>
        /// The <see cref="Stream"/> containing the opened file content.
        /// </returns>
        IStream IFileSystemService.OpenFile(string path)
        {
            IStream returnValue = null;
            try
            {
                // OpenOrCreate creates a missing file, so the only expected gap is a missing
                // parent folder, handled below.
                returnValue = new WrappingSystemStream(File.Open(path, FileMode.OpenOrCreate));
            }
            catch (DirectoryNotFoundException)
            {
                try
                {
                    (this as IFileSystemService).CreateFolder(Path.GetDirectoryName(path));
                    // One retry after creating the parent folder; if that also fails the error is
                    // handled and null is returned.
                    returnValue = new WrappingSystemStream(File.Open(path, FileMode.OpenOrCreate));
                }
                catch (System.Exception e)
                {
                    this.Exceptionhandler.HandleException(e, "OpenFile: {0}", path);
                }
            }
            catch (System.Exception e)
            {
                this.Exceptionhandler.HandleException(e, "OpenFile: {0}", path);
            }

            // Null means the file could not be opened; callers must check for it.
            return returnValue;
        }

        /// <summary>
        /// Checks if the given file path does exist in the file system.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <returns>
        /// value indicating whether the path exists.
        /// </returns>
        bool IFileSystemService.FileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// Checks if a given folder exists.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <returns>
        /// True if the folder exists, false if not.
        /// </returns>
        public bool FolderExists(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// Gets an enumerator with all files within a given directory.
        /// </summary>
        /// <param name="parentDirectoryPath">
        /// The path to a directory.
        /// </param>
        /// <returns>
        /// <see cref="IEnumerable{string}"/> items.
        /// </returns>
        public IEnumerable<string> GetFiles(string parentDirectoryPath)
        {
            return Directory.GetFiles(parentDirectoryPath);
        }

      
        /// <summary>
        /// Gets all directories within the given path.
        /// </summary>
        /// <param name="parentDirectoryPath">
        /// The path to the parent directory (the directory in which the directories being returned live).
        /// </param>
        /// <returns>
        /// <see cref="IEnumerable{string}"/> items.
        /// </returns>
        public IEnumerable<string> GetFolders(string parentDirectoryPath)
        {
            return Directory.GetDirectories(parentDirectoryPath);
        }
    }
}
