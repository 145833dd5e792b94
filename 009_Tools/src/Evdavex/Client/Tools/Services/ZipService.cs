/*
 * Counts, looks up and appends entries in zip archives on disk. Each call opens and closes the
 * archive file itself, so no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Evdavex.Client.Tools.Services
{
	[Export(typeof(IZipService))]
	public class ZipService : IZipService, IDisposable
	{
		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion

		#region IZipService Members

		public int CountEntries(string fullnameZipArchive)
		{
			// A missing archive counts as empty. File.Open with only a mode asks for read-write
			// access, so a read-only or locked archive throws instead.
			if (File.Exists(fullnameZipArchive))
			{
				using (FileStream fs_zip = File.Open(fullnameZipArchive, FileMode.Open))
				{
					using (ZipArchive zip = new ZipArchive(fs_zip, ZipArchiveMode.Read))
					{
						return zip.Entries.Count;
					}
				}
			}
			else
			{
				return 0;
			}
		}

		public bool ContainsEntryName(string fullnameZipArchive, string entryname)
		{
			if (File.Exists(fullnameZipArchive))
			{
				using (FileStream fs_zip = File.Open(fullnameZipArchive, FileMode.Open))
				{
					using (ZipArchive zip = new ZipArchive(fs_zip, ZipArchiveMode.Read))
					{
						// Matches FullName exactly and case-sensitively, so a name inside a folder
						// must include its path, e.g. docs/a.txt.
						if (zip.Entries.Any(ae => ae.FullName == entryname))
							return true;
					}
				}
			}
			return false;
		}

		public void AddRange(string fullnameZipArchive, IEnumerable<FileInfo> lst)
		{
			foreach (FileInfo fi in lst)
			{
				Add(fullnameZipArchive, fi);
			}
		}

		public void Add(string fullnameZipArchive, FileInfo fi)
		{
			// Only the file name becomes the entry name, so a.txt taken from two folders gives two
			// entries with the same name; CreateEntry does not reject duplicates.
			var fileName = Path.GetFileName(fi.FullName);
			using (FileStream f_source = File.OpenRead(fi.FullName))
			{
				Add(fullnameZipArchive, f_source, fileName);
			}
		}

		public void Add(string fullnameZipArchive, Stream stream, string entryname)
		{
			// OpenOrCreate lets the first Add create the archive. Update mode keeps the existing
			// entries.
			using (FileStream fs_zip = File.Open(fullnameZipArchive, FileMode.OpenOrCreate))
			{
				using (ZipArchive zip = new ZipArchive(fs_zip, ZipArchiveMode.Update))
				{
					ZipArchiveEntry entry = zip.CreateEntry(entryname);
					using (Stream streamEntry = entry.Open())
					{
						byte[] buffer = new byte[4096];
						int bytesRead;
						// Copies from the stream's current position in 4096-byte chunks until Read
						// returns 0; the caller's stream is neither rewound nor closed.
						while ((bytesRead = stream.Read(buffer, 0, 4096)) > 0)
						{
							streamEntry.Write(buffer, 0, bytesRead);
						}
						streamEntry.Close();
					}
				}
				fs_zip.Close();
			}
		}

		#endregion
	}
}
