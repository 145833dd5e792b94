/*
 * A TabControl that starts with a fixed bold font and hides Font from the designer and
 * IntelliSense, so every instance keeps the font set in the constructor unless code assigns
 * another.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Evdavex.Client.Office.Core.Accessibility
{
    public class EvdavexTabControl : TabControl
    {
        public EvdavexTabControl() : base()
        {
            // 9.75 points in GraphicsUnit.Point, with a GDI charset byte of 0.
            Font = new Font("Arial Unicode MS", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// Sets and gets the font for the TabControl
        /// </summary>
        [Category("Evdavex"),
         DescriptionAttribute("Font for the TabControl"),
         Browsable(false),
         EditorBrowsableAttribute(EditorBrowsableState.Never)
        ]
        public new Font Font
        {
            set { base.Font = value; }
            get { return base.Font; }
        }
    }
}
