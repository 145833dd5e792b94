/*
 * Shows a success or error message in a panel on the add-in pane and sizes the panel to fit its
 * labels. ShowSuccess and ShowError set the title icon, title text and description through the
 * UI-thread delegate. Both then call ShowPanel, which fits the panel height to the two labels and
 * makes it visible. ShowError also publishes a ClearCacheMessage through the cache event
 * aggregator for every non-null error except a ServerException flagged as an authentication error.
 * HideError hides the panel.
 */
namespace Evdavex.Client.Office.Core.Services
{
    using Evdavex.Client.Common.Caching;
    using Evdavex.Client.Common.Properties;
    using Evdavex.Client.Common.Services;
    using Evdavex.Client.Common.ServerOperations.Services;
    using Evdavex.Client.Office.Core.Caching.Messages;
    using Evdavex.Client.Tools.Extensions;
    using System;
    using System.Windows.Forms;

    public class StatusPanelOnAddInPaneService : IStatusPanelOnAddInPaneService
    {
        #region Fields

        readonly ICacheEventAggregator _eventAggregator;
        readonly Action<MethodInvoker> _uiThread;
        readonly Panel _panel;
        readonly Label _labTitle;
        readonly Label _labDescription;

        #endregion

        #region Class Methods

        public StatusPanelOnAddInPaneService(ICacheEventAggregator eventAggregator, Action<MethodInvoker> uiThread, Panel panel, Label labTitle, Label labDescription)
        {
            this._eventAggregator = eventAggregator;
            this._uiThread = uiThread;
            this._panel = panel;
            this._labTitle = labTitle;
            this._labDescription = labDescription;
        }

        public void HideError()
        {
            // Unlike the other methods, this runs directly rather than through the UI-thread
            // delegate.
            this._panel.SetVisible(false);
        }

        public void ShowSuccess(string title, string message, bool showAfterNavigation)
        {
            this._uiThread(() =>
            {
                this._labTitle.Image = Resources.contributor_complete_positive;
                this._labTitle.Text = title;
                this._labDescription.Text = message;
                // The flag is kept on the panel's Tag, not in a field of this class, and the panel
                // is shown now whatever its value.
                this._panel.Tag = showAfterNavigation;
                this.ShowPanel();
            });
        }

        public void ShowError(IServerException exception)
        {
            this._uiThread(() =>
            {
                this._labTitle.Image = Resources.warning_16;
                // Errors carry no title text, so only the warning icon and the description appear.
                this._labTitle.Text = string.Empty;

                // Only this ServerException type is checked for the authentication flag; any other
                // non-null IServerException goes to the branch that clears the cache.
                if (exception is Evdavex.Client.Office.Core.Service.ServerException serviceException)
                {
                    if (serviceException.IsAuthenticationError)
                    {
                        // Authentication failures show their message but leave the cache alone.
                        this._labDescription.Text = serviceException.Message;
                    }
                    else
                    {
                        this._eventAggregator.Publish(new ClearCacheMessage());
                        this._labDescription.Text = serviceException.Message;
                    }
                }
                else if (exception != null)
                {
                    this._labDescription.Text = exception.Message;
                    this._eventAggregator.Publish(new ClearCacheMessage());
                }
                // With a null exception the title is cleared and the description keeps its earlier
                // text. Nothing is published, and the panel is still shown.
                this.ShowPanel();
            });
        }

        void ShowPanel()
        {
            this._uiThread(() =>
            {
                // Capping only the width lets the description wrap, since a height of 0 sets no
                // limit; a panel 300 wide caps the label at 285.
                this._labDescription.MaximumSize = new System.Drawing.Size(this._panel.Width - 15, 0);
                // Both label heights plus a 10 pixel margin; for example, 20 + 45 + 10 gives a 75
                // pixel panel.
                int labelHeight = this._labTitle.Height + this._labDescription.Height + 10;
                this._panel.Height = labelHeight;
                this._panel.Visible = true;
            });
        }

        #endregion
    }
}
