/*
 * Sets screen-reader names on wrapped WinForms controls, but only when the control also implements
 * IScreenReaderControl; otherwise each method returns without changing anything. Plain names are
 * copied as given, required fields get a suffix, and numeric fields get a translated pattern
 * filled with their range.
 */
using Evdavex.Client.Common.Accessibility;
using Evdavex.Client.Office.Core.DesignTimeWrapper;


namespace Evdavex.Client.Office.Core.Accessibility
{
    public class AccesibilityService : IAccessibilityService
    {
        #region IAccessibilityService Members

        public void SetAccessibleName(ITextBox textbox, string description)
        {
            if (textbox is IScreenReaderControl == false) return;

            textbox.AccessibleName = description;
        }

        public void SetRequiredAccessibleName(ITextBox textbox, string description)
        {
            if (textbox is IScreenReaderControl == false) return;

            string requiredText = "Required field";

            // For description "Amount" the name becomes "Amount (Required field)"; the suffix is
            // fixed English text and is not translated.
            textbox.AccessibleName = string.Format("{0} ({1})", description, requiredText);
        }


        public void SetAccessibleName(IButton button, string description)
        {
            if (button is IScreenReaderControl == false) return;

            button.AccessibleName = description;
        }


        public void SetAccessibleName(IComboBox comboBox, string description)
        {
            if (comboBox is IScreenReaderControl == false) return;

            comboBox.AccessibleName = description;
        }

        public void SetAccessibleName(INumericUpDown numericUpDown, string description, string unit)
        {
            if (numericUpDown is IScreenReaderControl == false) return;

            // The translated pattern receives four arguments: description as {0}, unit as {1},
            // Minimum as {2} and Maximum as {3}; a pattern using a higher index makes
            // string.Format throw FormatException.
            numericUpDown.AccessibleName = string.Format(DesignTime.TranslationService.Translate("AccessibleName_NumericUpDown"), description, unit, numericUpDown.Minimum, numericUpDown.Maximum);
        }
	      #endregion
    }
}
