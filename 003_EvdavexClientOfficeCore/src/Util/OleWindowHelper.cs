using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;

namespace Evdavex.Client.Office.Core.Util
{
    /// <summary>
    /// Hilfsmethoden für OLE-Integration mit .NET Fenstern.
    /// </summary>
    public class OleWindowHelper
    {
        #region Interface und Delegates

        // Das Interface, das zur Umwandlung von IOleWindow benötigt wird
        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00000114-0000-0000-C000-000000000046")]
        public interface IOleWindow
        {
            /// <summary>
            /// Returns the native window handle behind a COM object that implements IOleWindow.
            /// </summary>
            void GetWindow(out IntPtr phwnd);
            void ContextSensitiveHelp([In] bool enterMode);
        }

        // Delegate und Funktionen zur Enumeration der Childfenster eines Fensters
        public delegate bool WindowEnumDelegate(IntPtr hwnd, IntPtr pointer);

        #endregion

        #region Native Helper Functions

        [DllImport("user32.dll")]
        public extern static int EnumChildWindows(IntPtr hwnd, WindowEnumDelegate del, IntPtr i);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public extern static int GetClassName(IntPtr wnd, StringBuilder className, int maxCount);

        [DllImport("user32.dll")]
        public extern static int GetWindowText(IntPtr wnd, StringBuilder title, int count);

        [DllImport("user32.dll")]
        public extern static bool SetFocus(IntPtr wnd);

        [DllImport("user32.dll")]
        public extern static bool SetForegroundWindow(IntPtr wnd);

        [DllImport("user32.dll")]
        public extern static IntPtr SetActiveWindow(IntPtr wnd);

        [DllImport("user32.dll")]
        public extern static IntPtr GetParent(IntPtr wnd);

        [DllImport("user32.dll")]
        public extern static IntPtr SetWindowPos(IntPtr window, int windowInsertAfter, int x, int y, int cx, int cy, int flags);

        #endregion

        #region Properties

        /// <summary>
        /// Holds the last "_WwG" window found by WindowEnumProc and keeps it until another match
        /// replaces it.
        /// </summary>
        static IntPtr _InspectorEditorPtrWwG;
        /// <summary>
        /// Wird beim Enumerieren mit der WindowEnumProc gesetzt.
        /// </summary>
        public static IntPtr InspectorEditorPtrWwG
        {
            get { return OleWindowHelper._InspectorEditorPtrWwG; }
            set { OleWindowHelper._InspectorEditorPtrWwG = value; }
        }

        #endregion

        #region Window Search Methoden

        // Callbackmethode, in der es einen Cast auf die mit den Pointer übergebene Liste der Fenster gibt und die HWND aufgenommen werden
        public static bool WindowEnumProc(IntPtr hwnd, IntPtr pointer)
        {
            List<IntPtr> windowList = GCHandle.FromIntPtr(pointer).Target as List<IntPtr>;
            if (windowList == null)
                throw new System.InvalidCastException("GCHandle Target could not be cast as List<IntPtr>");

            windowList.Add(hwnd);
            // Search for _WwG which is the name of Inspector.Editor
            StringBuilder className = new StringBuilder(256);
            GetClassName(hwnd, className, 256);
            if (className.ToString().Equals("_WwG"))
                InspectorEditorPtrWwG = hwnd;
            // Returning true keeps enumeration going, so a later "_WwG" overwrites an earlier one.
            return true;
        }
        
        #endregion

    }
}
