/*
 * Runs whoami, waits for it to exit, then reads all standard output and removes every line break
 * and outer whitespace. Output such as a name followed by a newline comes back as just the name.
 */
using System.IO;
using System.Windows.Forms;
using Evdavex.Client.Tools.Services;

namespace Evdavex.Client.Tools
{
	public static class WhoamiService
    {
		public static string Whoami()
		{
			TextReader errReader;
			TextReader outReader;

			// the who am i process
			var dos = ProcessService.StartProcess("Who Am I", "whoami", out outReader, out errReader);
			dos.WaitForExit();

			var result = outReader.ReadToEnd().Replace(System.Environment.NewLine, string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).Trim();
			
			return result;
		}
    }
}
