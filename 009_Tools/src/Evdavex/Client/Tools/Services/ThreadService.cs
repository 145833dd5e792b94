namespace Evdavex.Client.Tools.Services
{
	using System;
	using System.Threading;
    using System.ComponentModel.Composition;

    /// <summary>
	/// Exposes a service to work with threads.
	/// </summary>
    [Export(typeof(IThreadService))]
	public class ThreadService : IThreadService
	{
		/// <summary>
		/// Starts the task.
		/// </summary>
		/// <param name="actionToExecute">An action to execute.</param>
		/// <param name="actionIdentifier">The action identifier. This is required for logging/traceing to nicely identify the task.</param>
		/// <param name="callbackSuccess">The callback success. It is only executed when no exception occured during the execution of <paramref name="actionToExecute"/>.</param>
		/// <param name="callbackFailed">The callback failed. It is only executed when an exception occured during the execution of <paramref name="actionToExecute"/>.</param>
		public void StartTask(Action actionToExecute, string actionIdentifier, Action callbackSuccess = null, Action<Exception> callbackFailed = null)
		{
			var thread = new Thread(() =>
			{
				try
				{
					actionToExecute();
					if (callbackSuccess != null)
					{
						callbackSuccess();
					}
				}
				catch (Exception x)
				{
					if (callbackFailed != null)
					{
						callbackFailed(x);
					}
					else
					{
						// Without a failure callback the rethrow escapes a background thread,
						// which ends the process under default runtime policy.
						throw;
					}
				}
			});

			// Ensure the thread cannot stop the hosting process from shutting down
			thread.IsBackground = true;
			// The hash code only tells apart tasks that share an identifier; it is not unique.
			thread.Name = string.Format("Task: {0} ({1})", actionIdentifier, thread.GetHashCode());

			thread.Start();
		}
	}
}
