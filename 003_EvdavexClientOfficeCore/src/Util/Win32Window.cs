/*
 * Wraps a raw window handle as an IWin32Window, the type Windows Forms accepts as a dialog owner.
 * GetWin32Window obtains that handle from a COM object.
 */
namespace Evdavex.Client.Office.Core.Util
{
    using System;
    using System.Windows.Forms;

    public class Win32Window : IWin32Window
    {
        private readonly IntPtr pointer = IntPtr.Zero;

        public Win32Window(IntPtr pointer)
        {
            this.pointer = pointer;
        }

        public IntPtr Handle
        {
            get
            {
                return pointer;
            }
        }

        /// <summary>
        /// Returns null when the object does not implement IOleWindow or when reading its handle
        /// throws, and logs the exception.
        /// </summary>
        public static Win32Window GetWin32Window(object window)
        {
            try
            {
                // get outlook window pointer object:
                var oleWindow = window as OleWindowHelper.IOleWindow;
                if (oleWindow == null)
                {
                    return null;
                }

                IntPtr hWnd;
                oleWindow.GetWindow(out hWnd);

                return new Win32Window(hWnd);
            }
            catch (Exception ex)
            {
                Core.Logging.Logger.Write("Failed to get window pointer: " + ex);
            }

            return null;
        }
    }
}
