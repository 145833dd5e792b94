using Evdavex.Client.Common.ServerOperations.Services;

namespace Evdavex.Client.Common.Services
{
    public interface IStatusPanelOnAddInPaneService
    {
        /// <summary>
        /// Hides the error shown through ShowError.
        /// </summary>
        void HideError();
        /// <summary>
        /// Shows a SuccessUserControl
        /// </summary>
        /// <param name="title">The bold text at the top of control</param>
        /// <param name="message">The non bold text at the bottom of the control</param>
        /// <param name="showAfterNavigation">If TRUE, the panel will be shown after SetNewContentState()</param>
        void ShowSuccess(string title, string message, bool showAfterNavigation);
        /// <summary>
        /// Shows an error built from a server exception.
        /// </summary>
        void ShowError(IServerException exception);
    }
}
