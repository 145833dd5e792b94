namespace Evdavex.Client.Tools.Services
{
	using static Evdavex.Client.Tools.WinApi.Kernel32.NativeMethods;
	using System.Diagnostics;
	using System.IO;

	/// <summary>
	/// Manages a process.
	/// </summary>
	public static class ProcessService
	{
		/// <summary>
		/// Starts a process.
		/// </summary>
		/// <param name="processName">Name of the process.</param>
		/// <param name="fullnameApplicationExe">The fullname application exe.</param>
		/// <param name="standardOutput">The standard output.</param>
		/// <param name="standardError">The standard error.</param>
		/// <param name="processArgs">The process args.</param>
		/// <returns>The started process</returns>
		public static Process StartProcess(string processName, string fullnameApplicationExe, out TextReader standardOutput, out TextReader standardError, string processArgs = "")
		{
			Process process = new Process();

			// The executable path is used as given; processName is not used.
			process.StartInfo = new ProcessStartInfo(fullnameApplicationExe, processArgs);
			// Redirecting the standard streams requires UseShellExecute to be false.
			process.StartInfo.UseShellExecute = false;
			process.StartInfo.RedirectStandardOutput = true;
			process.StartInfo.RedirectStandardError = true;

			process.Start();

			// The caller must keep draining both readers, or a child that fills an output pipe can
			// block.
			standardOutput = process.StandardOutput;
			standardError = process.StandardError;

			return process;
		}
	}
}
