/*
 * Receives the upload outcome for each document: completion with the transfer's completion
 * arguments, or failure with no further details.
 */
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.FileTransfer.Transfers;

namespace Evdavex.Client.Common.Service.FileTransfer.Handlers
{
  public interface IUploadHandler
  {
    void CompleteUpload(IOfficeWrappedObject document, TransferCompleteEventArgs args);
    void UploadFailed(IOfficeWrappedObject document);
  }
}
