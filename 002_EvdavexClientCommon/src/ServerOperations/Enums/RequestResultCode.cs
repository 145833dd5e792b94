/*
 * There are two real values, OK = 1 and Exception = 2, and the rest are aliases; zero, the default
 * value, names neither.
 */
namespace Evdavex.Client.Common.ServerOperations.Enums
{
    public enum RequestResultCode
    {
        OK = 1,
        Exception = 2,
        Success = OK,
        Succeeded = OK,
        Successful = OK,
        SUCCESS = OK,
        Ok = OK,
        Error = Exception,
        Failed = Exception,
        FAILURE = Exception
    }
}
