/*
 * Wraps the WinForms ComboBox so forms can use it through the IComboBox interface; the accessible
 * name and description a screen reader uses are read and written straight on the control's own
 * properties.
 */
using System.Windows.Forms;
using Evdavex.Client.Common.Accessibility;


namespace Evdavex.Client.Office.Core.Accessibility
{
    public class EvdavexComboBox : ComboBox, IComboBox
    {
        #region IComboBox Members

        public bool ItemsAreEditable
        {
            get
            {
                // DropDownList only lets the user pick an existing entry, so only that style
                // reports false; Simple and DropDown accept typed text.
                return this.DropDownStyle != ComboBoxStyle.DropDownList;
            }
        }

        #endregion

        #region IScreenReaderControl Members

        /// <summary>
        /// The explicit interface members forward to the inherited Control properties, so a value
        /// set through IScreenReaderControl is the same one the designer shows.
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
