/*
 * Adapts the framework BackgroundWorker to IBackgroundWorkerService. Each explicit interface
 * member forwards to the inherited member of the same name, so handlers added through the
 * interface attach to the worker's own events. Calls made through the interface start, query or
 * cancel this same worker.
 */
using System.ComponentModel;
using Evdavex.Client.Common.Services;

namespace Evdavex.Client.Office.Core.Services
{
    public class BackgroundWorkerService : System.ComponentModel.BackgroundWorker, IBackgroundWorkerService
    {
        /// <summary>
        /// Add and remove route to the base DoWork, so subscribers through the interface and
        /// through the class share one invocation list.
        /// </summary>
        event DoWorkEventHandler IBackgroundWorkerService.DoWork
        {
            add { DoWork += value; }
            remove { DoWork -= value; }
        }

        event ProgressChangedEventHandler IBackgroundWorkerService.ProgressChanged
        {
            add { ProgressChanged += value; }
            remove { ProgressChanged -= value; }
        }

        event RunWorkerCompletedEventHandler IBackgroundWorkerService.RunWorkerCompleted
        {
            add { RunWorkerCompleted += value; }
            remove { RunWorkerCompleted -= value; }
        }

        bool IBackgroundWorkerService.IsBusy
        {
            get { return IsBusy; }
        }

        void IBackgroundWorkerService.RunWorkerAsync()
        {
            RunWorkerAsync();
        }

        void IBackgroundWorkerService.RunWorkerAsync(object argument)
        {
            RunWorkerAsync(argument);
        }

        void IBackgroundWorkerService.CancelAsync()
        {
            CancelAsync();
        }
    }
}
