/*
 * A TabPage whose title comes from a translation key; setting the key keeps it for the getter and
 * replaces the tab's Text with the translated string.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Evdavex.Client.Tools.DesignTimeWrapper;

namespace Evdavex.Client.Office.Core.Accessibility
{
    public class EvdavexTabPage : TabPage
    {
        /// <summary>
        /// This default is never translated, because a field initializer bypasses the setter below.
        /// </summary>
        private string textKeyTabPageName = "My TabPage";

        /// <summary>
        /// Sets and gets the Key for the TabPageName
        /// </summary>
        [Category("Evdavex"),
         DescriptionAttribute("TestKey for the tabpage title (used by translation service)"),
         Browsable(true),
         EditorBrowsableAttribute(EditorBrowsableState.Always)
        ]
        public string TextKeyTabPageName
        {
            set {
                textKeyTabPageName = value;
                // Each assignment retranslates, so setting the same key again picks up a changed
                // translation; editing Text directly leaves the stored key unchanged.
                Text = Translator.Translate(value);
            }
            get {
                return textKeyTabPageName;
            }
        }
    }
}
