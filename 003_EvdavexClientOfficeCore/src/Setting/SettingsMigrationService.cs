/*
 * During initialization, runs the settings migration from the SqlCe store into the injected
 * provider and logs the outcome. No work runs before or after the copy, and known servers go to
 * the provider's AddKnownServers.
 */
using Evdavex.Client.Common.Setting;
using Evdavex.Common;
using Evdavex.Client.Common.Enums;
using System;

namespace Evdavex.Client.Office.Core.Setting
{
  public class SettingsMigrationService : IInitializationPart, IProvider
  {
    private readonly ILoggingService _loggingService;
    private readonly ISettingsProvider _settingsProvider;
    private PartPriority _priorityInitialization;

    public SettingsMigrationService(ILoggingService loggingService, ISettingsProvider settingsProvider)
    {
      _loggingService = loggingService;
      _settingsProvider = settingsProvider;

      PriorityInitialization = PartPriority.UsagePriorityAgnostic;
    }

    void IInitializationPart.Initialize()
    {
      // Stays null unless Migrate reports Failure. In that case it holds the caught exception,
      // which is written into the log message.
      Exception error = null;
      var settingsMigratorState = SettingsMigrator.Migrate(ref error, _settingsProvider, () => {}, () => {},
                                                           _settingsProvider.AddKnownServers);
      // Any state other than Failure is logged by its enum name.
      _loggingService.Log(LoggingLevel.Essential,
                          settingsMigratorState == SettingsMigratorState.Failure
                            ? String.Format("SettingsMigrator failed with exception: {0}", error)
                            : String.Format("SettingsMigrator finished [ {0} ].", settingsMigratorState));
    }

    public PartPriority PriorityInitialization
    {
      get { return _priorityInitialization; }
      set { _priorityInitialization = value; }
    }

    public string ProviderName
    {
      get { return "SettingsMigrationService"; }
    }
  }
}
