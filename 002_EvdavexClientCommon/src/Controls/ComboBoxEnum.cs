namespace Evdavex.Client.Common.Controls
{
    using System.Windows.Forms;
    
    /// <summary>
    /// This class extends combobox enum functionality.
    /// </summary>
    public class ComboBoxEnum : ComboBox
    {
        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxEnum" /> class.
        /// </summary>
        public ComboBoxEnum()
        {
        }
        #endregion
    }
}
