using System.Drawing;
using System.Windows.Forms;

namespace Evdavex.Client.Office.Core.Util
{
    /// <summary>
    /// A label showing an image beside its text: when it sizes itself it leaves room for the image,
    /// so image (ImageAlign) and text (TextAlign) do not overlap.
    /// </summary>
    public class ImageLabel : Label
    {
        public override Size GetPreferredSize(Size proposedSize)
        {
            var size = base.GetPreferredSize(proposedSize);
            if (Image == null)
            {
                return size;
            }

            return new Size(size.Width + Image.Width + Padding.Horizontal, System.Math.Max(size.Height, Image.Height + Padding.Vertical));
        }
    }
}
