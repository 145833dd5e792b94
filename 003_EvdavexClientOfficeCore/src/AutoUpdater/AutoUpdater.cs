/*
 * Opens the configured update page with the running assembly version added as a query parameter. A
 * forced check skips the schedule. Otherwise the page opens only when EnableAutoUpdate is on and
 * LastUpdateCheck is at least AutoUpdateDays old. The current time is recorded before the page
 * opens.
 */
namespace Evdavex.Client.Office.Core.AutoUpdater
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using Evdavex.Client.Common.AutoUpdater;
    using Evdavex.Client.Common.Setting;

    /// <summary>
    /// Offers the add-in's update page (the UpdateURL setting) with the running version; without a
    /// forced check only when automatic updates are on and AutoUpdateDays have passed since the last
    /// check.
    /// </summary>
    public class AutoUpdater : IAutoUpdater
    {
        private readonly ISettingsService _settingsService;
        private readonly IProcessHelper _processHelper;

        public AutoUpdater(ISettingsService settingsService, IProcessHelper processHelper)
        {
            this._settingsService = settingsService;
            this._processHelper = processHelper;
        }

        public void Start(Assembly executingAssembly, bool forceCheck)
        {
            if (string.IsNullOrWhiteSpace(_settingsService.UpdateURL))
            {
                return;
            }

            if (!forceCheck)
            {
                DateTime lastCheck;
                // A missing or unparsable LastUpdateCheck counts as due, so a first run opens the
                // page. With a last check on the 1st and AutoUpdateDays 7, the page stays closed
                // until the 8th.
                if (!_settingsService.EnableAutoUpdate
                    || (DateTime.TryParse(_settingsService.LastUpdateCheck, CultureInfo.InvariantCulture, DateTimeStyles.None, out lastCheck)
                        && lastCheck.AddDays(_settingsService.AutoUpdateDays) > DateTime.Now))
                {
                    return;
                }
            }

            // Written with the invariant culture to match the invariant parse above, so a change
            // of user locale does not break the stored value.
            _settingsService.LastUpdateCheck = DateTime.Now.ToString(CultureInfo.InvariantCulture);
            // A URL that already has a query string gets "&version=…", and a bare URL gets
            // "?version=…".
            var separator = _settingsService.UpdateURL.Contains("?") ? "&" : "?";
            _processHelper.StartProcess(_settingsService.UpdateURL + separator + "version=" + executingAssembly.GetName().Version);
        }
    }
}
