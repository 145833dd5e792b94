namespace Evdavex.Client.Tools.WinApi
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Evdavex.Client.Tools.Services;
	using static Evdavex.Client.Tools.WinApi.User32.NativeMethods;
	using Evdavex.Common;

    /// <summary>
    /// provides methods and properties to manage the narrator
    /// </summary>
    public static class ScreenReader
    {
		#region Public Properties

		/// <summary>
		/// Gets a value indicating whether this instance is running.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is running; otherwise, <c>false</c>.
		/// </value>
		public static bool IsRunning
        {
            get { return IsScreenReaderRunning(); }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Determines whether the narrator process is running.
        /// </summary>
        /// <returns><c>true</c> if the narrator is running; otherwise, <c>false</c>.</returns>
        private static bool IsScreenReaderRunning()
        {
			// Only the built-in narrator is detected, by process name; other screen readers are
			// not seen here.
			return new ProcessRunningService().CheckIfApplicationIsRunning("narrator.exe");
		}

        /// <summary>
        /// Determines whether a screen reader is running, using the system parameters.
        /// </summary>
        /// <returns><c>true</c> if a screen reader is running; otherwise, <c>false</c>.</returns>
        private static bool IsScreenReaderRunningHallocli()
        {
            bool screenReader = false;
            // 70 is the SPI_GETSCREENREADER action, which reports whether any screen reader has
            // announced itself to the system.
            const uint SPI_GETSCREENREADER = 70;
            if (User32DllImport.SystemParametersInfo(SPI_GETSCREENREADER, 0, ref screenReader, 0) == false)
            {
                // GetLastWin32Error only holds the code if the import sets last error on return.
                throw new Win32Exception(Marshal.GetLastWin32Error(), "error calling SystemParametersInfo");
            }

            return screenReader;
        }
        #endregion
    }
}
