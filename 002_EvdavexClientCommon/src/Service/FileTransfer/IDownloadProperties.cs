/*
 * Records one downloaded item: where and when it was saved, its id, version and optional folder,
 * the server it came from, its check-out state and its version status.
 */
using SydaRel.EvdavexServices;
using System;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;

namespace Evdavex.Client.Common.Service.FileTransfer
{
  public interface IDownloadProperties
  {
    DateTime Downloaded { get; set; }

    string FileLocation { get; set; }

    int ID { get; set; }
    
    int Version { get; set; }

    IRecent WrappedObject { get; set; }

    IServer Server { get; set; }

    bool IsCheckedOut { get; set; }

    int CheckedOutUserID { get; set; }

    DateTime CheckOutDate { get; set; }

    int? FolderId { get; set; }

    VersionStatus VersionStatus { get; set; }
  }
}
