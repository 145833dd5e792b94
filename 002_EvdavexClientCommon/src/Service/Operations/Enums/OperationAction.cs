namespace Evdavex.Client.Common.Service.Operations.Enums
{
  public enum OperationAction
  {
    Checkout,
    Checkin,
    Save,
    Close,
    UndoCheckout,
    CheckoutOperation = Checkout,
    CheckOut = Checkout,
    CheckoutRevision = Checkout,
    CheckinOperation = Checkin,
    SaveOperation = Save,
    CloseOperation = Close,
    UndoCheckoutOperation = UndoCheckout,
    UndoCheckoutOperations = UndoCheckout,
    Cancel = UndoCheckout
  }
}
