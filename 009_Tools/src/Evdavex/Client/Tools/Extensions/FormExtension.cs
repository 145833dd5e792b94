namespace Evdavex.Client.Tools.Extensions
{
	using System.Windows.Forms;

	public static class FormExtension
	{
		/// <summary>
		/// Runs the code on the UI thread of the form.
		/// </summary>
		/// <param name="form">The form.</param>
		/// <param name="code">The code.</param>
		public static void UIThread(this Form form, MethodInvoker code)
		{
			// Invoke blocks the caller until the form's thread has run the code.
			if (form.InvokeRequired)
			{
				form.Invoke(code);
				return;
			}

			code.Invoke();
		}
	}
}
