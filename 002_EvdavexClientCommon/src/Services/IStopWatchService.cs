/*
 * Starts stopwatches identified by Guid and reads their elapsed milliseconds by that id as a
 * nullable value.
 */
using System;

namespace Evdavex.Client.Common.Services
{
    public interface IStopWatchService
    {
        Guid StartStopwatch();
        long? GetElapsedMilliseconds(Guid stopwatchId);
    }
}
