namespace Evdavex.Client.Office.Core.Service.FileTransfer.Handlers
{
    using Evdavex.Client.Common.Office;
    using Evdavex.Client.Common.Service.FileTransfer.Handlers;
    using Evdavex.Client.Common.Setting;
    using static Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime;

    /// <summary>
    /// Finishes a check-in or an undone check-out on the open document: the check-out state and
    /// version are written into the document's properties (when embedded properties are used)
    /// and the ribbon is refreshed.
    /// </summary>
    public class CheckinHandler : ICheckinHandler
    {
        private readonly ISettingsService _settingsService;

        public CheckinHandler(ISettingsService settingsService)
        {
            this._settingsService = settingsService;
        }

        public void HandleCheckin(IOfficeWrappedObject document)
        {
            WriteCheckOutState(document, _settingsService);
        }

        /// <summary>
        /// Writes the wrapper's check-out state and version into the document and saves it locally
        /// (an add-in save, which uploads nothing), then refreshes the ribbon buttons.
        /// </summary>
        internal static void WriteCheckOutState(IOfficeWrappedObject document, ISettingsService settingsService)
        {
            if (settingsService.EmbeddedPropertiesEnabled)
            {
                ApplicationHelperService.InvokeOnUiThread(() =>
                {
                    document.SetProperty("EvdavexCheckedOut", (document.IsCheckedOut.HasValue && document.IsCheckedOut.Value).ToString());
                    document.SetProperty("EvdavexVersion", document.Version.ToString());
                    document.Save();
                });
            }

            ApplicationHelperService.RefreshButtons();
        }
    }
}
