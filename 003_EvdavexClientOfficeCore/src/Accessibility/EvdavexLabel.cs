/*
 * A Label whose text comes from a translation key: assigning the key stores it and replaces the
 * visible Text with the translator's result.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Evdavex.Client.Tools.DesignTimeWrapper;

namespace Evdavex.Client.Office.Core.Accessibility
{
    public class EvdavexLabel : Label
    {
        /// <summary>
        /// The field initializer does not run the setter, so this default key is never translated
        /// and Text stays at its own default.
        /// </summary>
        private string textKeyLabel = "My Label";

        /// <summary>
        /// Sets and gets the Key for the Label
        /// </summary>
        [Category("Evdavex"),
         DescriptionAttribute("TestKey for the label (used by translation service)"),
         Browsable(true),
         EditorBrowsableAttribute(EditorBrowsableState.Always)
        ]
        public string TextKeyLabel
        {
            set {
                textKeyLabel = value;
                // Text is overwritten on each key assignment, while later direct changes to Text
                // leave the stored key untouched.
                Text = Translator.Translate(value);
            }
            get {
                return textKeyLabel;
            }
        }
    }
}
