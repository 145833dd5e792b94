namespace Evdavex.Client.Tools.Wrappers
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows;
	using System.Windows.Forms;
	using Evdavex.Client.Tools.Services;

	/// <summary>
	/// Wraps a HWND.
	/// </summary>
	public class WindowWrapper : IWindowWrapper, IWin32Window
	{
		/// <summary>
		/// One shared handle service resolves handles for every wrapper, so the form, control and
		/// window constructors all go through it.
		/// </summary>
		private static readonly IWindowHandleService _handleService = new WindowHandleService();
		private readonly object _owner;
		private readonly IntPtr _wHandle;

		private WindowWrapper(IntPtr handle, object owner = null)
		{
			_wHandle = handle;
			// The owner is kept alongside the handle so callers can map the handle back to the
			// object it came from.
			_owner = owner;
		}

		public WindowWrapper(IWin32Window win32Window)
			: this(_handleService.GetHandle(win32Window), win32Window)
		{
		}

		public WindowWrapper(Form form)
			: this(_handleService.GetHandle(form), form)
		{
		}

		public WindowWrapper(Control control)
			: this(_handleService.GetHandle(control), control)
		{
		}

		public WindowWrapper(Window window)
			: this(_handleService.GetHandle(window), window)
		{
		}

		public WindowWrapper(Process process)
			: this(process.MainWindowHandle, process)
		{
		}

		public IntPtr Handle
		{
			get { return _wHandle; }
		}

		public object Owner
		{
			get { return _owner; }
		}
	}
}
