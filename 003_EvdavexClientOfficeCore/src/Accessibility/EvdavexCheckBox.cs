/*
 * A WinForms check box implementing ICheckBox; its explicit IScreenReaderControl members forward
 * the accessible name and description straight to the base control's properties, with no
 * translation involved.
 */
using System.Windows.Forms;
using Evdavex.Client.Common.Accessibility;


namespace Evdavex.Client.Office.Core.Accessibility
{
    public class EvdavexCheckBox : CheckBox, ICheckBox
    {
        string IScreenReaderControl.AccessibleDescription
        {
            get
            {
                return base.AccessibleDescription;
            }
            set
            {
                base.AccessibleDescription = value;
            }
        }

        string IScreenReaderControl.AccessibleName
        {
            get
            {
                return base.AccessibleName;
            }
            set
            {
                base.AccessibleName = value;
            }
        }

    }
}
