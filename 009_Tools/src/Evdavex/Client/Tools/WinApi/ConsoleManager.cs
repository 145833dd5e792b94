namespace Evdavex.Client.Tools.WinApi
{
	using static Evdavex.Client.Tools.WinApi.Kernel32.NativeMethods;
	using static Evdavex.Client.Tools.WinApi.User32.NativeMethods;
	using System.Diagnostics;

	/// <summary>
	/// Manages the console.
	/// </summary>
	public static class ConsoleManager
	{
		/// <summary>
		/// Gets the console.
		/// </summary>
		public static void GetConsole()
		{
			// don't presume that conhost is being used
			int outPid;
			// The foreground window belongs to whatever hosts the launching shell, so its owning
			// process decides whether to attach or allocate.
			User32DllImport.GetWindowThreadProcessId(User32DllImport.GetForegroundWindow(), out outPid);

			// get the process
			Process lp = Process.GetProcessById(outPid);
			// Only a foreground process named exactly "cmd" is attached to; any other host gets a
			// fresh console.
			if (lp.ProcessName == "cmd")
			{
				// attach to that console window
				Kernel32DllImport.AttachConsole(lp.Id);
			}
			else
			{
				// create a new console (conhost)
				Kernel32DllImport.AllocConsole();
			}
		}

		/// <summary>
		/// Releases the console.
		/// </summary>
		public static void ReleaseConsole()
		{
			Kernel32DllImport.FreeConsole();
		}
	}
}
