/*
 * Wraps the WPF Dispatcher given at construction so callers can run actions on its thread. Invoke
 * blocks until the action finishes, while InvokeAsync queues it and returns. IsInvokeRequired is
 * true when the calling thread is not the dispatcher's own.
 */
using System;
using System.Windows.Threading;
using Evdavex.Client.Common.Services;

namespace Evdavex.Client.Office.Core.Services
{
    public class ThreadDispatcherService : IThreadDispatcherService
    {
        private readonly Dispatcher _dispatcher;

        public ThreadDispatcherService(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        public void Invoke(Action action)
        {
            _dispatcher.Invoke(action);
        }

        public void InvokeAsync(Action actionToInvoke)
        {
            _dispatcher.BeginInvoke(actionToInvoke);
        }

        public bool IsInvokeRequired
        {
            get { return !_dispatcher.CheckAccess(); }
        }
    }
}
