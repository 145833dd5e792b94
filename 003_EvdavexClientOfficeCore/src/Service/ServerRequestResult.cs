/*
 * Carries the outcome of a server request. The data constructor sets Success and the error
 * constructor sets Error; the property not given stays at its default, which is null for Error and
 * default(T) for Data.
 */
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.ServerOperations.Services;
using Evdavex.Client.Common.Service;

namespace Evdavex.Client.Office.Core.Service
{
  public class ServerRequestResult<T> : IServerRequestResult<T>
  {
    public ServerRequestResult(T data)
    {
      Data = data;
      Result = RequestResultCode.Success;
    }

    public ServerRequestResult(IServerException exception)
    {
      Error = exception;
      Result = RequestResultCode.Error;
    }

    public T Data { get; private set; }

    public IServerException Error { get; private set; }

    public RequestResultCode Result { get; private set; }
  }
}
