using System.Drawing;

namespace Evdavex.Client.Common.Properties
{
    /// <summary>
    /// Images of the common library, read by the ribbon, the task panes and the Outlook status
    /// pane. The image files are not part of the sources, so every member hands out a blank
    /// (transparent) bitmap of the size its name gives, 16 pixels when the name gives none.
    /// </summary>
    public class Resources
    {
        public static Bitmap add_link48 => Blank(48);

        public static Bitmap checkIn_48 => Blank(48);

        public static Bitmap checkOut_48 => Blank(48);

        public static Bitmap contributor_complete_positive => Blank(16);

        public static Bitmap delete => Blank(16);

        public static Bitmap document => Blank(16);

        public static Bitmap document_pdf => Blank(16);

        public static Bitmap folder16 => Blank(16);

        public static Bitmap help_32 => Blank(32);

        public static Bitmap lock_42 => Blank(42);

        public static Bitmap newFolder_aktiv_16 => Blank(16);

        public static Bitmap newFolder_inaktiv_16 => Blank(16);

        public static Bitmap openFile_a48 => Blank(48);

        public static Bitmap options_48 => Blank(48);

        public static Bitmap protectMessage_aktiv_36 => Blank(36);

        public static Bitmap safe_16 => Blank(16);

        public static Bitmap safe_48 => Blank(48);

        public static Bitmap sendLink_aktiv_16 => Blank(16);

        public static Bitmap showProperties_48 => Blank(48);

        public static Bitmap tasks_48 => Blank(48);

        public static Bitmap warning_16 => Blank(16);

        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }
    }
}
