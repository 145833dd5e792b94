using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace Evdavex.Client.Tools.Helpers
{
  /// <summary>
  /// This class enables the access to helper methods for I/O operations.
  /// </summary>
  public static class IOUtil
  {
	/// <summary>
	/// Compare two byte array.
	/// </summary>
	/// <param name="byteArray1">The byte array1.</param>
	/// <param name="byteArray2">The byte array2.</param>
	/// <returns>True if the byte arrays are equal OtherWise false.</returns>
	public static bool ByteArrayCompare(byte[] byteArray1, byte[] byteArray2)
    {
      // Compares length and each element in order; a null first array throws.
      return ((IStructuralEquatable)byteArray1).Equals(byteArray2, StructuralComparisons.StructuralEqualityComparer);
    }

	/// <summary>
	/// Gets the resource stream from the assembly.
	/// </summary>
	/// <param name="assembly">The assembly.</param>
	/// <param name="fullnameResourcePath">The fullname resource path.</param>
	/// <returns>Stream of resource.</returns>
	/// <exception cref="System.ArgumentNullException">
	/// assembly
	/// or
	/// fullnameResourcePath
	/// </exception>
	/// <exception cref="System.Exception">Constructed exception message with filename.</exception>
	public static Stream GetResourceStream(Assembly assembly, string fullnameResourcePath)
    {
      if (assembly == null)
      {
        throw new ArgumentNullException("assembly");
      }

      if (String.IsNullOrEmpty(fullnameResourcePath))
      {
        throw new ArgumentNullException("fullnameResourcePath");
      }

      // The name must be the full manifest name including the default namespace, and the match is
      // case-sensitive.
      var stream = assembly.GetManifestResourceStream(fullnameResourcePath);

      if (stream == null)
      {
        throw new Exception("Could not find manifest resource: \"" + fullnameResourcePath + "\"!");
      }

      return stream;
    }

	/// <summary>
	/// Gets the name of a available random file in the temp folder.
	/// </summary>
	/// <param name="extension">The extension to which the file should have.</param>
	/// <param name="lengthRandomPart">The length of the randomly added part to the filename.</param>
	/// <returns>The complete filename with path.</returns>
	public static string GetTempFilename(string extension, int lengthRandomPart = 4)
    {
      // The name is built in the temp folder with no separator added before the
      // extension, so callers pass it with its dot, e.g. ".xml" gives "Tmp" plus four random
      // characters plus ".xml".
      var tempName = Path.Combine(Path.GetTempPath(), "Tmp" + StringUtil.GetRandomString(lengthRandomPart) + extension);
      // Tries again with a fresh random part until no file of that name exists; the file itself is
      // not created here.
      if (File.Exists(tempName))
        return GetTempFilename(extension, lengthRandomPart);
      return tempName;
    }

	/// <summary>
	/// Reads and copied buffer for buffer the stream.
	/// </summary>
	/// <param name="readStream">The read stream.</param>
	/// <param name="writeStream">The write stream.</param>
	/// <param name="closeWriteSteam">If true the write stream will be closed after execution.</param>
	public static void ReadWriteStream(Stream readStream, Stream writeStream, bool closeWriteSteam)
    {
      var buffer = new byte[256];

      int length;
      // Copies in 256-byte chunks until Read returns zero at the end of the stream.
      while ((length = readStream.Read(buffer, 0, buffer.Length)) > 0)
      {
        writeStream.Write(buffer, 0, length);
      }

      // The read stream is always closed, while the write stream is closed only when asked.
      readStream.Close();

      if (closeWriteSteam)
        writeStream.Close();
    }
  }
}
