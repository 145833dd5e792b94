/*
 * Shows progress text with a percentage on the add-in pane, and stops that display.
 */
namespace Evdavex.Client.Common.Services
{
    public interface IProgressPanelOnAddInPaneService
    {
        void ShowProgress(string text, int percentage);
        void StopProgress();
    }
}
