// Stand-in for the Visual Studio Tools for Office (VSTO) add-in runtime (Microsoft.Office.Tools*,
// Microsoft.VisualStudio.Tools.Applications.Runtime): only the members this project calls.
// The host program plays the runtime: it creates the factory and the add-in, drives the lifecycle through
// IEntryPoint, asks RequestService for the ribbon, and docks the task panes the factory's collections hold.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.StandIn;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index)
        {
            Index = index;
        }

        public int Index { get; }
    }

    /// <summary>How the runtime starts and stops an add-in, in this order.</summary>
    public interface IEntryPoint
    {
        void Initialize();

        void InitializeDataBindings();

        void FinishInitialization();

        void OnShutdown();
    }
}

namespace Microsoft.Office.Tools
{
    /// <summary>A document's cached data (an application-level add-in has none unless the host provides it).</summary>
    public interface ICachedDataHost
    {
        bool IsCacheInitialized { get; }

        void FillCachedData(object hostItem);

        void StartCaching(object hostItem, string memberName);

        void StopCaching(object hostItem, string memberName);

        bool IsCached(object hostItem, string memberName);

        bool NeedsFill(object hostItem, string memberName);
    }

    /// <summary>Base of an application-level add-in (ThisAddIn).</summary>
    public abstract class AddInBase : IEntryPoint
    {
        private readonly IServiceProvider serviceProvider;
        private IRibbonExtensibility ribbon;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        /// <summary>The host application the add-in runs in (what GetHostItem hands out).</summary>
        internal object HostApplication { get; private set; }

        protected ICachedDataHost DataHost
        {
            get { return serviceProvider?.GetService(typeof(ICachedDataHost)) as ICachedDataHost; }
        }

        /// <summary>The host's object of the type, from the host's service provider.</summary>
        protected T GetHostItem<T>(Type type, string primaryCookie)
        {
            var item = serviceProvider.GetService(type);
            if (item == null)
                throw new InvalidOperationException("The host provides no " + type.FullName + " (" + primaryCookie + ").");
            HostApplication = item;
            return (T)item;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>The add-in's object for an Office service: the ribbon for IRibbonExtensibility.</summary>
        public object RequestService(Guid serviceGuid)
        {
            if (serviceGuid == typeof(IRibbonExtensibility).GUID)
                return ribbon ?? (ribbon = CreateRibbonExtensibilityObject());
            return null;
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void InitializeDataBindings()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        protected virtual IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return null;
        }

        void IEntryPoint.Initialize()
        {
            Initialize();
        }

        void IEntryPoint.InitializeDataBindings()
        {
            InitializeDataBindings();
        }

        void IEntryPoint.FinishInitialization()
        {
            FinishInitialization();
        }

        void IEntryPoint.OnShutdown()
        {
            OnShutdown();
        }
    }

    /// <summary>Creates the runtime objects of an add-in; it keeps the task pane collections it made for the host to dock.</summary>
    public class Factory
    {
        private readonly List<CustomTaskPaneCollection> collections = new List<CustomTaskPaneCollection>();
        private Ribbon.RibbonFactory ribbonFactory;

        /// <summary>Host side: the task pane collections created for the add-in.</summary>
        public IEnumerable<CustomTaskPaneCollection> CustomTaskPaneCollections
        {
            get { lock (collections) return collections.ToList(); }
        }

        public Ribbon.RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory ?? (ribbonFactory = new Ribbon.RibbonFactory());
        }

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object hostItemProvider,
            string primaryCookie, string identifier, object containerComponent)
        {
            var collection = new CustomTaskPaneCollection(containerComponent as AddInBase);
            lock (collections) collections.Add(collection);
            return collection;
        }
    }

    /// <summary>The add-in's task panes. The add-in makes the collection on Office's UI thread.</summary>
    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>, IDisposable
    {
        private readonly AddInBase owner;
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();
        private readonly SynchronizationContext ui = SynchronizationContext.Current;
        private readonly Thread uiThread = Thread.CurrentThread;

        internal CustomTaskPaneCollection(AddInBase owner)
        {
            this.owner = owner;
        }

        /// <summary>A pane in the host's active window.</summary>
        public CustomTaskPane Add(UserControl control, string title)
        {
            return Add(control, title, (owner?.HostApplication as IHostApplication)?.ActiveWindowObject);
        }

        public CustomTaskPane Add(UserControl control, string title, object window)
        {
            var pane = new CustomTaskPane(control, title, window, ui, uiThread);
            lock (panes) panes.Add(pane);
            return pane;
        }

        public bool Remove(CustomTaskPane customTaskPane)
        {
            bool removed;
            lock (panes) removed = panes.Remove(customTaskPane);
            if (removed)
                customTaskPane.Dispose();
            return removed;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Dispose()
        {
            foreach (var pane in this)
                Remove(pane);
        }

        public IEnumerator<CustomTaskPane> GetEnumerator()
        {
            lock (panes) return panes.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A task pane: a user control docked in a host window. It starts hidden, docked right.</summary>
    public class CustomTaskPane : IDisposable
    {
        private readonly SynchronizationContext ui;
        private readonly Thread uiThread;
        private bool visible;
        private bool disposed;
        private object dockPosition;

        internal CustomTaskPane(UserControl control, string title, object window, SynchronizationContext ui, Thread uiThread)
        {
            this.ui = ui;
            this.uiThread = uiThread;
            Control = control;
            Title = title;
            Window = window;
            Width = control.Width;
            Height = control.Height;
        }

        public event EventHandler VisibleChanged;

        public event EventHandler DockPositionChanged;

        public UserControl Control { get; }

        public string Title { get; }

        public object Window { get; }

        public int Width { get; set; }

        public int Height { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                // Called from another thread, Office shows or hides the pane on its UI thread (COM marshalling).
                if (ui != null && Thread.CurrentThread != uiThread)
                {
                    ui.Send(_ => Visible = value, null);
                    return;
                }
                if (visible == value)
                    return;
                visible = value;
                // Office shows the control in a window: it has its window handle when the pane becomes visible
                // (the host program docks it in its window).
                if (visible && !Control.IsHandleCreated)
                {
                    IntPtr handle = Control.Handle;
                }
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Where the pane docks, as the add-in set it (the add-in uses its own enum, numbered like MsoCTPDockPosition).</summary>
        public dynamic DockPosition
        {
            get { return dockPosition; }
            set
            {
                if (Equals(dockPosition, (object)value))
                    return;
                dockPosition = value;
                DockPositionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>How the user may re-dock the pane (numbered like MsoCTPDockPositionRestrict).</summary>
        public dynamic DockPositionRestrict { get; set; }

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            // Office takes the pane away without raising VisibleChanged (the host undocks a pane no collection holds)
            visible = false;
        }
    }

    public class SmartTagCollection : IDisposable
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Dispose()
        {
        }
    }
}

namespace Microsoft.Office.Tools.Excel
{
    public class ApplicationFactory : Factory
    {
        public SmartTagCollection CreateSmartTagCollection(IServiceProvider serviceProvider, object hostItemProvider, string primaryCookie,
            string identifier, object containerComponent)
        {
            return new SmartTagCollection();
        }
    }
}

namespace Microsoft.Office.Tools.Word
{
    public class ApplicationFactory : Factory
    {
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public class Factory : Microsoft.Office.Tools.Factory
    {
    }

    public interface IFormRegion
    {
    }

    /// <summary>The form regions of an Outlook add-in or of one of its windows.</summary>
    public abstract class FormRegionCollectionBase : IEnumerable<IFormRegion>
    {
        private readonly IList<IFormRegion> formRegions;

        protected FormRegionCollectionBase(IList<IFormRegion> formRegions)
        {
            this.formRegions = formRegions;
        }

        public IEnumerator<IFormRegion> GetEnumerator()
        {
            return formRegions.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class OutlookAddInBase : AddInBase
    {
        private readonly List<IFormRegion> formRegions = new List<IFormRegion>();

        protected OutlookAddInBase(Microsoft.Office.Tools.Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
            : base(factory, serviceProvider, primaryCookie, identifier)
        {
        }

        /// <summary>The add-in's form regions (the project defines none, so there are none to show).</summary>
        public IList<IFormRegion> GetFormRegions()
        {
            return formRegions.ToList();
        }

        /// <summary>The form regions shown in one explorer or inspector, as a collection of the given type.</summary>
        public object GetFormRegions(object windowContext, Type formRegionCollectionType)
        {
            IList<IFormRegion> regions = formRegions.ToList();
            return Activator.CreateInstance(formRegionCollectionType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { regions }, null);
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonFactory
    {
    }

    /// <summary>The add-in's designer ribbons (the project defines none), with a collection per window.</summary>
    public abstract class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;
        private readonly Dictionary<object, object> contextCollections = new Dictionary<object, object>();

        protected RibbonCollectionBase(RibbonFactory factory)
        {
            this.factory = factory;
        }

        protected T GetRibbonContextCollection<T>(object context) where T : RibbonCollectionBase
        {
            lock (contextCollections)
            {
                object collection;
                if (!contextCollections.TryGetValue(context, out collection))
                {
                    collection = Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                        null, new object[] { factory }, null);
                    contextCollections.Add(context, collection);
                }
                return (T)collection;
            }
        }
    }
}
