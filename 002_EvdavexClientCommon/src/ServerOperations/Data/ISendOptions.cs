/*
 * Read-only send settings for an item, matching the link type, expiry and download parameters that
 * CreateMailItem accepts.
 */
namespace Evdavex.Client.Common.ServerOperations.Data
{
	using Enums = Evdavex.Client.Common.Enums;

	public interface ISendOptions
	{
		bool DownloadBrainmark { get; }

		bool DownloadOriginal { get; }

		bool AllowEdit { get; }

		int ExpireDays { get; }

		Enums.SendOptionsLinkType MinimumLinkSecurity { get; }
	}
}
