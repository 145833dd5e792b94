namespace Evdavex.Client.Office.Core.Service.FileTransfer.Handlers
{
    using Evdavex.Client.Common.Office;
    using Evdavex.Client.Common.Service.FileTransfer.Handlers;
    using Evdavex.Client.Common.Setting;

    /// <summary>
    /// Finishes a check-out on the open document: the check-out state is written into the
    /// document's properties (when embedded properties are used), the ribbon is refreshed and the
    /// check-out progress is taken away.
    /// </summary>
    public class CheckoutHandler : ICheckoutHandler
    {
        private readonly ISettingsService _settingsService;

        public CheckoutHandler(ISettingsService settingsService)
        {
            this._settingsService = settingsService;
        }

        public void HandleCheckout(IOfficeWrappedObject document)
        {
            CheckinHandler.WriteCheckOutState(document, _settingsService);
            DesignTimeWrapper.DesignTime.ApplicationHelperService.HideProgressStatus(document);
        }
    }
}
