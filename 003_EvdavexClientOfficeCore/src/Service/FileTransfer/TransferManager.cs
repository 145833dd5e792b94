namespace Evdavex.Client.Office.Core.Service.FileTransfer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.Enums;
    using Common.Service.FileTransfer;
    using Common.Service.FileTransfer.Transfers;
    using Common.Services;
    using PostSharp.Patterns.Diagnostics;
    using Setting;
    using Tools.Helpers;
    using Transfers;
    using Util.Timer;

    /// <summary>
    /// The transfer manager class.
    /// </summary>
    [Log]
    public class TransferManager : ITransferManager
    {
        /// <summary>
        /// The queue
        /// </summary>
        private readonly Dictionary<Guid, ITransfer> queue = new Dictionary<Guid, ITransfer>();

        /// <summary>
        /// The maximum running transfers
        /// </summary>
        private readonly int maximumRunningTransfers;

        /// <summary>
        /// The timer
        /// </summary>
        private readonly ITimer timer;

        /// <summary>
        /// The timer interval
        /// </summary>
        private int timerInterval;

        /// <summary>
        /// Initializes a new instance of the <see cref="TransferManager" /> class.
        /// </summary>
        /// <param name="timer">The timer.</param>
        /// <param name="settingsService">The settings service.</param>
        public TransferManager(ITimer timer, Common.Setting.ISettingsService settingsService)
        {
            // The limit is read once at construction, so changing the setting later has no effect
            // on this instance.
            maximumRunningTransfers = settingsService.MaximumRunningTransfers;
            // The queue is polled every 500 ms, and the first tick fires immediately because the
            // due time is 0.
            TimerInterval = 500;
            this.timer = timer;
            this.timer.Change(0, TimerInterval);
            this.timer.Tick += this.Timer_Tick;
        }

        /// <summary>
        /// Gets or sets the timer interval.
        /// </summary>
        /// <value>
        /// The timer interval.
        /// </value>
        private int TimerInterval
        {
            get { return timerInterval; }
            set { timerInterval = value; }
        }

        /// <summary>
        /// Adds the transfer to the queue.
        /// </summary>
        /// <param name="transfer">The transfer.</param>
        /// <returns>True, if the transfer has been added and ready to use.</returns>
        public bool AddToQueue(ITransfer transfer)
        {
            // check for equal upload transfers in queue
            var transferUploads = this.queue.Values.OfType<TransferUpload>().Select(t => t.CRC).ToList();
            // The duplicate check applies only to uploads. Downloads are always added.
            var item = transfer as TransferUpload;
            if (item != null)
            {
                // A missing fingerprint is computed here from the local file, so the file must
                // exist and be readable when the transfer is queued. The fingerprint is stored on
                // the transfer for later comparisons.
                if (item.CRC == null)
                {
                    byte[] chunk;
                    byte[] hash;
                    Util.Hashing.DocumentFingerprint.Create(new System.IO.FileInfo(item.LocalFileLocation), out chunk, out hash);
                    item.CRC = hash;
                }

                // An upload whose content hash matches an upload already queued is rejected, even
                // if it targets a different destination.
                if (transferUploads.Any(hash => IOUtil.ByteArrayCompare(hash, item.CRC)))
                {
                    return false;
                }
            }

            // Dictionary.Add throws if the same transfer ID is queued twice.
            this.queue.Add(transfer.ID, transfer);
            return true;
        }

        /// <summary>
        /// Gets the queue.
        /// </summary>
        /// <returns>The transfer queue.</returns>
        public ITransfer[] GetQueue()
        {
            return this.queue.Values.ToArray();
        }

        /// <summary>
        /// Removes the transfer with the specified identifier from the queue.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public void Remove(Guid id)
        {
            // Removing an ID that is not in the queue does nothing.
            this.queue.Remove(id);
        }

        /// <summary>
        /// Handles the Tick event of the Timer.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TimerEventArgs"/> instance containing the event data.</param>
        private void Timer_Tick(object sender, TimerEventArgs e)
        {
            // The timer is stopped while the tick runs so ticks cannot overlap. Every exit path
            // below must restart it.
            this.timer.Change(-1, -1);
            if (this.queue.Count == 0)
            {
                this.timer.Change(this.TimerInterval, this.TimerInterval);
                return;
            }

            // This compares with equality, so a running count above the limit does not hold the
            // queue back.
            if (this.queue.Values.Where(t => t.Status == TransferStatus.Running).Count() == this.maximumRunningTransfers)
            {
                this.timer.Change(this.TimerInterval, this.TimerInterval);
                return;
            }

            // Queued transfers are started in one tick only until the running limit is reached.
            // For example, with a limit of 2, one running and three queued, one starts.
            int running = this.queue.Values.Count(t => t.Status == TransferStatus.Running);
            foreach (ITransfer transfer in this.queue.Values)
            {
                if (running >= this.maximumRunningTransfers)
                {
                    break;
                }

                if (transfer.Status == TransferStatus.Queued)
                {
                    transfer.Start();
                    running++;
                }
            }

            this.timer.Change(this.TimerInterval, this.TimerInterval);
        }
    }
}
