/*
 * Starts the helper process: it registers tool and logging services, configures and initialises
 * the shared library, and reads command-line switches into static properties that the jobs read
 * later. When every expected argument is present, it creates the server connection, shows the
 * progress window and starts a job: the download job for start value 1, or the TOTP login job for
 * start value 2. Otherwise it reports an error and exits with code 1. Services are registered
 * first, and the static properties are filled before any job's background work begins.
 */
using System;
using System.IO;
using System.Windows;
using Evdavex.Client.Common.Constants;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Helper.Util;
using Evdavex.Client.Common.Service.WebAccess;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Common;
using Evdavex.Client.Server.SettingsService;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Common;
using Evdavex.Client.Office.Core.Util.Converters;
using Evdavex.Client.Office.Core.Service.BackgroundTask;
using Evdavex.Client.Office.Core.Service;
using Evdavex.Common.Logging;
using Evdavex.Client.Office.Core.Service.FileTransfer;
using Evdavex.Client.Office.Core.Service.WebAccess;
using Evdavex.Common.Logging.Services;
using Evdavex.Common.Logging.Enums;
using Evdavex.Client.Tools.Services;
using Evdavex.Client.Server.LocalFileService;
using Evdavex.Client.Server.Diagnostics;
using Evdavex.Client.Server.FileService;
using Evdavex.Diagnostics.Enums;
using Evdavex.Diagnostics.Services;
using Evdavex.Client.Server.SettingsService.DefaultSettings;
using Evdavex.Client.Common.Setting.Default;
using System.Collections.Generic;
using Evdavex.Client.Server.UserInteraction;
using Evdavex.Client.Common.ServerOperations.Streaming;
using Evdavex.Client.Common.ServerOperations.Extensions;

namespace Evdavex.Client.Office.Helper
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Item ID from the item switch. It stays 0 when that value is not an integer, and both
        /// jobs read it.
        /// </summary>
        public static int ItemId { get; set; }
        public static string Sender { get; set; }
        /// <summary>
        /// Raw perms switch value. The download job treats "o" as a request for modify permission
        /// and any other value as download plus view.
        /// </summary>
        public static string PermissionsRequested { get; set; }
        /// <summary>
        /// Server connection built once in OnStartup from the command-line values. DownloadJob and
        /// TotpLoginJob share it through this static property.
        /// </summary>
        public static Server.Server Server { get; set; }

        [MethodTraceLogging]
        protected async override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            RegisterServices();

            // Flags for the method rewriter that is installed on the library before the library is
            // initialised.
            var rewriterFlags = new RewriterFlag[] 
            { 
                RewriterFlag.RedirectToEvdavexServerSettings, 
                RewriterFlag.RedirectToCommon,
                RewriterFlag.TransferGenerateThumbnailToBackgroundTask 
            };

            LibraryInitialiser.SetMethodRewriter(new MethodRewriter(rewriterFlags));

            // Each switch has a short and a long name. The long names are the keys later passed to
            // GetValue.
            var switches = new CommandSwitchList
            {
                new CommandSwitch("s", "start", "1", "The action to start"),
                new CommandSwitch("t", "item", "int", "The item ID"),
                new CommandSwitch("so", "sender", "string", "The sender"),
                new CommandSwitch("p", "perms", "string", "The requested permissions")
            };

            var commandHandler = new CommandHandler(Environment.GetCommandLineArgs(), switches);

            // Every argument is ignored; the handler only returns a wrapper around no owner
            // window.
            LogInHandler loginHandler = new LogInHandler((title, servername, username, password, defaultUsername, ownerWindow, error, forcedOauth) =>
            {
                return new WindowWrapper(null);
            });


            var addOnServices = new List<IAddOnService>();

            LibraryInitialiser.SetMethodRewriter(new MethodRewriter(rewriterFlags));

            // Registers this helper with the library as a single add-on service with a fixed name
            // and version.
            var addOn = new AddOnService("Evdavex.Client.Office",
                                                new Version("40.20.1"),
                                                "Evdavex Office Add-in Service");

            addOnServices.Add(addOn);


            // Initialises the library with the credentials provider, the HTTP file stream, the
            // add-on list and the library config file next to the executable. The login handler
            // built above is passed last.
            LibraryInitialiser.InitialiseLibrary(new CredentialsProvider(),
                                                 new HttpClientFileStream(),
                                                 addOnServices,
                                                 Path.Combine(Evdavex.Client.Common.Constants.FileSystem.ExecutingDirectory,
                                                              Evdavex.Client.Common.Constants.FileSystem.EvdavexLibraryConfigFilename),
                                                 ".NET C# EXE",
                                                 ApplicationArchitecture.Win32,
                                               loginHandler);

            // Without a full argument set, the else branch shows a translated error and ends the
            // process with exit code 1.
            if (commandHandler.HasAllArgumentsSet)
            {
                int itemId;
                int start;

                // Example: an item switch of "42" gives ItemId 42, while "abc" or a missing value
                // gives 0.
                ItemId = int.TryParse(commandHandler.GetValue("item"), out itemId) ? itemId : 0;
                var servername = commandHandler.GetValue("serverUrl");
                var username = commandHandler.GetValue("userName");
                var password = commandHandler.GetValue("password");
                Sender = commandHandler.GetValue("sender");
                PermissionsRequested = commandHandler.GetValue("perms");
                // The Uri constructor throws for a null or malformed server value, so startup
                // stops before a server instance is created.
                new Uri(servername);

                Server = EvdavexServerFactory.CreateServerInstance(servername, username, password);

                // The window is shown before the job starts, so the job can update its label and
                // progress bar.
                var updateWindow = new MainWindow();
                updateWindow.Show();

                // A start value other than 1 or 2, or a non-numeric one, starts no job and leaves
                // the window open.
                if (int.TryParse(commandHandler.GetValue("start"), out start))
                {
                    switch (start)
                    {
                        case 1:
                        {
                            var downloadJob = new DownloadJob(new JsonSettingsService(), updateWindow);
                            downloadJob.PerformAction();
                            break;
                        }
                        case 2:
                        {
                            var totpJob = new TotpLoginJob(updateWindow);
                            totpJob.PerformAction();
                            break;
                        }
                    }
                }
            }
            else
            {
                // show an error
                var text = DesignTime.TranslationService.Translate(Constants.Message.MessageText_InvalidAmountOfArguments);
                UserInteractionHelper.Instance.NotifyError(new WindowWrapper(null), text);
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Registers the base64, file system and XML tool services and the method-trace logger
        /// settings in the shared container. It then adds the file logging service only if none is
        /// registered yet, so a second call does not add file logging twice.
        /// </summary>
        private void RegisterServices()
        {
            var dc = DependencyContainer.Instance;

            // tools
            dc.RegisterService<IBase64Service, Base64Service>(false);
            dc.RegisterService<IFileSystemService, FileSystemService>(false);
            dc.RegisterService<IXmlService, XmlService>(false);

            // Register Logging Services
            dc.RegisterService<IMethodTraceLoggerSettingsService, MethodTraceLoggerSettingsService>();

            if (!LoggingServiceFactory.Instance.IsLoggingServiceRegistered(OutputTarget.File))
            {
                LoggingServiceFactory.Instance.RegisterLoggingService(OutputTarget.File);
            }
        }
    }
}
