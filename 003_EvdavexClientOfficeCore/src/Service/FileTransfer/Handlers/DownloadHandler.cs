namespace Evdavex.Client.Office.Core.Service.FileTransfer.Handlers
{
    using System.Diagnostics;
    using Evdavex.Client.Common.DataContainer;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.ServerOperations.Services;
    using Evdavex.Client.Common.Service.FileTransfer;
    using Evdavex.Client.Common.Service.FileTransfer.Handlers;
    using Evdavex.Client.Office.Core.Util;
    using Evdavex.Client.Tools.Wrappers;
    using Evdavex.Globalization;
    using static Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime;

    /// <summary>
    /// Opens a downloaded document in the add-in's application. The download properties are handed
    /// to the add-in first, so the document wrapper created on open knows its server, item,
    /// version and check-out state.
    /// </summary>
    public class DownloadHandler : IDownloadHandler
    {
        private readonly ITranslationService _translationService;

        public DownloadHandler(ITranslationService translationService)
        {
            this._translationService = translationService;
        }

        public void HandleDownload(IDownloadProperties downloadProperties, bool includeEmbeddedProperties, OneClientComponentType addin)
        {
            ApplicationHelperService.AddDownloadProperties(downloadProperties.FileLocation, downloadProperties);
            if (downloadProperties.WrappedObject != null)
            {
                ApplicationHelperService.AddRecent(downloadProperties.WrappedObject);
            }

            // With embedded properties the document is saved once it is open, so the file carries
            // the server's properties.
            ApplicationHelperService.OpenDocument(downloadProperties.FileLocation, includeEmbeddedProperties);
        }

        public void HandleFailedDownload(IRecent wrappedObject, IServerException faultException)
        {
            UserInteractionHelper.Instance.NotifyError(
                new WindowWrapper(Process.GetCurrentProcess()),
                faultException != null ? faultException.Message : this._translationService.Translate("MsgText_DownloadDocumentFailed"),
                null,
                false);
        }
    }
}
