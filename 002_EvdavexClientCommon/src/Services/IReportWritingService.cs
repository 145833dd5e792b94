/*
 * Writes a server report, optionally auto-fitting its columns, and exposes an ErrorOccured event
 * for failures.
 */
using Evdavex.Client.Common.ServerOperations.Data;
using System;

namespace Evdavex.Client.Common.Services
{
    public interface IReportWritingService
    {
        event Action<Exception> ErrorOccured;
        void Write(IServerReport report, bool doColumnAutoFit);
    }
}
