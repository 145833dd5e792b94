/*
 * Declares a single callback that takes a control and a parameter array and returns an object.
 */
namespace Evdavex.Client.Office.Powerpoint.Ribbon
{
    internal interface IRibbonControlCallbacks
    {
        object GetControlInformation(object control, object[] parameters);
    }
}
