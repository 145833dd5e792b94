/*
 * Runs at startup for a helper app started by a custom URI scheme or with a "CPR" argument. It
 * builds and initializes the dependency container, hooks the unhandled-exception handlers, then
 * reads the command line. A "CPR" argument registers a protocol and exits. An "evdavex:" argument
 * is split on '&' into fields: the first picks the mode and the rest fill the static properties
 * that MainWindow and the jobs read later. Startup ends by resolving the server from the parsed
 * URL and shutting down if there is no server or no positive item id.
 */
namespace Evdavex.Client.Office.Helper
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Forms;

    using Evdavex.Client.Common;
    using Evdavex.Client.Common.Enums;
    using Evdavex.Client.Common.Service;
    using Evdavex.Client.Office.Core;
    using Evdavex.Client.Office.Core.DependencyInjection;
    using Evdavex.Client.Office.Core.Logging;
    using Evdavex.Client.Office.Core.Service;
    using Evdavex.Client.Office.Core.Services;
    using Evdavex.Client.Common.Services;

    [ExcludeFromCodeCoverage]
    public partial class App
    {
        /// <summary>
        /// Set only by Application_Startup; MainWindow reads Mode to choose which job to run.
        /// </summary>
        public static int ItemId { get; private set; }
        public static HelperMode Mode { get; private set; }
        public static IServer Server { get; private set; }
        public static string Sender { get; private set; }
        public static int UserID { get; private set; }
        public static string PermissionsRequested { get; private set; }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            var container = DependencyContainer.SetupDependencyContainer(new ApplicationInfo(Assembly.GetAssembly(GetType()), OneClientComponentType.ProtocolHandler, "*.*", new[] { "*.*" }));

            var initService = container.GetInstance<IApplicationInitializeService>();
            // Runs before the exception handlers are hooked and before any argument is parsed, so
            // failures here reach none of the handlers below.
            initService.Initialize();

            // One handler object covers three sources: the WPF dispatcher, Windows Forms threads
            // and the whole AppDomain.
            var unhandledExceptionService = new UnhandledExceptionService(Logger.Write);
            Current.DispatcherUnhandledException += unhandledExceptionService.Application_DispatcherUnhandledException;
            System.Windows.Forms.Application.ThreadException += unhandledExceptionService.Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += unhandledExceptionService.CurrentDomain_UnhandledException;

            // Stays null when no "evdavex:" argument is present and is passed to
            // ServerHelper.GetServer unchanged.
            string serverUrl = null;
            foreach (var arg in e.Args)
            {
                if (arg.StartsWith("CPR"))
                {
                    // Registers the second command-line argument whichever argument matched "CPR",
                    // then shuts down and returns, so no server lookup or mode parsing happens.
                    container.GetInstance<ITrustedProtocolService>().RegisterProtocol(e.Args[1].Trim());

                    Current.Shutdown();
                    return;
                }

                if (arg.ToLower().StartsWith("evdavex:"))
                {
                    var unescapedArgs = Uri.UnescapeDataString(arg);
                    var cleanargs = unescapedArgs.Replace("evdavex:", string.Empty);
                    var completeargs = cleanargs.Split(new Char[] { '&' });
                    var mode = completeargs[0];

                    Logger.Write("mode: " + mode);
                    // Matching ignores case. An unknown mode leaves Mode unchanged, so none of the
                    // field blocks below run.
                    switch (mode.ToLower())
                    {
                        case "download":
                            Mode = HelperMode.Download;
                            break;
                        case "permissionrequest":
                            Mode = HelperMode.PermissionsRequest;
                            break;
                        case "otp":
                            Mode = HelperMode.Otp;
                            break;
                    }

                    if (Mode == HelperMode.Otp)
                    {
                        serverUrl = completeargs[1];
                        Logger.Write("serverUrl: " + serverUrl);

                        // Convert.ToInt32 throws on non-numeric text, and a missing field throws
                        // an index exception.
                        ItemId = Convert.ToInt32(completeargs[2]);
                        Logger.Write("itemId: " + ItemId);
                    }

                    // Download layout: [1] server URL, [2] item id, [3] sender, [4] requested
                    // permissions.
                    if (Mode == HelperMode.Download)
                    {
                        serverUrl = completeargs[1];
                        Logger.Write("serverUrl: " + serverUrl);

                        ItemId = Convert.ToInt32(completeargs[2]);
                        Logger.Write("itemId: " + ItemId);
                        Sender = completeargs[3];
                        PermissionsRequested = completeargs[4];
                    }

                    // PermissionsRequest layout adds a user id at [3], shifting sender to [4] and
                    // permissions to [5].
                    if (Mode == HelperMode.PermissionsRequest)
                    {
                        serverUrl = completeargs[1];
                        Logger.Write("serverUrl: " + serverUrl);

                        ItemId = Convert.ToInt32(completeargs[2]);
                        Logger.Write("itemId: " + ItemId);

                        UserID = Convert.ToInt32(completeargs[3]);
                        Logger.Write("UserID: " + UserID);
                        Sender = completeargs[4];
                        PermissionsRequested = completeargs[5];
                    }
                }
            }

            Server = ServerHelper.GetServer(serverUrl, container);
            if (Server == null)
            {
                Logger.Write("No server");
                // Shutdown does not leave this method, so the item id check below still runs and
                // may log and shut down again.
                Current.Shutdown();
            }

            // ItemId is 0 unless an argument set it, so 0 means no item was given.
            if (ItemId < 1)
            {
                Logger.Write("No item id");
                Current.Shutdown();
            }
        }
    }
}
