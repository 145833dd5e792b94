namespace Evdavex.Client.Tools.Services
{
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.ComponentModel.Composition;
	using Evdavex.Common;

	/// <summary>
	/// Provides functionality to check for application instances.
	/// </summary>
	[Export(typeof(IProcessRunningService))]
	public class ProcessRunningService : IProcessRunningService
	{
		/// <summary>
		/// Checks if the application with the given name is running.
		/// </summary>
		/// <param name="appName">with or without ".exe" at the end</param>
		/// <returns>
		///   <c>true</c> if the application with the given <paramref name="appName"/> is running; otherwise, <c>false</c>.
		/// </returns>
		public bool CheckIfApplicationIsRunning(string appName)
		{
			// The extension is stripped because process names are reported without ".exe".
			bool notRunningInReleaseMode = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(appName)).Any();

			// for visual studio debug mode
			bool notRunningInDebugMode = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(appName) + ".vshost").Any();

			// Despite their names, each flag is true when a matching process was found.
			return notRunningInReleaseMode || notRunningInDebugMode;
		}

		/// <summary>
		/// Checks if the application "Evdavex.Client.Application.exe" is running.
		/// </summary>
		/// <returns>
		///   true, if the application "Evdavex.Client.Application.exe" is running; otherwise, false.
		/// </returns>
		public bool CheckIfApplicationEvdavexSecureClientIsRunning()
		{
			return this.CheckIfApplicationIsRunning("Evdavex.Client.Application.exe");
		}
	}
}
