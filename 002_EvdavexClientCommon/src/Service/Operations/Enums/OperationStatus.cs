/*
 * The statuses start at 5, so the default zero matches no member.
 */
namespace Evdavex.Client.Common.Service.Operations.Enums
{
  public enum OperationStatus
  {
    Pending = 5,
    Running = 6,
    Complete = 7,
    Failed = 8
  }
}
