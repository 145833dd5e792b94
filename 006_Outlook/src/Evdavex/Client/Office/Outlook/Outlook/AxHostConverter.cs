/*
 * Converts between System.Drawing images and OLE IPictureDisp objects by reaching AxHost's
 * protected conversion helpers through a subclass. A single instance is created lazily on first
 * access to Instance, and every method forwards to those helpers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evdavex.Client.Office.Outlook.Outlook
{
    //Hiding public constructor
    public class AxHostConverter : AxHost
    {
        /// <summary>
        /// Holds the instance created on the first Instance read and returned on every read after
        /// that.
        /// </summary>
        private static AxHostConverter _axHostConverter;

        //Use singleton pattern
        private AxHostConverter()
            : base(String.Empty)
        {
        }

        public static AxHostConverter Instance
        {
            get
            {
                AxHostConverter axHostConverter = _axHostConverter;
                if (axHostConverter == null)
                {
                    axHostConverter = new AxHostConverter();
                    _axHostConverter = axHostConverter;
                }
                return axHostConverter;
            }
        }

        /// <summary>
        /// Does the same conversion as ImageToPictureDisp.
        /// </summary>
        public stdole.IPictureDisp GetIPicture(Image image)
        {
            return (stdole.IPictureDisp)GetIPictureDispFromPicture(image);
        }

        public stdole.IPictureDisp ImageToPictureDisp(Image image)
        {
            return (stdole.IPictureDisp)GetIPictureDispFromPicture(image);
        }

        public Image PictureDispToImage(stdole.IPictureDisp pictureDisp)
        {
            // Reverses ImageToPictureDisp, returning a managed Image for an OLE picture.
            return GetPictureFromIPicture(pictureDisp);
        }
    }
}
