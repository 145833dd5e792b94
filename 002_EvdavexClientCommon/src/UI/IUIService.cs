/*
 * Disposable dialog contract that shows itself and returns a service dialog result.
 */
using Evdavex.Client.Common.Enums;
using System;

namespace Evdavex.Client.Common.UI
{
    public interface IUIService : IDisposable
    {
        ServiceDialogResult ShowDialog();
    }
}
