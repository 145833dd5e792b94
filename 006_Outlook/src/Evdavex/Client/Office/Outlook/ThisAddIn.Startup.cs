/*
 * Starts and stops the Outlook add-in. Startup checks whether this is the first run and then calls
 * Setup. It creates the explorer and inspector wrapper maps, caches the default calendar, contacts
 * and tasks folders, and hooks the send, new-window and sent-items events. It then wraps the
 * window Outlook opened with, starts a one-second timer, starts the collaboration sync if settings
 * ask for it, and opens the welcome mail on a first start. An exception is logged and skips the
 * remaining steps; Shutdown stops the timer and calls the terminate service.
 */
using System;
using System.Collections.Generic;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Outlook.BL;
using Evdavex.DependencyInjection;
using Microsoft.Office.Interop.Outlook;

namespace Evdavex.Client.Office.Outlook
{
    using Application = Microsoft.Office.Interop.Outlook.Application;

    /// <summary>
    /// The add-in's fields and its start and stop: wraps the Outlook windows and hooks the host events
    /// the handlers in ThisAddIn.cs serve.
    /// </summary>
    public sealed partial class ThisAddIn
    {
        private IApplicationInfo _applicationInfo;
        private IServiceLocator _serviceLocator;
        private RibbonXAddin _addInRibbon;
        private IThreadDispatcherService _threadDispatcherService;
        private System.Timers.Timer _timer;
        /// <summary>
        /// Kept in a field so the Items object whose ItemAdd event is hooked stays referenced for
        /// as long as the add-in runs.
        /// </summary>
        private Items _sentItems;
        private Microsoft.Office.Tools.CustomTaskPaneCollection _customTaskPane;

        internal Application Application;

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            try
            {
                var settingsService = ServiceLocatorX.GetInstance<ISettingsService>();
                // Setup stores the add-in's version; none stored yet means the add-in starts for the first time.
                var firstStart = settingsService.GetSetting(ApplicationInfo.HostAssembly.GetName().Name, "1.0.0.0") == "1.0.0.0";
                Setup();

                // Created before the window events are hooked and before the open explorer is
                // wrapped.
                WrappedExplorers = new Dictionary<Explorer, WrappedExplorer>();
                _inspectorsWrappers = new Dictionary<Inspector, WrappedInspector>();

                Calendar = Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderCalendar);
                Contacts = Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
                Tasks = Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderTasks);

                Application.ItemSend += Application_ItemSend;
                Application.Explorers.NewExplorer += Explorers_NewExplorer;
                Application.Inspectors.NewInspector += AddinModule_InspectorAddEvent;
                _sentItems = Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderSentMail).Items;
                _sentItems.ItemAdd += Application_SentItemsFolderItemsItemAdd;

                // The explorer Outlook opened with raises no NewExplorer.
                var explorer = Application.ActiveExplorer();
                if (explorer != null)
                {
                    Explorers_NewExplorer(explorer);
                }

                // System.Timers.Timer raises Elapsed once per second on a thread-pool thread, not
                // on Outlook's UI thread.
                _timer = new System.Timers.Timer(1000);
                _timer.Elapsed += TimerElapsed;
                _timer.Enabled = true;

                // Runs only when event sync or task sync is switched on, and is handed the cached
                // tasks and calendar folders.
                if (settingsService.CollabGetEvents || settingsService.CollabGetTasks)
                {
                    CollabSync.Start(ApplicationInfo, Application, Tasks, Calendar);
                }

                if (firstStart)
                {
                    WelcomeEmail.OpenEmail();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("ThisAddIn_Startup: Exception " + ex);
            }
        }

        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
            // The timer is null when Startup failed before creating it.
            if (_timer != null)
            {
                _timer.Enabled = false;
            }
            ServiceLocatorX.GetInstance<IApplicationTerminateService>().Terminate();
        }
    }
}
