/*
 * Exposes a WinForms DateTimePicker as IDateTimePicker, passing the screen-reader name and
 * description straight through to the control's inherited accessibility properties.
 */
using System.Windows.Forms;
using Evdavex.Client.Common.Accessibility;


namespace Evdavex.Client.Office.Core.Accessibility
{
    public class EvdavexDateTimePicker : DateTimePicker, IDateTimePicker
    {
        #region IScreenReaderControl Members

        /// <summary>
        /// The explicit implementation keeps no copy; each get or set goes to the Control property.
        /// </summary>
        string IScreenReaderControl.AccessibleDescription
        {
            get { return this.AccessibleDescription; }
            set { this.AccessibleDescription = value; }
        }

        string IScreenReaderControl.AccessibleName
        {
            get { return this.AccessibleName; }
            set { this.AccessibleName = value; }
        }

        #endregion
    }
}
