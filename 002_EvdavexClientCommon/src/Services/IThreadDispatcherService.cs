/*
 * Runs actions through a dispatcher either synchronously or asynchronously, and reports whether
 * the caller must go through it.
 */
using System;

namespace Evdavex.Client.Common.Services
{
    public interface IThreadDispatcherService
    {
        void Invoke(Action actionToInvoke);
        void InvokeAsync(Action actionToInvoke);
        bool IsInvokeRequired { get; }
    }
}
