/*
 * Shows translated message boxes through WPF, running each dialog inside dispatcher.Invoke so that
 * Transform, GetOwner and MessageBox.Show run wherever IThreadDispatcher executes the delegate.
 * The question methods write the converted MessageBoxResult into a local captured by the lambda
 * and return it once Invoke returns. Unlike the WinForms variant, no MessageBoxOptions are passed.
 */
using System.Windows;
using System.ComponentModel.Composition;
using Evdavex.Common;
using Evdavex.Globalization;

namespace Evdavex.Client.Tools.Services
{
	/// <summary>
	/// Exported under the name WPF, alongside the WinForms variant, so importers select one by
	/// contract name.
	/// </summary>
	[Export("WPF", typeof(IUserInteractionService))]
	public class UserInteractionServiceWpf : UserInteractionServiceGeneric<Window>
	{
        /// <summary>
        /// Set once in the constructor and used by every public method; a null dispatcher makes
        /// each call throw when Invoke is reached.
        /// </summary>
        private readonly IThreadDispatcher dispatcher;

		[ImportingConstructor]
		public UserInteractionServiceWpf(ITranslationService translationService, IThreadDispatcher threadDispatcher)
			: base(translationService)
		{
            dispatcher = threadDispatcher;
		}

		private void Notify(string title, string message, MessageBoxImage image, Wrappers.IWindowWrapper owner, bool useStringsAsKey)
		{
            dispatcher.Invoke(() =>
            {
                var texts = Transform(title, message, useStringsAsKey);
                MessageBox.Show(GetOwner(owner), texts.Message, texts.Title, MessageBoxButton.OK, image);
            });
		}

		public override void NotifyInformation(string message, string title, Wrappers.IWindowWrapper owner = null, bool useStringsAsKey = true)
		{
			// In WPF, Asterisk, Exclamation and Hand share values with Information, Warning and
			// Error, so these three calls show the usual icons.
			this.Notify(title, message, MessageBoxImage.Asterisk, owner, useStringsAsKey);
		}

		public override void NotifyWarning(string message, string title, Wrappers.IWindowWrapper owner = null, bool useStringsAsKey = true)
		{
			this.Notify(title, message, MessageBoxImage.Exclamation, owner, useStringsAsKey);
		}

		public override void NotifyError(string message, string title, Wrappers.IWindowWrapper owner = null, bool useStringsAsKey = true)
		{
			this.Notify(title, message, MessageBoxImage.Hand, owner, useStringsAsKey);
		}

		public override UserInteractionResult NotifyQuestionOKCancel(string message, string title, UserInteractionResult defaultResult, Wrappers.IWindowWrapper owner = null, bool useStringsAsKey = true)
		{
            // Stays None if the delegate has not run by the time Invoke returns; otherwise it
            // holds the converted button.
            UserInteractionResult result = UserInteractionResult.None;
            dispatcher.Invoke(() =>
            {
                var texts = Transform(title, message, useStringsAsKey);
                // Only OK selects OK as the default. Any other value, including Yes or None, makes
                // Cancel the default, which is the opposite bias of the WinForms OKCancel mapping.
                var wpfResult = (defaultResult == UserInteractionResult.OK) ? MessageBoxResult.OK : MessageBoxResult.Cancel;
                MessageBoxResult mbResult = MessageBox.Show(GetOwner(owner), texts.Message, texts.Title, MessageBoxButton.OKCancel, MessageBoxImage.Question, wpfResult);
                result = Convert(mbResult);
            });
            return result;
		}

		public override UserInteractionResult NotifyQuestionYesNo(string message, string title, UserInteractionResult defaultResult, Wrappers.IWindowWrapper owner = null, bool useStringsAsKey = true)
		{
            UserInteractionResult result = UserInteractionResult.None;
            dispatcher.Invoke(() =>
            {
                var texts = Transform(title, message, useStringsAsKey);
                // Only No selects No; everything else, Cancel included, makes Yes the default.
                var wpfResult = (defaultResult == UserInteractionResult.No) ? MessageBoxResult.No : MessageBoxResult.Yes;
                MessageBoxResult mbResult = MessageBox.Show(GetOwner(owner), texts.Message, texts.Title, MessageBoxButton.YesNo, MessageBoxImage.Question, wpfResult);
                result = Convert(mbResult);
            });
            return result;   
		}

		public override UserInteractionResult NotifyQuestionYesNoCancel(string message, string title, UserInteractionResult defaultResult, Wrappers.IWindowWrapper owner = null, bool useStringsAsKey = true)
		{
            UserInteractionResult result = UserInteractionResult.None;
            dispatcher.Invoke(() =>
            {
                var texts = Transform(title, message, useStringsAsKey);
                // Yes and No map directly; any other value, for example OK or None, falls through
                // to Cancel.
                var wpfResult = (defaultResult == UserInteractionResult.Yes) ? MessageBoxResult.Yes :
                                (defaultResult == UserInteractionResult.No) ? MessageBoxResult.No :
                                MessageBoxResult.Cancel;
                MessageBoxResult mbResult = MessageBox.Show(GetOwner(owner), texts.Message, texts.Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, wpfResult);
                result = Convert(mbResult);
            });
            return result;
		}
	}
}
