/*
 * Exposes a WinForms TextBox as ITextBox; the screen-reader name and description map one-to-one
 * onto the control's inherited accessibility properties.
 */
using System.Windows.Forms;
using Evdavex.Client.Common.Accessibility;


namespace Evdavex.Client.Office.Core.Accessibility
{
    public class EvdavexTextBox : TextBox, ITextBox
    {
        #region IScreenReaderControl Members

        /// <summary>
        /// No state of its own; both accessors delegate to Control.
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
