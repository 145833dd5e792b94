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
			: this(MainWindowHandleOf(process), process)
		{
		}

		// Mono does not track Process.MainWindowHandle (it stays 0): the main window of this process
		// is then its active top-level window (the active form, or where no window manager reports
		// one, the form holding the keyboard focus; an owned form stands for its owner), else its
		// first visible top-level form.
		private static IntPtr MainWindowHandleOf(Process process)
		{
			if (process.MainWindowHandle != IntPtr.Zero || process.Id != Process.GetCurrentProcess().Id)
				return process.MainWindowHandle;
			Form active = Form.ActiveForm, first = null;
			foreach (Form form in System.Windows.Forms.Application.OpenForms)
			{
				if (!form.Visible || form.IsDisposed)
					continue;
				if (active == null && form.ContainsFocus)
					active = form;
				if (first == null && form.Owner == null)
					first = form;
			}
			while (active != null && active.Owner != null)
				active = active.Owner;
			active = active ?? first;
			return active == null ? IntPtr.Zero : active.Handle;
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
