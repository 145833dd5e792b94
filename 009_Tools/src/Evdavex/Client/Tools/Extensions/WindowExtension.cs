using System;

namespace Evdavex.Client.Tools.Extensions
{
	using System;
	using System.Windows;
	using System.Windows.Interop;

	public static class WindowExtension
	{
		/// <summary>
		/// Gets the window handle.
		/// </summary>
		/// <param name="dialog">The dialog.</param>
		/// <returns></returns>
		public static IntPtr GetHandle(this Window dialog)
		{
			// A null window yields IntPtr.Zero instead of throwing.
			if (dialog == null)
			{
				return IntPtr.Zero;
			}

			// Handle is IntPtr.Zero until the window's native source exists, which is before the
			// window has been shown.
			return new WindowInteropHelper(dialog).Handle;
		}
	}
}
