namespace Evdavex.Client.Tools.WinApi
{
	using static Evdavex.Client.Tools.WinApi.User32.NativeMethods;
	using System;
	using System.Runtime.InteropServices;
	using System.Globalization;
	using static Evdavex.Client.Tools.WinApi.Kernel32.NativeMethods;

	/// <summary>
	/// Gets the idle time.
	/// </summary>
	public static class IdleTimeFinder
	{
		/// <summary>
		/// Gets the idle time.
		/// </summary>
		/// <returns>The idle time</returns>
		public static uint GetIdleTime()
		{
			LastInputInfo lastInputInfo = new LastInputInfo();

			// cbSize must be set before the call or GetLastInputInfo rejects the structure.
			lastInputInfo.cbSize = (uint)Marshal.SizeOf(lastInputInfo);
			// The return value is ignored here, so on failure dwTime stays zero and the result is
			// simply the tick count.
			User32DllImport.GetLastInputInfo(ref lastInputInfo);

			// Both values are unsigned milliseconds, so the subtraction stays correct across the
			// tick count wrap; for example 5 minus 4294967290 yields 11.
			lastInputInfo.dwTime = (uint)Environment.TickCount - lastInputInfo.dwTime;

			return lastInputInfo.dwTime;
		}

        /// <summary>
        /// Gets the last input time.
        /// </summary>
        /// <returns>the time of the last activity in the desktop windows since win-start</returns>
        public static long GetLastInputTime()
        {
            LastInputInfo lastInputInfo = new LastInputInfo();
            lastInputInfo.cbSize = (uint)Marshal.SizeOf(lastInputInfo);
            bool success = User32DllImport.GetLastInputInfo(ref lastInputInfo);
            if (!success)
            {
                // The error code is only carried as the message text of a plain Exception.
                throw new Exception(Kernel32DllImport.GetLastError().ToString(CultureInfo.CurrentCulture));
            }

            return lastInputInfo.dwTime;
        }
	}
}
