/*
 * An outcome code: OK is 1 and Exception is 2, while the default zero is neither.
 */
namespace Evdavex.Client.Common.ServerOperations.Enums
{
    public enum ServerOperationRequestResult
    {
        OK = 1,
        Exception = 2
    }
}
