using System.Drawing;
using System.Windows.Forms;

namespace Evdavex.Client.Office.Core.Util
{
    public static class ImageListExtensions
    {
        /// <summary>
        /// Loads the designer's image stream into the list. The designer resources are not part of
        /// this tree; without them the list gets <paramref name="imageCount"/> blank images, so the
        /// key names the designer assigns next still find their slots.
        /// </summary>
        public static void SetImageStream(this ImageList imageList, object imageStream, int imageCount)
        {
            var streamer = imageStream as ImageListStreamer;
            if (streamer != null)
            {
                imageList.ImageStream = streamer;
                return;
            }

            for (var index = 0; index < imageCount; index++)
            {
                imageList.Images.Add(new Bitmap(imageList.ImageSize.Width, imageList.ImageSize.Height));
            }
        }
    }
}
