/*
 * Gets native window handles for WinForms windows and controls, WPF windows and processes. Every
 * read goes through SafeGetHandle, so a failure comes back as IntPtr.Zero.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Windows;
using System.Windows.Forms;
using Evdavex.Client.Tools.Extensions;

namespace Evdavex.Client.Tools.Services
{
	[Export(typeof(IWindowHandleService))]
	public class WindowHandleService : IWindowHandleService
    {
		/// <summary>
		/// Swallows any exception from the getter, so a null argument or a process that has exited
		/// yields IntPtr.Zero. Callers must treat zero as no handle.
		/// </summary>
		internal static IntPtr SafeGetHandle(Func<IntPtr> getter)
		{
			try
			{
				return getter();
			}
			catch (Exception)
			{
				return IntPtr.Zero;
			}
		}
        
		public IntPtr GetHandle(IWin32Window win32Window)
		{
			return SafeGetHandle(() => win32Window.Handle);
		}

		public IntPtr GetHandle(Form dialog)
		{
			return SafeGetHandle(() => dialog.Handle);
		}

		public IntPtr GetHandle(Control control)
		{
			return SafeGetHandle(() => control.Handle);
		}

		public IntPtr GetHandle(Window dialog)
		{
			return SafeGetHandle(() => dialog.GetHandle());
		}

		public IntPtr GetHandle(Process process)
		{
			return SafeGetHandle(() => process.MainWindowHandle);
		}
	}
}
