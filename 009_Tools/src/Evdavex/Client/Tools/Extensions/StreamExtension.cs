/*
 * Copies the rest of a readable stream into a new byte array, optionally rewinding it first, by
 * reading buffer-sized chunks into a memory stream.
 */
using System;
using System.Linq;

namespace Evdavex.Client.Tools.Extensions
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using System.Linq;

	public static class StreamExtension
	{
		/// <summary>
		/// Convert Stream to Byte[].
		/// </summary>
		/// <param name="stream">The stream.</param>
		/// <param name="startFromBeginning">if set to <c>true</c> to start from beginning.</param>
		/// <param name="bufffersize">The bufffersize.</param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
		public static byte[] ToBytes(this Stream stream, Boolean startFromBeginning = true, UInt32 bufffersize = 16384)
		{
			if (stream == null)
			{
				throw new NullReferenceException();
			}

			if (!stream.CanRead)
			{
				throw new NotSupportedException();
			}

			// A non-seekable stream is read from its current position even when rewinding is
			// requested.
			if (startFromBeginning)
			{
				if (stream.CanSeek)
				{
					stream.Seek(0, SeekOrigin.Begin);
				}
			}

			var buffer = new Byte[bufffersize];
			var ms = new MemoryStream();

			using (ms)
			{
				int readBytes = 0;

				// Loops until Read returns 0; with the default 16384-byte buffer, 20000 bytes
				// arrive as 16384 then 3616.
				while ((readBytes = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					ms.Write(buffer, 0, readBytes);
				}

				return ms.ToArray();
			}
		}
	}
}
