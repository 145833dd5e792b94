using System;

namespace Evdavex.Client.Tools.Extensions
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// These setters run on the control's UI thread, so they may be called from any thread.
	/// </summary>
	public static class ControlExtension
	{
		/// <summary>
		/// Sets the enabled state.
		/// </summary>
		/// <param name="control">The control.</param>
		/// <param name="enabled">if set to true then the control is enabled.</param>
		public static void SetEnabled(this Control control, Boolean enabled)
		{
			control.UIThread(() => control.Enabled = enabled);
		}

		/// <summary>
		/// Sets the visible state.
		/// </summary>
		/// <param name="control">The control.</param>
		/// <param name="visible">if set to true then the control is visible.</param>
		public static void SetVisible(this Control control, Boolean visible)
		{
			control.UIThread(() => control.Visible = visible);
		}

		/// <summary>
		/// Runs the code on the UI thread of the control.
		/// </summary>
		/// <param name="control">The control.</param>
		/// <param name="code">The code.</param>
		public static void UIThread(this Control control, MethodInvoker code)
		{
			// Invoke blocks until the UI thread has run the code, so the change has taken effect
			// on return. Waiting on the calling thread from the UI thread deadlocks.
			if (control.InvokeRequired)
			{
				control.Invoke(code);
				return;
			}

			code.Invoke();
		}
	}
}
