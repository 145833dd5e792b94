/*
 * A queue of transfers; Remove takes a Guid of the same type as ITransfer.ID.
 */
using Evdavex.Client.Common.Service.FileTransfer.Transfers;
using System;

namespace Evdavex.Client.Common.Service.FileTransfer
{
  public interface ITransferManager
  {
    bool AddToQueue(ITransfer transfer);

    ITransfer[] GetQueue();

    void Remove(Guid id);
  }
}
