/*
 * Names four startup steps, numbered 0 to 3 in declared order.
 */
namespace Evdavex.Client.Common.ServerOperations.Enums
{
    public enum InitializationPartName
    {
        WriteStartupInformation,
        MigrateSettings,
        SetLoggingLevel,
        DisabledMsoCommands
    }
}
