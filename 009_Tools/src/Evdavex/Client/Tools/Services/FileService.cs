namespace Evdavex.Client.Tools.Services
{
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
    using System.ComponentModel.Composition;

    /// <summary>
	/// Exposes a service to work with files.
	/// </summary>
    [Export(typeof(IFileService))]
	public class FileService : IFileService
	{
		/// <summary>
		/// Creates a file.
		/// </summary>
		/// <param name="path">The path of the file.</param>
		/// <returns>
		/// A filestream, written to <paramref name="path"/>.
		/// </returns>
		public FileStream CreateFile(string path)
		{
			// File.Create overwrites an existing file; the caller owns and must dispose the
			// returned stream.
			return File.Create(path);
		}

		/// <summary>
		/// Deletes a file at the given path.
		/// </summary>
		/// <param name="path">The path of the file.</param>
		public void DeleteFile(string path)
		{
			// File.Delete does not throw when the file is absent, only when the directory or path
			// is invalid.
			File.Delete(path);
		}

		/// <summary>
		/// Checks if a file exists at the given path.
		/// </summary>
		/// <param name="path">The path of the file.</param>
		/// <returns>
		/// 	<c>true</c> if a file at the given path exists; otherwise, <c>false</c>.
		/// </returns>
		public bool FileExists(string path)
		{
			// Returns false rather than throwing for invalid paths or missing access.
			return File.Exists(path);
		}
	}
}
