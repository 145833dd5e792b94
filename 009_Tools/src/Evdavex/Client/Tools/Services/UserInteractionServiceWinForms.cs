/*
 * Shows translated message boxes through Windows Forms and turns the clicked button into a
 * UserInteractionResult. Each public method runs title and message through Transform with the
 * caller's useStringsAsKey flag, then calls MessageBox.Show with the owner from GetOwner and the
 * TOPMOST options value. The question methods also map defaultResult to a default button and pass
 * the DialogResult through Convert.
 */
using System.Windows.Forms;
using System.ComponentModel.Composition;
using Evdavex.Common;
using Evdavex.Globalization;

namespace Evdavex.Client.Tools.Services
{
	/// <summary>
	/// Registered under the contract name WinForms, so an import that asks for
	/// IUserInteractionService by that name gets this class rather than the WPF one.
	/// </summary>
	[Export("WinForms", typeof(IUserInteractionService))]
	public class UserInteractionServiceWinForms : UserInteractionServiceGeneric<System.Windows.Forms.Form>
    {
		/// <summary>
		/// Cast to MessageBoxOptions and handed to every MessageBox.Show call here, so all dialogs
		/// from this class share the same options.
		/// </summary>
		private const MessageBoxOptions TOPMOST = (MessageBoxOptions)0x40000;
		
		[ImportingConstructor]
		public UserInteractionServiceWinForms(ITranslationService translationService)
			: base(translationService)
		{
		}

		/// <summary>
		/// Shared by the three plain notifications. It takes title before message, while the public
		/// methods take message first and swap the two on the call.
		/// </summary>
		private void Notify(string title, string message, MessageBoxIcon icon, Wrappers.IWindowWrapper owner, bool useStringsAsKey)
		{
			var texts = Transform(title, message, useStringsAsKey);
			MessageBox.Show(GetOwner(owner), texts.Message, texts.Title, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, TOPMOST);
		}

		public override void NotifyInformation(string message, string title, Wrappers.IWindowWrapper owner = null, bool useStringsAsKey = true)
		{
			this.Notify(title, message, MessageBoxIcon.Information, owner, useStringsAsKey);
		}

		public override void NotifyWarning(string message, string title, Wrappers.IWindowWrapper owner = null, bool useStringsAsKey = true)
		{
			this.Notify(title, message, MessageBoxIcon.Warning, owner, useStringsAsKey);
		}

		public override void NotifyError(string message, string title, Wrappers.IWindowWrapper owner = null, bool useStringsAsKey = true)
		{
			this.Notify(title, message, MessageBoxIcon.Error, owner, useStringsAsKey);
		}

		public override UserInteractionResult NotifyQuestionOKCancel(string message, string title, UserInteractionResult defaultResult, Wrappers.IWindowWrapper owner = null, bool useStringsAsKey = true)
		{
			var texts = Transform(title, message, useStringsAsKey);
			// Only Cancel picks the second button; any other value, including Yes or None, leaves
			// OK as the default.
			var winFormsResult = (defaultResult == UserInteractionResult.Cancel) ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1;
			DialogResult result = MessageBox.Show(GetOwner(owner), texts.Message, texts.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, winFormsResult, TOPMOST);
			return Convert(result);
		}

		public override UserInteractionResult NotifyQuestionYesNo(string message, string title, UserInteractionResult defaultResult, Wrappers.IWindowWrapper owner = null, bool useStringsAsKey = true)
		{
			var texts = this.Transform(title, message, useStringsAsKey);
			var winFormsResult = (defaultResult == UserInteractionResult.No) ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1;
			DialogResult result = MessageBox.Show(GetOwner(owner), texts.Message, texts.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, winFormsResult, TOPMOST);
			return Convert(result);
		}

		public override UserInteractionResult NotifyQuestionYesNoCancel(string message, string title, UserInteractionResult defaultResult, Wrappers.IWindowWrapper owner = null, bool useStringsAsKey = true)
		{
			var texts = Transform(title, message, useStringsAsKey);
			// Yes maps to Button1 and No to Button2. Every other value, such as OK or Cancel, maps
			// to Button3, which is Cancel in a YesNoCancel box.
			var winFormsResult = (defaultResult == UserInteractionResult.Yes) ? MessageBoxDefaultButton.Button1 :
				(defaultResult == UserInteractionResult.No) ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button3;

			DialogResult result = MessageBox.Show(GetOwner(owner), texts.Message, texts.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, winFormsResult, TOPMOST);

			return Convert(result);
		}
	}
}
