// Stand-in for the Office host programs (EXCEL.EXE, WINWORD.EXE, POWERPNT.EXE, OUTLOOK.EXE) and the VSTO add-in runtime
// that loads an add-in into them:
//   mono OfficeHost.exe --app excel|word|powerpoint|outlook --addin <add-in dll> [--open <file>]... [--new-mail]
//                       [--click <controlId>]... [--delay <ms>] [--exit-after]
// The runtime creates the add-in's ThisAddIn (the class deriving from AddInBase) with a factory and the host's service
// provider, runs Initialize and InitializeDataBindings, asks RequestService for the ribbon (GetCustomUI, onLoad), then
// FinishInitialization (the Startup event); OnShutdown (the Shutdown event) when the window closes.
// Scripted mode: after startup and --delay, opens the --open files, invokes each --click control as a user click would
// (printing "click <id>: ok" or the error, and "dialog: <title>" for any window the add-in opened, which --exit-after
// closes), then with --exit-after prints the ribbon state and exits (exit code 1 when startup or a click failed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace OfficeHost
{
    internal sealed class Options
    {
        public string App = "excel";
        public string AddIn;
        public readonly List<string> Open = new List<string>();
        public readonly List<string> Clicks = new List<string>();
        public int Delay = 500;
        public bool ExitAfter;
        public bool NewMail;

        public bool Scripted
        {
            get { return ExitAfter || Clicks.Count > 0; }
        }

        public static Options Parse(string[] args)
        {
            var o = new Options();
            for (int i = 0; i < args.Length; i++)
            {
                Func<string> value = () => i + 1 < args.Length ? args[++i] : throw new ArgumentException("missing value after " + args[i]);
                switch (args[i])
                {
                    case "--app": o.App = value().ToLowerInvariant(); break;
                    case "--addin": o.AddIn = value(); break;
                    case "--open": o.Open.Add(Path.GetFullPath(value())); break;
                    case "--click": o.Clicks.Add(value()); break;
                    case "--delay": o.Delay = int.Parse(value()); break;
                    case "--exit-after": o.ExitAfter = true; break;
                    case "--new-mail": o.NewMail = true; break;
                    default: throw new ArgumentException("unknown argument " + args[i]);
                }
            }
            return o;
        }
    }

    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            // Mono's WCF client can keep a finished call's connection busy; two per server (the default) then hang the next call
            System.Net.ServicePointManager.DefaultConnectionLimit = 50;
            // the add-ins make blocking service calls from pool threads; Mono's pool grows slowly from a few
            System.Threading.ThreadPool.SetMinThreads(32, 32);
            Options options;
            HostApplication host;
            try
            {
                options = Options.Parse(args);
                host = HostApplication.Create(options.App);
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine("usage: OfficeHost.exe --app excel|word|powerpoint|outlook --addin <dll> [--open <file>] [--new-mail] [--click <id>] [--delay <ms>] [--exit-after]");
                return 2;
            }
            var runtime = options.AddIn == null ? null : new AddInRuntime(host, Path.GetFullPath(options.AddIn));
            var window = new MainWindow(host, runtime, options);
            Application.Run(window);
            return window.ExitCode;
        }
    }

    /// <summary>The VSTO runtime's part: loads the add-in, drives its lifecycle and hands out its ribbon per ribbon id.</summary>
    internal sealed class AddInRuntime
    {
        private readonly HostApplication host;
        private readonly string path;
        private readonly Dictionary<string, RibbonUI> ribbons = new Dictionary<string, RibbonUI>();
        private AddInBase addIn;
        private IRibbonExtensibility ribbon;

        public AddInRuntime(HostApplication host, string path)
        {
            this.host = host;
            this.path = path;
        }

        public Factory Factory { get; private set; }

        /// <summary>Creates ThisAddIn and runs Initialize, InitializeDataBindings and RequestService (the ribbon).</summary>
        public void Load()
        {
            var directory = Path.GetDirectoryName(path);
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                var candidate = Path.Combine(directory, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(candidate) ? Assembly.LoadFrom(candidate) : null;
            };
            var assembly = Assembly.LoadFrom(path);
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types.Where(t => t != null).ToArray();
            }
            var type = types.Where(t => typeof(AddInBase).IsAssignableFrom(t) && !t.IsAbstract)
                .OrderBy(t => t.IsDefined(typeof(StartupObjectAttribute), false) ? 0 : 1).FirstOrDefault()
                ?? throw new InvalidOperationException("No class deriving from AddInBase in " + path);
            var constructor = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(c => c.GetParameters().Length == 2 && typeof(Factory).IsAssignableFrom(c.GetParameters()[0].ParameterType));
            Factory = (Factory)Activator.CreateInstance(constructor.GetParameters()[0].ParameterType);
            var title = assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? assembly.GetName().Name;
            host.COMAddIns.Add(title, true);
            addIn = (AddInBase)constructor.Invoke(new object[] { Factory, host });
            IEntryPoint entryPoint = addIn;
            entryPoint.Initialize();
            entryPoint.InitializeDataBindings();
            ribbon = addIn.RequestService(typeof(IRibbonExtensibility).GUID) as IRibbonExtensibility;
        }

        /// <summary>FinishInitialization: the add-in's Startup event.</summary>
        public void Start()
        {
            ((IEntryPoint)addIn).FinishInitialization();
        }

        public void Shutdown()
        {
            ((IEntryPoint)addIn)?.OnShutdown();
        }

        /// <summary>The ribbon of a ribbon id: GetCustomUI is asked once per id, and its onLoad callback gets the IRibbonUI.</summary>
        public RibbonUI GetRibbon(string ribbonId)
        {
            RibbonUI ui;
            if (ribbon == null)
                return null;
            if (!ribbons.TryGetValue(ribbonId, out ui))
            {
                var xml = ribbon.GetCustomUI(ribbonId);
                ribbons[ribbonId] = ui = string.IsNullOrEmpty(xml) ? null : new RibbonUI(ribbon, xml);
                ui?.Load();
            }
            return ui;
        }
    }
}
