/*
 * Exposes the platform's directory and volume separator characters from System.IO.Path. They are
 * captured once in the constructor and returned unchanged.
 */
using Evdavex.IO;
using System.IO;

namespace Evdavex.Client.Office.Core.Setting
{
  public class PathCombineSettingsService : IPathCombineSettingsService
  {
    private readonly char _directorySeparatorChar;
    private readonly char _volumeSeparatorChar;

    public PathCombineSettingsService()
    {
      _directorySeparatorChar = Path.DirectorySeparatorChar;
      _volumeSeparatorChar = Path.VolumeSeparatorChar;
    }

    public char DirectorySeparatorChar
    {
      get { return _directorySeparatorChar; }
    }

    public char VolumeSeparatorChar
    {
      get { return _volumeSeparatorChar; }
    }
  }
}
