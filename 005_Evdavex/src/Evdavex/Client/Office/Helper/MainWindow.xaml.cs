/*
 * Shows job progress and, once loaded, runs the one job chosen by App.Mode, handing itself to the
 * job. The three setters queue their updates on the application dispatcher with BeginInvoke, so a
 * job can call them from any thread without waiting. Cancel shuts down the whole application.
 */
namespace Evdavex.Client.Office.Helper
{
    using System;
    using System.Windows;

    using Evdavex.Client.Common;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Office.Core.DependencyInjection;
    using Evdavex.Client.Office.Helper.Util;

    using Evdavex.Globalization;

    using Evdavex.Client.Common.Setting;

    public partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        public void SetActionLabel(string value)
        {
            // Background priority is lower than the Normal priority used for progress, so label
            // changes can appear after progress updates queued at the same time.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Background,
                new Action(() => actionLabel.Content = value));
        }

        public void SetProgress(double percentage)
        {
            System.Windows.Application.Current.Dispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Normal,
                new Action(() => actionProgress.Value = percentage));
        }

        public void SetProgressIsIndeterminate(bool isIndeterminate)
        {
            System.Windows.Application.Current.Dispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Normal,
                new Action(() => actionProgress.IsIndeterminate = isIndeterminate));
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Application.Current.Shutdown();
        }

        private void window1_Loaded(object sender, RoutedEventArgs e)
        {
            var translationService = DependencyContainer.Instance.GetInstance<ITranslationService>();
            var settingsService = DependencyContainer.Instance.GetInstance<ISettingsService>();

            // Set directly, without the dispatcher, because Loaded runs on the UI thread.
            actionLabel.Content = translationService.Translate("Lbl_StartingJob");

            // Mode holds one value, so at most one of these three blocks runs. Any other mode
            // leaves only the starting label on screen.
            if (App.Mode == HelperMode.Download)
            {
                // Only the download job also receives the settings service.
                var downloadJob = new DownloadJob(settingsService, this);
                downloadJob.PerformAction();
            }

            if (App.Mode == HelperMode.PermissionsRequest)
            {
                var permissionsJob = new PermissionsJob(this);
                permissionsJob.PerformAction();
            }

            if (App.Mode == HelperMode.Otp)
            {
                var totpLoginJob = new TotpLoginJob(this);
                totpLoginJob.PerformAction();
            }
        }
    }
}
