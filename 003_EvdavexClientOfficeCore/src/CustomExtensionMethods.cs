/*
 * Maps numeric launch ids to a component and a recent-object type, and splits an http or https URL
 * into its root, its folder path and its last segment.
 */
using Evdavex.Client.Common;
using Evdavex.Client.Common.Enums;
using System.Text.RegularExpressions;

namespace Evdavex.Client.Office.Core
{
  internal static class CustomExtensionMethods
  {
    /// <summary>
    /// Only ids 1 to 5 are mapped. Any other id leaves both outputs at their default enum values.
    /// </summary>
    internal static void GetComponentFromClickOnceId(int clickOnceId, out OneClientComponentType component,
                                                     out RecentObjectType recentObjectType)
    {
      component = default(OneClientComponentType);
      recentObjectType = default(RecentObjectType);

      switch (clickOnceId)
      {
        case 1:
          component = OneClientComponentType.Console;
          recentObjectType = RecentObjectType.Organizer;
          break;

        case 2:
          component = OneClientComponentType.MachInE;
          recentObjectType = RecentObjectType.QuickeyInstances;
          break;

        case 3:
          component = OneClientComponentType.WebViewer;
          recentObjectType = RecentObjectType.QuickeyInstances;
          break;

        case 4:
          component = OneClientComponentType.GxT;
          recentObjectType = RecentObjectType.QuickeyInstances;
          break;

        case 5:
          component = OneClientComponentType.Console;
          recentObjectType = RecentObjectType.QuickeyInstances;
          break;
      }
    }

    internal static string[] SplitPath(string url)
    {
      var m = Regex.Match(url, @"(https?://[^/]*)/?(.*/)?(.*)?");
      return new[] {m.Groups[1].Value + "/", m.Groups[2].Value, m.Groups[3].Value};
    }
  }
}
