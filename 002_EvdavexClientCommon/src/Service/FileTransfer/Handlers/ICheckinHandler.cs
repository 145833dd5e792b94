/*
 * A callback that handles check-in for one wrapped Office document.
 */
using Evdavex.Client.Common.Office;

namespace Evdavex.Client.Common.Service.FileTransfer.Handlers
{
  public interface ICheckinHandler
  {
    void HandleCheckin(IOfficeWrappedObject document);
  }
}
