/*
 * Has the same shape as the ServerOperations result wrapper, but Result is a RequestResultCode.
 * The two interfaces are distinct types and cannot be used in place of each other.
 */
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.ServerOperations.Services;

namespace Evdavex.Client.Common.Service
{
  public interface IServerRequestResult<out T>
  {
    T Data { get; }

    IServerException Error { get; }

    RequestResultCode Result { get; }
  }
}
