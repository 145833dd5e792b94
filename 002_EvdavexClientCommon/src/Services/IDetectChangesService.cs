/*
 * Lets callers reschedule the change-detection timer with a new due time and period.
 */
namespace Evdavex.Client.Common.Services
{
    public interface IDetectChangesService
    {
        void ChangeTimerInterval(int dueTime, int interval);
    }
}
