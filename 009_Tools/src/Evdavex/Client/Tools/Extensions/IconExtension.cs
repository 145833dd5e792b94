using System;
using System.Linq;

namespace Evdavex.Client.Tools.Extensions
{
	using System.Drawing;
	using System.IO;

	public static class IconExtension
	{
		/// <summary>
		/// Saves the specified icon.
		/// </summary>
		/// <param name="icon">The icon.</param>
		/// <param name="fullFilename">The full filename.</param>
		public static void Save(this Icon icon, String fullFilename)
		{
			// The StreamWriter only provides a file stream, which creates or overwrites the file.
			// The icon is written to BaseStream directly.
			var file = new StreamWriter(fullFilename);
			using (file)
			{
				icon.Save(file.BaseStream);
				file.Flush();
			}
		}

		/// <summary>
		/// Converts the icon to a byte array.
		/// </summary>
		/// <param name="icon">The icon.</param>
		/// <returns></returns>
		public static Byte[] ToByteArray(this Icon icon)
		{
			var memoryStream = new MemoryStream();

			using (memoryStream)
			{
				// The whole icon, with all its images, is written into memory before the copy is
				// taken.
				icon.Save(memoryStream);
				return memoryStream.ToArray();
			}
		}

		/// <summary>
		/// Creates an icon from a byte array.
		/// </summary>
		/// <param name="bytes">The bytes.</param>
		/// <returns></returns>
		public static Icon FromByteArray(Byte[] bytes)
		{
			var memoryStream = new MemoryStream();

			using (memoryStream)
			{
				memoryStream.Write(bytes, 0, bytes.Length);
				// Rewinding is required because writing left the position at the end, where the
				// Icon constructor would read nothing.
				memoryStream.Position = 0;

				return new Icon(memoryStream);
			}
		}
	}
}
