/*
 * Names the single shutdown step; its value is 0, the same as the default.
 */
namespace Evdavex.Client.Common.ServerOperations.Enums
{
	public enum TerminationPartName
	{
		WriteTerminationInformationAndFlushLogFile
	}
}
