/*
 * A covariant result wrapper, so an IServerRequestResult<string> can be used where an
 * IServerRequestResult<object> is expected.
 */
using Evdavex.Client.Common.ServerOperations.Enums;

namespace Evdavex.Client.Common.ServerOperations.Services
{
  public interface IServerRequestResult<out T>
  {
    T Data { get; }

    IServerException Error { get; }

    ServerOperationRequestResult Result { get; }
  }
}
