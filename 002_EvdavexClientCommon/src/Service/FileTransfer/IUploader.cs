/*
 * Uploads one local file to a server item and folder. Progress and completion are reported through
 * two handlers whose event argument types match ITransfer's two events.
 */
using System;
using System.ComponentModel;
using Evdavex.Client.Common.Service.FileTransfer.Transfers;
using Evdavex.Client.Common.Setting;
using ServiceClient = SydaRel;

namespace Evdavex.Client.Common.Service.FileTransfer
{
  public interface IUploader
  {
    void UploadFile(ISettingsService settingsService, string filename, string name, IServer server, int itemId,
      int folderId, bool useTransferManager, EventHandler<ProgressChangedEventArgs> progressHandler,
      EventHandler<TransferCompleteEventArgs> onTransferComplete);
  }
}
