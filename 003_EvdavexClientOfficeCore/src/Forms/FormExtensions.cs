using System.Windows.Forms;
using Evdavex.Client.Common.Controls;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Tools.Helpers;

namespace Evdavex.Client.Office.Core.Forms
{
	public static class FormExtensions
	{
		/// <summary>
		/// Supports title pattern which is query if we want to set the product name as prefix of our dialog title
		/// </summary>
		/// <param name="textkeyDialogName">key of the title suffix</param>
		/// <returns>pattern is "product title"+" - "+title</returns>
		public static string GetTitle(string textkeyDialogName)
		{
			// The title is built from the "DefaultDialogTitlePattern" translation and the
			// translated dialog key, so changing that pattern changes the title of every dialog
			// that uses this helper.
			return WindowsFormTitleUtil.GetTitle(DesignTime.TranslationService, "DefaultDialogTitlePattern", textkeyDialogName);
		}

		public static void SetTitle(this Form form, string textkeyDialogName)
		{
			form.Text = GetTitle(textkeyDialogName);
		}

		/// <summary>
		/// This overload is for callers that hold only the credentials dialog interface, which
		/// exposes a Title setter instead of Form.Text.
		/// </summary>
		public static void SetTitle(this IGetCredentialsDialog form, string textkeyDialogName)
		{
			form.Title = GetTitle(textkeyDialogName);
		}
	}
}
