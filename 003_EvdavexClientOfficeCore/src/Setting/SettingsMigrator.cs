/*
 * Copies settings from a SqlCe store into a destination provider, but only when the SqlCe file
 * exists and the destination file does not. The outcome comes back as a state value, and a caught
 * exception comes back through the ref parameter. Optional callbacks run before and after the
 * copy.
 */
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Setting;
using System;
using System.Collections.Generic;
using System.IO;
using Evdavex.Client.Common.Constants;

namespace Evdavex.Client.Office.Core.Setting
{
  public static class SettingsMigrator
  {
    public static SettingsMigratorState Migrate(ref Exception error, ISettingsProvider destination, Action actionBefore, Action actionAfter,
                                                Action<IEnumerable<string>> actionAddKnownServers)
    {
      var source = new SqlCeSettingsProvider();

      if (!File.Exists(source.SettingsFilePath))
        return SettingsMigratorState.NotApplicable;

      // Once a destination settings file exists, the copy is skipped, so it is never repeated on
      // top of existing settings.
      if (File.Exists(destination.SettingsFilePath))
        return SettingsMigratorState.NOP;

      if (File.Exists(source.SettingsFilePath))
      {
        try
        {
          if (actionBefore != null)
            actionBefore();

          foreach (var kvp in source.ExportTableConfig())
            destination.SetSetting(kvp.Key, kvp.Value);

          // Associations are read before the tables copied after them, as the inline note says.
          var createdDataroomAssociations = source.GetDataroomAssociations(); // get here because of dependant tables
          destination.SetDataroomAssociations(createdDataroomAssociations);

          var knownServers = source.GetKnownServers();
          if (actionAddKnownServers != null)
            actionAddKnownServers(knownServers);

          foreach (var recents in source.GetRecents(default(OneClientComponentType), default(RecentObjectType)))
            destination.AddRecent(recents);

          foreach (var sentItems in source.GetSentItems())
            destination.AddSentItem(sentItems);

          foreach (var server in source.GetServers())
            destination.AddServer(server);

          var visitedDatarooms = source.GetVisitedDatarooms();
          destination.SetVisitedDatarooms(visitedDatarooms);

          if (actionAfter != null)
            actionAfter();

          return SettingsMigratorState.Success;
        }
        catch (Exception e)
        {
          // A failure stops the copy partway through. Items already written to the destination
          // stay there.
          error = e;
          return SettingsMigratorState.Failure;
        }
      }

      // Reached only if the source file disappears between the first existence check and the
      // second one.
      return SettingsMigratorState.NOP;
    }
  }
}
