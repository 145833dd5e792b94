namespace Evdavex.Client.Office.Core.Services
{
    using System;
    using System.Windows.Forms;

    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Office.Core.Forms;

    /// <summary>
    /// A simple service for delegating method calls to the UI thread.
    /// </summary>
    public class ThreadDispatcherServiceInvokerForm : IThreadDispatcherService
    {
        /// <summary>
        /// The hidden invoker form.
        /// </summary>
        private readonly InvokerForm invokerForm;

        /// <summary>
        /// Initializes a new instance of the <see cref="ThreadDispatcherServiceInvokerForm" /> class.
        /// </summary>
        public ThreadDispatcherServiceInvokerForm()
        {
            this.invokerForm = new InvokerForm();
            // Showing the form creates its window handle on the constructing thread, which
            // invoking needs; it is then hidden. This must be constructed on the UI thread.
            this.invokerForm.Show();
            this.invokerForm.Visible = false;
        }

        /// <summary>
        /// Invokes the specified <see cref="Action"/> synchronously.
        /// </summary>
        /// <param name="action">The action.</param>
        public void Invoke(Action action)
        {
            this.invokerForm.UIThread(new MethodInvoker(action.Invoke));
        }

        /// <summary>
        /// Invokes the specified action asynchronously.
        /// </summary>
        /// <param name="actionToInvoke">The action to invoke.</param>
        public void InvokeAsync(Action actionToInvoke)
        {
            this.invokerForm.DelayedUIThread(new MethodInvoker(actionToInvoke.Invoke));
        }

        /// <summary>
        /// Gets a value indicating whether an <see cref="Invoke"/> or an <see cref="InvokeAsync"/> is required.
        /// </summary>
        public bool IsInvokeRequired
        {
            get 
            {
                // Reports whether the caller is on a thread other than the one that created the
                // invoker form.
                return this.invokerForm.InvokeRequired;
            }
        }
    }
}
