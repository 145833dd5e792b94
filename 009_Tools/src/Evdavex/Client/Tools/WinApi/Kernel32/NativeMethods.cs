using System.Runtime.InteropServices;

namespace Evdavex.Client.Tools.WinApi.Kernel32
{
    /// <summary>
    /// Provides access to appropriate unmanaged native methods.
    /// </summary>
    public static class NativeMethods
    {
        /// <summary>
        /// Provides access to Kernel32.dll
        /// </summary>
        public static class Kernel32DllImport
        {
            /// <summary>
            /// Retrieves the calling thread's last-error code value. The last-error code is maintained on a per-thread basis. Multiple threads do not overwrite each other's last-error code.
            /// </summary>
            /// <returns>
            /// The calling thread's last-error code value. Functions set this value by calling the SetLastError function.
            /// </returns>
            [DllImport("Kernel32.dll")]
            public static extern uint GetLastError();

            /// <summary>
            /// Allocates a new console for the calling process.
            /// </summary>
            /// <returns>
            /// If the function succeeds, the return value is nonzero.
            /// If the function fails, the return value is zero. 
            /// </returns>
            [DllImport("Kernel32.dll", SetLastError = true)]
            public static extern bool AllocConsole();

            /// <summary>
            /// Detaches the calling process from its console.
            /// </summary>
            /// <returns>
            /// If the function succeeds, the return value is nonzero.
            /// If the function fails, the return value is zero.
            /// </returns>
            [DllImport("Kernel32.dll", SetLastError = true)]
            public static extern bool FreeConsole();

            /// <summary>
            /// Attaches the calling process to the console.
            /// </summary>
            /// <param name="processId">
            /// The identifier of the process whose console is to be attached to the calling process.
            /// </param>
            /// <returns>
            /// If the function succeeds, the return value is nonzero. 
            /// If the function fails, the return value is zero.
            /// </returns>
            [DllImport("Kernel32.dll", SetLastError = true)]
            public static extern bool AttachConsole(int processId);
        }
    }
}
