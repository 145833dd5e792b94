namespace Evdavex.Client.Tools.Constants
{
    /// <summary>
    /// Keys for screen reader texts
    /// </summary>
    public static class ScreenReaderKeys
    {
        /// <summary>
        /// The ComboBox screen
        /// </summary>
        public const string ComboBox = "AccessibleName_ComboBox";

        /// <summary>
        /// Usage of a comboBox with a DropDownList
        /// </summary>
        public const string UsageOfAComboBoxDropDownList = "AccessibleName_UsageOfAComboBoxDropDownList";

        /// <summary>
        /// Usage of a comboBox with a DropDown
        /// </summary>
        public const string UsageOfAComboBoxDropDown = "AccessibleName_UsageOfAComboBoxDropDown";

        /// <summary>
        /// ComboBox - Empty Selection
        /// </summary>
        public const string EmptySelection = "AccessibleName_EmptySelection";

        /// <summary>
        /// The numeric up/down text
        /// </summary>
        public const string NumericUpDown = "AccessibleName_NumericUpDown";
    }
}
