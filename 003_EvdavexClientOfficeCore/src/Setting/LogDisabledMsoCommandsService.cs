/*
 * At initialization, logs the MSO command names that are missing from the settings list of
 * commands that should be handled. The constructor only sets the priority; the services are read
 * only inside Initialize.
 */
using Evdavex.Client.Common.Constants;
using Evdavex.Client.Common.Setting;
using Evdavex.Common;
using System.Linq;

namespace Evdavex.Client.Office.Core.Setting
{
  public class LogDisabledMsoCommandsService : IInitializationPart, IProvider
  {
    private readonly ILoggingService _loggingService;
    private readonly ISettingsService _settingsService;
    private PartPriority _priorityInitialization;

    public LogDisabledMsoCommandsService(ILoggingService loggingService, ISettingsService settingsService)
    {
      _loggingService = loggingService;
      _settingsService = settingsService;

      PriorityInitialization = PartPriority.UsagePriorityAgnostic;
    }

    void IInitializationPart.Initialize()
    {
      // The two trigger names are removed here, so they are never reported as disabled, whatever
      // the settings hold.
      var officeCommandsToBeHandled = MsoCommands.GetValues().Where(c => c != "AttachToTrigger" && c != "DoNotAttachToTrigger");

      // Except works as a set difference. Entries in the settings list that are not MSO commands
      // have no effect, and a name that appears more than once is reported once.
      var officeCommandsWhichAreDisabled = officeCommandsToBeHandled.Except(_settingsService.ListOfficeComamndsWhichShouldHandled)
                                                                    .ToArray();

      _loggingService.LogEssential(
        LoggingLevel.Info,
        officeCommandsWhichAreDisabled.Any() ? @"List of disabled MSO commands [ " + string.Join(", ", officeCommandsWhichAreDisabled) + @" ]."
                                             : "No MSO commands are disabled.");
    }

    public PartPriority PriorityInitialization
    {
      get { return _priorityInitialization; }
      set { _priorityInitialization = value; }
    }

    public string ProviderName
    {
      get { return "LogDisabledMsoCommandsService"; }
    }
  }
}
