/*
 * A callback that handles check-out for one wrapped Office document.
 */
using Evdavex.Client.Common.Office;

namespace Evdavex.Client.Common.Service.FileTransfer.Handlers
{
  public interface ICheckoutHandler
  {
    void HandleCheckout(IOfficeWrappedObject document);
  }
}
