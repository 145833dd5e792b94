/*
 * A disposable interface with the events and members of System.ComponentModel.BackgroundWorker, so
 * code can depend on this interface instead of on that class.
 */
using System;
using System.ComponentModel;

namespace Evdavex.Client.Common.Services
{
  public interface IBackgroundWorkerService : IDisposable
  {
    #region Events

    event DoWorkEventHandler DoWork;
    event ProgressChangedEventHandler ProgressChanged;
    event RunWorkerCompletedEventHandler RunWorkerCompleted;

    #endregion Events

    bool IsBusy { get; }

    void RunWorkerAsync();

    void RunWorkerAsync(object argument);

    void CancelAsync();
  }
}
