/*
 * Provides server lookup and a go-online action for Office document wrappers. GetServer hands the
 * lookup to the static ServerHelper together with the design-time service locator.
 * ActiveServerGoOnline shows a progress status, then pings the document's server on a background
 * worker. In the completion handler it warns the user when the ping did not return Success, then
 * hides the progress status and refreshes the buttons. The method returns as soon as the worker
 * has been started, so the ping result is only seen in the completion handler.
 */
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Services;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Globalization;
using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using Evdavex.Client.Common.DataContainer;
using SydaRel.EvdavexServices;

namespace Evdavex.Client.Office.Core.Service
{
    /// <summary>
    /// IServerHelperService implementation
    /// </summary>
    public class ServerHelperService : IServerHelperService
    {
        /// <summary>
        /// Used only to translate the progress message shown while the ping runs.
        /// </summary>
        private readonly ITranslationService _translationService;
        public ServerHelperService(ITranslationService translationService)
        {
            _translationService = translationService;
        }
        /// <summary>
        /// Gets a server handle for <paramref name="wrappedObject"/>
        /// </summary>
        /// <param name="wrappedObject">Object like <see cref="IDataroom"/> for server connection</param>
        /// <returns>Server handle</returns>
        public IServer GetServer(IRecent wrappedObject)
        {
            return Evdavex.Client.Office.Core.Service.ServerHelper.GetServer(wrappedObject, DesignTime.ServiceLocator);
        }
        /// <summary>
        /// Server of the document goes online, if it is realy offline
        /// </summary>
        /// <param name="document">The document wrapper</param>
        public void ActiveServerGoOnline(IOfficeWrappedObject document)
        {
            BackgroundWorkerService backgroundWorker = new BackgroundWorkerService();
            try
            {
                DesignTime.ApplicationHelperService.ShowProgressStatus(document, _translationService.Translate("MsgText_ProgressGoOnline"), true);
                // Runs on the worker thread with the document passed to RunWorkerAsync as
                // e.Argument; when the document has no server, no ping is made and no result is
                // stored.
                backgroundWorker.DoWork += delegate(object sender, DoWorkEventArgs e)
                {
                    IOfficeWrappedObject wrappedObject = (IOfficeWrappedObject)e.Argument;
                    if (wrappedObject.Server != null)
                    {
                        IServerRequestResult<ServiceInfo> result = wrappedObject.Server.Ping();
                        DataLoadEventArgs<IServerRequestResult<ServiceInfo>> dataLoadEventArgs = new DataLoadEventArgs<IServerRequestResult<ServiceInfo>>();
                        dataLoadEventArgs.Data = result;
                        e.Args(dataLoadEventArgs);
                    }
                };
                backgroundWorker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
                    {
                        // The null checks cover a document without a server, where DoWork stored
                        // no result; in that case no warning is shown, but the progress status is
                        // still hidden.
                        DataLoadEventArgs<IServerRequestResult<ServiceInfo>> args = e.Args<IServerRequestResult<ServiceInfo>>();
                        if (args != null && args.Data != null)
                        {
                            // Any result code other than Success counts as still offline, not only
                            // a failed call.
                            if (args.Data.Result != RequestResultCode.Success)
                            {
                                UserInteractionHelper.Instance.NotifyWarning(new WindowWrapper(document.OwnerWindow), "MsgText_ServerStillOffline");
                            }
                        }
                        // Hiding the progress and refreshing the buttons happen whatever the ping
                        // returned, so the UI leaves its busy state on failure as well.
                        DesignTime.ApplicationHelperService.HideProgressStatus(document);
                        DesignTime.ApplicationHelperService.RefreshButtons();
                    };
                backgroundWorker.RunWorkerAsync(document);
            }
            finally
            {
                if (backgroundWorker != null)
                {
                    backgroundWorker.Dispose();
                }
            }
        }
    }
}
