using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evdavex.Client.Tools.Extensions;

namespace Evdavex.Client.Office.Core.Forms
{
	/// <summary>
	/// Invoker form can be used as a Control of type form. It can be used for UIThread.
	/// </summary>
	/// <remarks>
	/// This is the purest form of an invoker FROM, no field or any other non-invoker related members are allowed.
	/// </remarks>
	public class InvokerForm : Form
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="InvokerForm"/> class.
		/// </summary>
		public InvokerForm()
		{
			// The form is almost fully transparent, so it is barely visible even if it is shown.
			// It exists only to give work a thread to run on.
			Opacity = 0.01;
		}


		/// <summary>
		/// Gets the Dpi value of the screen
		/// </summary>
		/// <returns>The Dpi value</returns>
		public int Dpi {
			get {
				// Returns the vertical DPI of a Graphics created for this form, truncated to an
				// int. For example, 96.0 becomes 96.
				return (int)CreateGraphics().DpiY;
			}
		}


		/// <summary>
		/// Queues the action for asynchronous execution on the thread of the invoker form
		/// </summary>
		/// <param name="action">The MethodInvoker to execute</param>
		public void DelayedUIThread(MethodInvoker action)
		{
			// Returns at once; the action runs later on the thread that owns this form's handle.
			// Unlike UIThread, it never runs inline.
			BeginInvoke(action);
		}

		/// <summary>
		/// Executes a MethodInvoker action on the UI thread of the invoker form
		/// </summary>
		/// <param name="action">The action</param>
		public void UIThread(MethodInvoker action)
		{
			FormExtension.UIThread(this, action);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(InvokerForm));
			SuspendLayout();
			ClientSize = new Size(284, 261);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "InvokerForm";
			ResumeLayout(false);
		}
	}
}
