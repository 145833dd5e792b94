/*
 * Names five document operations, numbered 0 to 4 in declared order.
 */
namespace Evdavex.Client.Common.Service.Operations.Enums
{
  public enum OperationAction
  {
    Checkout,
    Checkin,
    Save,
    Close,
    UndoCheckout
  }
}
