using System.Windows.Forms;


namespace Evdavex.Client.Office.Core.Accessibility
{
    /// <summary>
    /// Adds no behaviour; exists so forms can use a Evdavex type for every control.
    /// </summary>
    public class EvdavexRadioButton : RadioButton
    {
    }
}
