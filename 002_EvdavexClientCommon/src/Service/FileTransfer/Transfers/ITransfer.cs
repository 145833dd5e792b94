/*
 * One queued file transfer: its identity, target item and folder, local file, stream and length,
 * timestamps and status. Start begins the transfer, and two events report progress and completion.
 */
using Evdavex.Client.Common.Enums;
using System;
using System.ComponentModel;

namespace Evdavex.Client.Common.Service.FileTransfer.Transfers
{
  public interface ITransfer
  {
    /// <summary>
    /// DateTime is a value type, so an unset timestamp reads as DateTime.MinValue, not null.
    /// </summary>
    DateTime Completed { get; set; }

    DateTime Created { get; set; }

    int FolderID { get; set; }

    Guid ID { get; set; }

    int ItemID { get; set; }

    string LocalFileLocation { get; set; }

    string Name { get; set; }

    IServer Server { get; set; }

    DateTime Started { get; set; }

    TransferStatus Status { get; set; }

    ContentStream Stream { get; set; }

    long Length { get; set; }

    event EventHandler<ProgressChangedEventArgs> ProgressHandler;

    event EventHandler<TransferCompleteEventArgs> TransferComplete;

    void Start();
  }
}
