/*
 * Downloads one item version to a save path and reports progress and completion through the two
 * handlers passed in.
 */
using System;
using System.ComponentModel;
using Evdavex.Client.Common.Service.FileTransfer.Transfers;

namespace Evdavex.Client.Common.Service.FileTransfer
{
  public interface IDownloader
  {
    void Get(string saveLocation, int itemId, int? version, IServer server, EventHandler<ProgressChangedEventArgs> progressHandler, EventHandler<TransferCompleteEventArgs> transferCompleteHandler);
  }
}
