/*
 * Base class for services that show dialogs, generic over an owner window type T. Subclasses
 * implement the notify and question methods. They can use the shared helpers to translate title
 * and message keys, to map WinForms or WPF dialog results to UserInteractionResult, and to look up
 * an owner of type T by window handle under a lock.
 */
namespace Evdavex.Client.Tools.Services
{
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using Evdavex.Client.Tools.Wrappers;
	using Evdavex.Globalization;
	using WinForms = System.Windows.Forms;
	using WindowsMessageBoxResult = System.Windows.MessageBoxResult;
	using Evdavex.Common;
    using System.Diagnostics.CodeAnalysis;

    public abstract class UserInteractionServiceGeneric<T> : IUserInteractionService where T : class
	{
		/// <summary>
		/// Maps a window handle to its owner of type T; GetOwner reads it only while holding _lock.
		/// </summary>
		private readonly Dictionary<IntPtr, T> _handleToOwnerMap = new Dictionary<IntPtr, T>();
		private readonly object _lock = new object();
		private readonly ITranslationService translationService;

		protected UserInteractionServiceGeneric(ITranslationService translationService)
		{
			this.translationService = translationService;
		}

		/// <summary>
		/// Only OK, Yes and No map to their namesakes; every other result, for example
		/// DialogResult.Abort or DialogResult.None, falls through to Cancel.
		/// </summary>
		protected static UserInteractionResult Convert(WinForms.DialogResult result)
		{
			switch (result)
			{
				case WinForms.DialogResult.OK:
					return UserInteractionResult.OK;
				case WinForms.DialogResult.Yes:
					return UserInteractionResult.Yes;
				case WinForms.DialogResult.No:
					return UserInteractionResult.No;
			}
			return UserInteractionResult.Cancel;
		}

		/// <summary>
		/// Same mapping for WPF results, so MessageBoxResult.Cancel and MessageBoxResult.None both
		/// become Cancel.
		/// </summary>
		protected static UserInteractionResult Convert(WindowsMessageBoxResult result)
		{
			switch (result)
			{
				case WindowsMessageBoxResult.OK:
					return UserInteractionResult.OK;
				case WindowsMessageBoxResult.Yes:
					return UserInteractionResult.Yes;
				case WindowsMessageBoxResult.No:
					return UserInteractionResult.No;
			}
			return UserInteractionResult.Cancel;
		}

		/// <summary>
		/// With useStringsAsKey false the texts pass through unchanged; otherwise each one is used
		/// as a translation key, and a null title or message stays null without calling the
		/// translation service.
		/// </summary>
		protected InteractionTextPair Transform(string title, string message, bool useStringsAsKey)
		{
			if (!useStringsAsKey)
			{
				return new InteractionTextPair(title, message);
			}

			var titleTranslated = title == null ? null : this.translationService.Translate(title);
			var textTranslated = message == null ? null : this.translationService.Translate(message);
			return new InteractionTextPair(titleTranslated, textTranslated);
		}

		/// <summary>
		/// Returns null both for a null wrapper and for a handle that has no mapped owner, so
		/// callers must handle a missing owner.
		/// </summary>
		protected T GetOwner(IWindowWrapper owner)
		{
			if (owner == null)
			{
				return null;
			}

			// The key check and the indexer read run under the same lock, so both see the same
			// state of the map.
			lock (this._lock)
			{
				if (!this._handleToOwnerMap.ContainsKey(owner.Handle))
				{
					return null;
				}

				return this._handleToOwnerMap[owner.Handle];
			}
		}

		/// <summary>
		/// Immutable pair of the title and message texts shown in a dialog, as produced by
		/// Transform.
		/// </summary>
		protected class InteractionTextPair
		{
			public InteractionTextPair(string title, string message)
			{
				this.Title = title;
				this.Message = message;
			}

			public string Title
			{
				get;
				private set;
			}

			public string Message
			{
				get;
				private set;
			}
		}

		#region IUserInteractionService Members

		public abstract void NotifyInformation(string message, string title, IWindowWrapper owner = null, bool useStringsAsKey = true);

		public abstract void NotifyWarning(string message, string title, IWindowWrapper owner = null, bool useStringsAsKey = true);

		public abstract void NotifyError(string message, string title, IWindowWrapper owner = null, bool useStringsAsKey = true);

		/// <summary>
		/// Supplies UserInteractionResult.None as the default result and forwards to the abstract
		/// overload that subclasses implement.
		/// </summary>
		public UserInteractionResult NotifyQuestionOKCancel(string message, string title, IWindowWrapper owner, bool useStringsAsKey)
		{
			return this.NotifyQuestionOKCancel(message, title, UserInteractionResult.None, owner, useStringsAsKey);
		}

		public abstract UserInteractionResult NotifyQuestionOKCancel(string message, string title, UserInteractionResult defaultResult, IWindowWrapper owner = null, bool useStringsAsKey = true);

		/// <summary>
		/// Forwards the same way as the OK/Cancel overload, with None as the default result.
		/// </summary>
		public UserInteractionResult NotifyQuestionYesNo(string message, string title, IWindowWrapper owner, bool useStringsAsKey)
		{
			return this.NotifyQuestionYesNo(message, title, UserInteractionResult.None, owner, useStringsAsKey);
		}

		public abstract UserInteractionResult NotifyQuestionYesNo(string message, string title, UserInteractionResult defaultResult, IWindowWrapper owner = null, bool useStringsAsKey = true);

		public abstract UserInteractionResult NotifyQuestionYesNoCancel(string message, string title, UserInteractionResult defaultResult, IWindowWrapper owner = null, bool useStringsAsKey = true);

		#endregion
	}
}
