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
        public static int ItemId { get; private set; }
        public static HelperMode Mode { get; private set; }
        public static IServer Server { get; private set; }
        public static string Sender { get; private set; }
        public static int UserID { get; private set; }
        public static string PermissionsRequested { get; private set; }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            var container = DependencyContainer.SetupDependencyContainer(new ApplicationInfo(Assembly.GetAssembly(GetType()), OneClientComponentType.OfficeHelper, "*.*", new[] { "*.*" }));

            var initService = container.GetInstance<IApplicationInitializeService>();
            initService.Initialize();

            var unhandledExceptionService = new UnhandledExceptionService(Logger.Write);
            Current.DispatcherUnhandledException += unhandledExceptionService.Application_DispatcherUnhandledException;
            System.Windows.Forms.Application.ThreadException += unhandledExceptionService.Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += unhandledExceptionService.CurrentDomain_UnhandledException;

            string serverUrl = null;
            foreach (var arg in e.Args)
            {
                if (arg.StartsWith("CPR"))
                {
                    container.GetInstance<ITrustedProtocolService>().RegisterProtocol(e.Args[1].Trim());

                    Current.Shutdown();
                    return;
                }

                if (arg.ToLower().StartsWith("evdavex:"))
                {
                    var link = new HelperArguments(arg);
                    Mode = link.Mode;
                    ItemId = link.ItemId;
                    UserID = link.UserID;
                    Sender = link.Sender;
                    PermissionsRequested = link.PermissionsRequested;
                    serverUrl = link.ServerUrl;
                }
            }

            Server = ServerHelper.GetServer(serverUrl, container);
            if (Server == null)
            {
                Logger.Write("No server");
                Current.Shutdown();
            }

            if (ItemId < 1)
            {
                Logger.Write("No item id");
                Current.Shutdown();
            }
        }
    }
}
