/*
 * Polls the server for one document's status and, once the status is absent or Unknown, offers the
 * user the chance to run a supplied action. Start reads the poll period from settings, subscribes
 * the tick handler and marks polling active on the application helper. Each tick fetches the item
 * without cache and returns early while the document still looks locked or an online request
 * fails. When polling ends, the timer is unsubscribed and disposed and the progress status is
 * hidden. Then either an offline error is shown, or after a Yes answer the action runs through the
 * thread dispatcher.
 */
using System;
using Evdavex.Client.Common.Extensions;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Core.Util.Timer;
using Evdavex.Common;
using SydaRel.EvdavexServices;

namespace Evdavex.Client.Office.Core.Services
{
    public class NotifyOnDocumentUnlockService : INotifyOnDocumentUnlockService
    {
        private readonly ITimer _timer;
        private readonly IThreadDispatcherService _threadDispatcherService;
        private readonly ISettingsService _settingsService;
        private IOfficeWrappedObject _document;
        private Action _runMethodWhenUnlocked;

        public NotifyOnDocumentUnlockService(ITimer timer, IThreadDispatcherService threadDispatcherService, ISettingsService settingsService)
        {
            _timer = timer;
            _threadDispatcherService = threadDispatcherService;
            _settingsService = settingsService;
        }

        private IOfficeWrappedObject Document
        {
            get { return _document; }
            set { _document = value; }
        }

        private Action RunMethodWhenUnlocked
        {
            get { return _runMethodWhenUnlocked; }
            set { _runMethodWhenUnlocked = value; }
        }

        public void Start(IOfficeWrappedObject document, Action runMethodWhenUnlocked)
        {
            int startPollingSpanSecs = 5; // default to 5 seconds
            // Example: a setting of "10" gives 10 × 1000 = 10000 ms, used both as the first due
            // time and as the period.
            int.TryParse(_settingsService.GetSetting("DocumentUnlockPollTimeSecs", "5"), out startPollingSpanSecs);

            int miliseconds = startPollingSpanSecs * 1000; // convert to milliseconds
            Document = document;
            // TimerOnTick removes this subscription and disposes the timer once polling ends.
            _timer.Tick += TimerOnTick;
            _timer.Change(miliseconds, miliseconds);
            // A null action means polling still ends normally, but no question is asked and
            // nothing is run.
            RunMethodWhenUnlocked = runMethodWhenUnlocked;
            DesignTime.ApplicationHelperService.PollDocumentStatusActive = true;
        }

        private void TimerOnTick(object source, TimerEventArgs e)
        {
            // While dataroom authentication is pending, the tick does nothing and polling
            // continues.
            if (Document.Server.IsPendingDataroomAuthentication)
                return;

            IServerRequestResult<BLItem> result = Document.Server.GetItemNoCache(Document.ItemID);
            // When online, an error, a non-success code or missing data keeps polling; when
            // offline, these cases fall through to the checks below.
            if ((result.Error != null || result.Result != Common.ServerOperations.Enums.RequestResultCode.Success || result.Data == null) && Document.Server.IsOnline)
                return;

            var item = result.Data as Document;
            // When online, polling stops only if the data is a Document whose Status is null or
            // Unknown. Any other status, or data of another type, keeps polling.
            if ((item == null || item.Status != null && item.Status.Value != DocumentStatus.Unknown) && Document.Server.IsOnline)
                return;

            // Keep polling while offline as long as the request did not error
            if (!Document.Server.IsOnline && result.Error == null)
                return;

            // Reached only when online with an absent or Unknown status, or when offline with a
            // request error; from here polling is over.
            _timer.Tick -= TimerOnTick;
            _timer.Dispose();

            DesignTime.ApplicationHelperService.PollDocumentStatusActive = false;
            // The progress indicator is hidden before any dialog, so it is gone by the time the
            // user is asked.
            DesignTime.ApplicationHelperService.HideProgressStatus(Document);

            // Offline with an error: the message is shown against the document's window, the
            // buttons are refreshed and the action is not run.
            if (!Document.Server.IsOnline && result.Error != null)
            {
                UserInteractionHelper.Instance.NotifyError(new Tools.Wrappers.WindowWrapper(Document.OwnerWindow), result.Error.Message, null, false);
                DesignTime.ApplicationHelperService.RefreshButtons();
            }
            else if (RunMethodWhenUnlocked != null && UserInteractionHelper.Instance.AskQuestionYesNo(new Tools.Wrappers.WindowWrapper(Document.OwnerWindow), "Dialog_DocumentUnlockedMessage", "Dialog_DocumentUnlockedTitle", UserInteractionResult.Yes, true) == UserInteractionResult.Yes)
                _threadDispatcherService.Invoke(RunMethodWhenUnlocked);
        }
    }
}
