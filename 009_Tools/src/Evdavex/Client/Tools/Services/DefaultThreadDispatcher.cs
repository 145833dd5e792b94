namespace Evdavex.Client.Tools.Services
{
	using System;
	using System.Windows;
	using System.Windows.Threading;
    using System.ComponentModel.Composition;

    /// <summary>
	/// Dispatches actions to the thread of a dispatcher.
	/// </summary>
    [Export(typeof(IThreadDispatcher))]
	public class DefaultThreadDispatcher : IThreadDispatcher
	{
		private Dispatcher _dispatcher;

		/// <summary>
		/// Gets or sets the dispatcher.
		/// </summary>
		internal Dispatcher UiDispatcher
		{
			// Falls back lazily to the current application's dispatcher on first use; this throws
			// if no WPF Application exists and none was injected.
			private get { return _dispatcher ?? (_dispatcher = Application.Current.Dispatcher); }
			set { _dispatcher = value; }
		}

		/// <summary>
		/// Invokes an action on the thread of the <see cref="Dispatcher"/>.
		/// </summary>
		/// <param name="actionToInvoke">The action to invoke.</param>
		public void Invoke(Action actionToInvoke)
		{
			// Blocks the caller until the action has run on the dispatcher thread; called from
			// that thread it runs directly.
			this.UiDispatcher.Invoke(actionToInvoke);
		}

		/// <summary>
		/// Invoke an action on the thread of the <see cref="Dispatcher"/>, async.
		/// </summary>
		/// <param name="actionToInvoke">The action to invoke.</param>
		public void InvokeAsync(Action actionToInvoke)
		{
			// Queues the action and returns at once; exceptions surface on the dispatcher thread,
			// not to the caller.
			this.UiDispatcher.BeginInvoke(actionToInvoke);
		}
	}
}
