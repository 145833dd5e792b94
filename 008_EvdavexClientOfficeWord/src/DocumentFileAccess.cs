namespace Evdavex.Client.Office.Word
{
  using System.IO;
  using Evdavex.Client.Office.Core.Office;

  /// <summary>
  /// Implements the <see cref="DocumentFileAccess" /> class.
  /// </summary>
  internal sealed class DocumentFileAccess
  {
    /// <summary>
    /// Gets the stream.
    /// </summary>
    /// <param name="stream">The stream.</param>
    /// <returns>System.IO.Stream.</returns>
    internal static Stream GetStream(Stream stream)
    {
      if (stream == null)
      {
        throw new System.InvalidOperationException(EvdavexApplication.ErrorInvalidStreamMessage);
      }

      return ThisAddIn.GetStream(stream);
    }
  }
}
