/*
 * Handles finished downloads through their download properties, and failed downloads through the
 * recent entry plus the server exception that describes the failure.
 */
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.ServerOperations.Services;

namespace Evdavex.Client.Common.Service.FileTransfer.Handlers
{
  public interface IDownloadHandler
  {
    void HandleDownload(IDownloadProperties downloadProperties, bool includeEmbeddedProperties, OneClientComponentType addin);

    void HandleFailedDownload(IRecent wrappedObject, IServerException faultException);
    
  }
}
