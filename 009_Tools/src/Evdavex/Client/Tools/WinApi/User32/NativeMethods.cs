/*
 * Declares P/Invoke signatures for User32.dll calls that read the foreground window, the process
 * owning a window, the time of the last user input and a BOOL system parameter. It also declares
 * the LASTINPUTINFO layout that GetLastInputInfo fills.
 */
using System;
using System.Runtime.InteropServices;

namespace Evdavex.Client.Tools.WinApi.User32
{
    /// <summary>
    /// Provides access to appropriate unmanaged native methods.
    /// </summary>
    public static class NativeMethods
    {
        /// <summary>
        /// The LASTINPUTINFO structure of GetLastInputInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct LastInputInfo
        {
            /// <summary>
            /// Set this to the struct's size in bytes before calling GetLastInputInfo, or the call
            /// fails.
            /// </summary>
            public uint cbSize;
            /// <summary>
            /// Receives the tick count, in milliseconds, of the last input event.
            /// </summary>
            public uint dwTime;
        }

        /// <summary>
        /// Provides access to User32.dll
        /// </summary>
        public static class User32DllImport
        {
            [DllImport("User32.dll")]
            public static extern IntPtr GetForegroundWindow();

            /// <summary>
            /// The return value is the thread ID, and the process ID comes back through processId.
            /// </summary>
            [DllImport("User32.dll", SetLastError = true)]
            public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int processId);

            [DllImport("User32.dll", SetLastError = true)]
            [return: MarshalAs(UnmanagedType.Bool)]
            public static extern bool GetLastInputInfo(ref LastInputInfo lastInputInfo);

            /// <summary>
            /// The value is marshalled by reference as a 4-byte BOOL, so only actions that read or
            /// write a single BOOL fit this signature.
            /// </summary>
            [DllImport("User32.dll", SetLastError = true)]
            [return: MarshalAs(UnmanagedType.Bool)]
            public static extern bool SystemParametersInfo(uint action, uint param, [MarshalAs(UnmanagedType.Bool)] ref bool value, uint winIni);
        }
    }
}
