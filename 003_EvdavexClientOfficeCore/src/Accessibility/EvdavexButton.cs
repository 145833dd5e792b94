/*
 * A WinForms button whose caption and screen-reader name come from translation keys. Setting
 * TextKeyName or TextKeyAccessibleName stores the key and at once writes the translated string
 * into the base Text or AccessibleName. The plain Text and AccessibleName are hidden from the
 * designer and IntelliSense so that only the keys get set there. Pressing Return while the button
 * has focus raises a click.
 */
using System.Windows.Forms;
using Evdavex.Client.Common.Accessibility;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Office.Core.DesignTimeWrapper;


namespace Evdavex.Client.Office.Core.Accessibility
{
    public class EvdavexButton : Button, IButton
    {
        /// <summary>
        /// Keys start empty rather than null, so the getters return an empty string before any key
        /// is set.
        /// </summary>
        private string textKeyName = string.Empty;
        private string textkeyAccessibleName = string.Empty;

        public EvdavexButton() : base()
        {
            // PreviewKeyDown is raised before the normal key handling, which lets Return be caught
            // here for every instance.
            PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(OnPreviewKeyPress);
        }

        /// <summary>
        /// the text, (hides base member, to prevent multiple setting by designer)
        /// </summary>
        [System.ComponentModel.Category("Evdavex")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Writes go straight to the base, so assigning Text directly leaves TextKeyName
                // holding its old key.
                base.Text = value;
            }
        }

        /// <summary>
        /// the accessible name (hides base member, to prevent multiple setting by designer)
        /// </summary>
        [System.ComponentModel.Category("Evdavex")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public new string AccessibleName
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

        /// <summary>
        /// the textkey for the text (used by translation service)
        /// </summary>
        [System.ComponentModel.Description("TestKey for the text (used by translation service)")]
        [System.ComponentModel.Category("Evdavex")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public string TextKeyName
        {
            get
            {
                return this.textKeyName;
            }

            set
            {
                // The key is stored and translated once, at set time; a later language change does
                // not refresh the caption until the key is assigned again.
                this.textKeyName = value;
                // A null or empty key clears the caption instead of asking the translation service
                // to translate an empty key.
                base.Text = string.IsNullOrEmpty(value) ? string.Empty : DesignTime.TranslationService.Translate(value);
            }
        }

        /// <summary>
        /// the textkey for the screen reader support
        /// </summary>
        [System.ComponentModel.Description("TestKey for the screen reader support")]
        [System.ComponentModel.Category("Evdavex")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public string TextKeyAccessibleName
        {
            get
            {
                return this.textkeyAccessibleName;
            }

            set
            {
                this.textkeyAccessibleName = value;
                // Same rule for the screen-reader name: a null or empty key gives an empty
                // AccessibleName.
                base.AccessibleName = string.IsNullOrEmpty(value) ? string.Empty : DesignTime.TranslationService.Translate(value);
            }
        }

        /// <summary>
        /// Performs a click when the return key is pressed.
        /// </summary>
        protected void OnPreviewKeyPress(object sender, PreviewKeyDownEventArgs previewKeyDownEventArgs)
        {
            // Only Return triggers the click here; every other key is left to the base button's
            // handling.
            if (previewKeyDownEventArgs.KeyCode == Keys.Return)
            {
                PerformClick();
            }
        }

        #region IButton Members

        /// <summary>
        /// Explicit implementation that forwards the interface's description to the control's own
        /// AccessibleDescription, untranslated.
        /// </summary>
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

        #endregion
    }
}
