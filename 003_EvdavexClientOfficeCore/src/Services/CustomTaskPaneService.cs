/*
 * Keeps one set of Office custom task panes (properties, open, save, create and status) for each
 * window handle, in a dictionary guarded by a lock. A window's set is built on the dispatcher
 * thread the first time any of its panes is needed, with every pane starting hidden. Later calls
 * look panes up by type. If a lookup finds a pane missing or disposed, the whole window entry is
 * dropped, the leftovers are removed from the collection and the set is rebuilt. The public
 * methods show one pane at a time, fill the save, properties or open pane from a wrapped Office
 * object, drive the status pane, and clear or refresh panes, while size changes in the panes are
 * written back to the settings as defaults.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Extensions;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Controls;
using Evdavex.Client.Office.Core.Controls.TaskPane;
using Evdavex.Common;
using Evdavex.Globalization;
using JetBrains.Annotations;

#endregion

namespace Evdavex.Client.Office.Core.Services
{
    public class CustomTaskPaneService : ICustomTaskPaneService
    {
        #region Fields

        private readonly IApplicationInfo applicationInfo;
        private readonly IExceptionHandleService exceptionService;
        private readonly IThreadDispatcherService threadDispatcherService;
        private readonly ITranslationService translationService;

        private readonly ISettingsService settingsService;

        /// <summary>
        /// Backing delegate for SaveRequested. Save panes forward their own save event to it,
        /// adding the handle and window object of the window that owns the pane.
        /// </summary>
        private Action<DataLoadEventArgs<ISaveOptions>, int, object> saveRequested;

        /// <summary>
        /// Every read and write of taskPanes, in this class and on the dispatcher thread, is done
        /// while holding this object.
        /// </summary>
        private readonly object taskPaneLocker = new object();

        /// <summary>
        /// Maps a window handle to the panes created for that window, one per pane type.
        /// GetTaskPane removes an entry as soon as it finds a missing or disposed pane, which makes
        /// the next lookup rebuild the set.
        /// </summary>
        private readonly Dictionary<int, IList<ICustomTaskPane>> taskPanes = new Dictionary<int, IList<ICustomTaskPane>>();

        #endregion

        #region Events

        /// <summary>
        /// Explicit accessors store handlers in the private field so that CreateSavePane can check,
        /// at the moment a pane is built, whether anyone is listening.
        /// </summary>
        public event Action<DataLoadEventArgs<ISaveOptions>, int, object> SaveRequested
        {
            add { this.saveRequested += value; }
            remove { this.saveRequested -= value; }
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Only stores the services; nothing is created here, because panes are built lazily for
        /// each window handle.
        /// </summary>
        public CustomTaskPaneService(
            IApplicationInfo applicationInfo,
            IExceptionHandleService exceptionService,
            IThreadDispatcherService threadDispatcherService,
            ITranslationService translationService,
            ISettingsService settingsService)
        {
            this.applicationInfo = applicationInfo;
            this.exceptionService = exceptionService;
            this.threadDispatcherService = threadDispatcherService;
            this.translationService = translationService;
            this.settingsService = settingsService;
        }

        #endregion

        #region CreateTaskPane

        /// <summary>
        /// Builds all five panes for one window and records them under hwnd. A zero handle is
        /// ignored and nothing is stored. The work runs through the thread dispatcher. Exceptions
        /// that reach the catch here are reported to the exception service and not rethrown, so the
        /// caller's next lookup simply finds no entry.
        /// </summary>
        private void CreateTaskPaneForWindow(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window,
            [CanBeNull]IAddInService addInService)
        {
            if (hwnd != 0)
            {
                try
                {
                    threadDispatcherService.Invoke(
                        () =>
                        {
                            lock (taskPaneLocker)
                            {
                                // This return leaves only the lambda: a window that already has an
                                // entry keeps its existing panes, and no duplicates are created.
                                if (taskPanes.ContainsKey(hwnd))
                                    return;
                            }

                            // The panes are created without holding the lock. The lock is taken
                            // again only to store the finished list.
                            IList<ICustomTaskPane> panes = new List<ICustomTaskPane>();

                            // Creation order is properties, open, save, create, status. If any
                            // creation throws, the Add below is never reached, so no partial list
                            // is stored for hwnd.
                            this.CreatePropertiesPane(customTaskPaneCollection, window, panes, addInService);
                            this.CreateOpenPane(customTaskPaneCollection, window, panes, addInService, applicationInfo.AllowedExtensions);

                            // Only the save pane receives hwnd, because its forwarded save event
                            // has to report which window asked to save.
                            this.CreateSavePane(customTaskPaneCollection, hwnd, window, panes, applicationInfo.AllowedExtensions);
                            this.CreateCreatePane(customTaskPaneCollection, window, panes);
                            this.CreateProgressPane(customTaskPaneCollection, window, panes);

                            // The existence check and this Add are two separate lock sections.
                            lock (taskPaneLocker)
                                taskPanes.Add(hwnd, panes);
                        });
                }
                catch (Exception e)
                {
                    exceptionService.HandleException(e, "SetUpTaskPanes failed");
                }
            }
        }

        /// <summary>
        /// Creates the properties pane. Its version-open requests and link clicks go to the add-in
        /// service handlers, and any width the user sets becomes the default width in the settings.
        /// </summary>
        private void CreatePropertiesPane(ICustomTaskPaneCollection customTaskPaneCollection, object window,
            ICollection<ICustomTaskPane> panes, [CanBeNull]IAddInService addInService)
        {
            var propertiesPane = new PropertiesPaneControl {Tag = AddInPaneType.Properties};
            propertiesPane.DocumentVersionOpenRequested += addInService.HandlerShowProperties;
            propertiesPane.DocumentLinkClicked += addInService.HandlerDocumentLinkClicked;
            propertiesPane.WidthChanged += (s, e) => this.settingsService.CustomTaskPaneDefaultWidth = e;

            ICustomTaskPane propertiesTaskPane = customTaskPaneCollection.Add(
                propertiesPane,
                AddInPaneType.Properties,
                translationService.Translate("Dialog_EvdavexDocumentProperties"),
                false,
                window);

            panes.Add(propertiesTaskPane);
            // The pane is hidden right after it is added. Nothing appears until ShowTaskPane makes
            // one pane visible.
            propertiesTaskPane.Visible = false;
        }

        /// <summary>
        /// Creates the status pane. Unlike the other panes, it saves its height rather than its
        /// width as a default, and it passes true where the others pass false to the collection's
        /// Add.
        /// </summary>
        private void CreateProgressPane(ICustomTaskPaneCollection customTaskPaneCollection, object window,
            ICollection<ICustomTaskPane> panes)
        {
            var progressPane = new ProgressPaneControl {Tag = AddInPaneType.Status};
            ICustomTaskPane progressTaskPane = customTaskPaneCollection.Add(
                progressPane,
                AddInPaneType.Status,
                translationService.Translate("Dialog_Status"),
                true,
                window);

            progressPane.HeightChanged += (s, e) => this.settingsService.CustomTaskPaneDefaultHeight = e;

            panes.Add(progressTaskPane);
            progressTaskPane.Visible = false;
        }

        /// <summary>
        /// Creates the create-document pane. It has no add-in service handlers; only width changes
        /// are stored.
        /// </summary>
        private void CreateCreatePane(ICustomTaskPaneCollection customTaskPaneCollection, object window,
            ICollection<ICustomTaskPane> panes)
        {
            var createPane = new CreateTaskPaneControl(applicationInfo) {Tag = AddInPaneType.Create };
            ICustomTaskPane createTaskPane = customTaskPaneCollection.Add(
                createPane,
                AddInPaneType.Create,
                translationService.Translate("Evdavex_CreateDocumentTask"),
                false,
                window);

            createPane.WidthChanged += (s, e) => this.settingsService.CustomTaskPaneDefaultWidth = e;

            panes.Add(createTaskPane);
            createTaskPane.Visible = false;
        }


        /// <summary>
        /// Creates the save pane, limited to the application's allowed extensions. The null check
        /// runs once, when the pane is built. If no SaveRequested handler is attached then, this
        /// pane never forwards saves. If one is attached, the lambda reads the field each time the
        /// event is raised, so handlers added later are called as well.
        /// </summary>
        private void CreateSavePane(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window,
            ICollection<ICustomTaskPane> panes, string[] allowedExtensions)
        {
            var savePane = new SaveActionPaneControl(applicationInfo) { Tag = AddInPaneType.Save, AllowedExtensions = allowedExtensions};
            if (this.saveRequested != null)
                savePane.SaveRequested += (s, e) => this.saveRequested(e, hwnd, window);

            savePane.WidthChanged += (s, e) => this.settingsService.CustomTaskPaneDefaultWidth = e;

            ICustomTaskPane saveTaskPane = customTaskPaneCollection.Add(
                savePane,
                AddInPaneType.Save,
                translationService.Translate("Dialog_EvdavexSaveDocument"),
                false,
                window);

            panes.Add(saveTaskPane);
            saveTaskPane.Visible = false;
        }

        /// <summary>
        /// Creates the open pane, limited to the allowed extensions. Its open requests go to the
        /// add-in service's open-item handler, and width changes are stored as the default width.
        /// </summary>
        private void CreateOpenPane(ICustomTaskPaneCollection customTaskPaneCollection, object window,
            ICollection<ICustomTaskPane> panes, [CanBeNull]IAddInService addInService, string[] allowedExtensions)
        {
            var openPane = new OpenActionPaneControl(applicationInfo) { Tag = AddInPaneType.Open, AllowedExtensions = allowedExtensions };
            openPane.OpenRequested += addInService.HandlerOpenItem;

            openPane.WidthChanged += (s, e) => this.settingsService.CustomTaskPaneDefaultWidth = e;

            ICustomTaskPane openTaskPane = customTaskPaneCollection.Add(
                openPane,
                AddInPaneType.Open,
                translationService.Translate("Dialog_EvdavexOpenDocument"),
                false,
                window);

            panes.Add(openTaskPane);
            openTaskPane.Visible = false;
        }

        #endregion

        #region RemoveTaskPane

        /// <summary>
        /// Removes a single pane from the Office collection. A failure is reported instead of
        /// thrown, so a loop that removes several panes keeps going after one of them fails.
        /// </summary>
        private void RemoveTaskPane(ICustomTaskPaneCollection customTaskPaneCollection, ICustomTaskPane customTaskPane)
        {
            try
            {
                customTaskPaneCollection.Remove(customTaskPane);
            }
            catch (Exception e)
            {
                exceptionService.HandleException(e, "RemoveTaskPane failed");
            }
        }

        #endregion

        #region GetTaskPane

        /// <summary>
        /// Returns the pane of the given type for hwnd, or null when hwnd has no entry. Each list
        /// holds at most one pane of each type, so SingleOrDefault finds one pane or none. A
        /// missing pane, a disposed pane or a disposed control is turned into an
        /// ObjectDisposedException, and so is one thrown while reading those properties. Any of
        /// these leads to the same path: the whole entry is dropped and null is returned.
        /// </summary>
        private ICustomTaskPane GetTaskPane(int hwnd, AddInPaneType paneType)
        {
            lock (taskPaneLocker)
            {
                ICustomTaskPane customTaskPane;

                if (taskPanes.ContainsKey(hwnd))
                {
                    try
                    {
                        customTaskPane = taskPanes[hwnd].SingleOrDefault(taskPane => taskPane.AddInPaneType == paneType);
                        if (customTaskPane == null || customTaskPane.IsDisposed || customTaskPane.Control.IsDisposed)
                            throw new ObjectDisposedException("customTaskPane");
                    }
                    catch (ObjectDisposedException)
                    {
                        // Only the dictionary entry is removed here. The panes stay in the Office
                        // collection until GetCustomTaskPane removes them.
                        taskPanes.Remove(hwnd);
                        customTaskPane = null;
                    }

                    return customTaskPane;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the requested pane and rebuilds the window's set first when needed. For example,
        /// if the properties control of window 42 is disposed, GetTaskPane drops entry 42 and
        /// returns null. The five old panes are then removed from the collection,
        /// CreateTaskPaneForWindow builds a fresh set, and the second lookup returns the new pane.
        /// The result can still be null when hwnd is 0 or when creation failed.
        /// </summary>
        private ICustomTaskPane GetCustomTaskPane(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window,
            AddInPaneType paneType, [CanBeNull]IAddInService addInService)
        {
            IList<ICustomTaskPane> oldPanes;
            // The old list is read before GetTaskPane runs, because GetTaskPane may remove the
            // entry and with it the only reference to those panes.
            lock (taskPaneLocker)
                taskPanes.TryGetValue(hwnd, out oldPanes);
            ICustomTaskPane customTaskPane = GetTaskPane(hwnd, paneType);

            if (customTaskPane == null)
            {
                // Panes left from a dropped window entry are removed before the set is rebuilt.
                if (oldPanes != null)
                    foreach (ICustomTaskPane oldPane in oldPanes)
                        if (customTaskPaneCollection.Contains(oldPane))
                            RemoveTaskPane(customTaskPaneCollection, oldPane);
                CreateTaskPaneForWindow(customTaskPaneCollection, hwnd, window, addInService);
                customTaskPane = GetTaskPane(hwnd, paneType);
            }

            return customTaskPane;
        }

        #endregion

        /// <summary>
        /// Prepares the status bar for a new operation. It chooses marquee or continuous style,
        /// sets the step count and the status text, and always restarts the value at 0.
        /// </summary>
        private void ProgressBarHandling(ProgressPaneControl progressPane, string status, int maxSteps, bool showMarquee)
        {
            progressPane.Style = showMarquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
            progressPane.Maximum = maxSteps;
            
            progressPane.StatusText = status;

            progressPane.Value = 0;
        }


        #region Methods.Implementation.ICustomTaskPaneService

        /// <param name="customTaskPaneCollection">This collection of custom Task Panes with methods to add or remove pane.</param>
        /// <param name="hwnd">A handle.</param>
        /// <param name="window">A inspector of the respective office application.</param>
        /// <param name="paneType">The instance of defined document type of the add-in.</param>
        /// <param name="addInService">The add-in service within the respective add-in.</param>
        /// <returns>The instance of a custom Task Pane.</returns>
        public ICustomTaskPane ShowTaskPane(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window, AddInPaneType paneType,
            IAddInService addInService)
        {
            // Shows one pane for a window and returns it, or returns null. For any request except
            // Status with a non-null window, it first hides every pane of any window that has more
            // than one visible pane. For example, if window 7 shows both Open and Status, both are
            // hidden. It then hides all panes of this window, so the requested pane ends up as the
            // only one visible there. A Status request skips this hiding, so the status pane
            // appears alongside whatever is already showing.
            ICustomTaskPane customTaskPane = null;
            try
            {
                if (window != null && paneType != AddInPaneType.Status)
                {
                    lock (taskPaneLocker)
                    {
                        foreach (int idKey in taskPanes.Keys)
                        {
                            if (taskPanes[idKey].Count(pane => pane.Visible) > 1)
                                foreach (ICustomTaskPane taskPane in taskPanes[idKey])
                                    taskPane.Visible = false;
                        }
                        if (taskPanes.ContainsKey(hwnd))
                            foreach (ICustomTaskPane customTaskPaneAll in taskPanes[hwnd])
                                customTaskPaneAll.Visible = false;
                    }
                }
            }
            catch (COMException e)
            {
                // A COMException from the hiding step is reported only while a debugger is
                // attached. Otherwise it is dropped silently and the pane is still shown in the
                // finally block.
                if (Debugger.IsAttached)
                {
                    exceptionService.HandleException(e, "ShowTaskPane failed");
                    Debugger.Break();
                }
            }
            catch (Exception e)
            {
                exceptionService.HandleException(e, "ShowTaskPane failed");
            }
            finally
            {
                // This runs even when hiding failed. Exceptions thrown from here are not caught by
                // the handlers above, so they reach the caller.
                if (hwnd != 0)
                {
                    customTaskPane = GetCustomTaskPane(customTaskPaneCollection, hwnd, window, paneType, addInService);
                    if (customTaskPane != null)
                    {
                        customTaskPane.Visible = true;

                        // Pending window messages are processed so the new visibility takes effect
                        // before the control is given focus.
                        Application.DoEvents();
                        customTaskPane.Control.Focus();
                    }
                }
            }

            return customTaskPane;
        }

        /// <summary>
        /// Hides the pane from the passed window.
        /// </summary>
        /// <param name="customTaskPaneCollection">This collection of custom Task Panes with methods to add or remove pane.</param>
        /// <param name="hwnd">A handle.</param>
        /// <param name="paneType">The instance of defined document type of the add-in.</param>
        public void HideTaskPane(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, AddInPaneType paneType)
        {
            try
            {
                // Plain lookup: it never creates panes, so a window without an entry is left
                // untouched.
                ICustomTaskPane customTaskPane = GetTaskPane(hwnd, paneType);
                if (customTaskPane != null)
                {
                    customTaskPane.Visible = false;
                    // The pane is removed from the Office collection, but its dictionary entry
                    // stays. GetTaskPane drops that entry later only if it finds the pane or its
                    // control disposed.
                    customTaskPaneCollection.Remove(customTaskPane);
                }
            }
            catch (COMException e)
            {
                if (Debugger.IsAttached)
                {
                    exceptionService.HandleException(e, "HideTaskPane failed");
                    Debugger.Break();
                }
            }
            catch (Exception e)
            {
                exceptionService.HandleException(e, "HideTaskPane failed");
            }
        }

        /// <summary>
        /// Invokes the Save Task Pane with a reference to the passed window.
        /// </summary>
        /// <param name="customTaskPaneCollection">This collection of custom Task Panes with methods to add or remove pane.</param>
        /// <param name="hwnd">A handle.</param>
        /// <param name="window">A inspector of the respective office application.</param>
        /// <param name="addInService">The add-in service within the respective add-in.</param>
        /// <param name="wrapped">The instance of respective wrapped office objects.</param>
        public void WritePropertiesToSavePaneControl(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window,
            [CanBeNull]IAddInService addInService, IOfficeWrappedObject wrapped)
        {
            try
            {
                // Gets the save pane without changing which panes are visible, building the
                // window's panes first if necessary.
                ICustomTaskPane customTaskPane = GetCustomTaskPane(customTaskPaneCollection, hwnd, window, AddInPaneType.Save, addInService);
                // A direct cast is used; a null pane from the lookup leaves nothing to write.
                var actionPane = customTaskPane != null ? (SaveActionPaneControl)customTaskPane.Control : null;
                if (actionPane != null)
                {
                    // The name field is read-only when the object is used with the add-in or when
                    // its full name is a rooted path.
                    actionPane.SaveNameReadOnly = wrapped.UseWithAddin || Path.IsPathRooted(wrapped.FullName);
                    actionPane.SetName(wrapped.Name, applicationInfo.DefaultExtension);
                    // The browser starts at the last location stored for this application.
                    actionPane.RefreshBrowser(settingsService.GetLastLocation(applicationInfo.Application));
                    Application.DoEvents();
                    customTaskPane.Control.Focus();
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Invokes the Properties Task Pane with a reference to the passed window. 
        /// </summary>
        /// <param name="customTaskPaneCollection">This collection of custom Task Panes with methods to add or remove pane.</param>
        /// <param name="hwnd">A handle.</param>
        /// <param name="window">A inspector of the respective office application.</param>
        /// <param name="addInService">The add-in service within the respective add-in.</param>
        /// <param name="wrapped">The instance of respective wrapped office objects.</param>
        public void WritePropertiesToPropertiesPaneControl(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window,
                                                           [CanBeNull]IAddInService addInService, IOfficeWrappedObject wrapped)
        {
            try
            {
                ICustomTaskPane propertiesTaskPane = GetCustomTaskPane(customTaskPaneCollection, hwnd, window, AddInPaneType.Properties, addInService);

                // Nothing is written unless the properties pane is currently visible.
                if (propertiesTaskPane != null && propertiesTaskPane.Visible)
                {
                    // Properties are loaded only for an item with an ID of at least 1 and a known
                    // server. Otherwise the pane is hidden; for example, an ItemID of 0 hides it.
                    if (wrapped.ItemID >= 1 && wrapped.Server != null)
                    {
                        var propertiesPane = propertiesTaskPane.Control as PropertiesPaneControl;
                        if (propertiesPane != null)
                            propertiesPane.GetProperties(wrapped.Server, wrapped.ItemID, wrapped.Version);

                        Application.DoEvents();
                        propertiesTaskPane.Control.Focus();
                    }
                    else
                        propertiesTaskPane.Visible = false;
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Invokes the Open Task Pane with a reference to the passed window. 
        /// </summary>
        /// <param name="customTaskPaneCollection">This collection of custom Task Panes with methods to add or remove pane.</param>
        /// <param name="hwnd">A handle.</param>
        /// <param name="window">A inspector of the respective office application.</param>
        /// <param name="addInService">The add-in service within the respective add-in.</param>
        /// <param name="wrapped">The instance of respective wrapped office objects.</param>
        public void WritePropertiesToOpenPaneControl(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window,
            [CanBeNull]IAddInService addInService, IOfficeWrappedObject wrapped)
        {
            try
            {
                // Unlike the save pane, the open pane goes through ShowTaskPane, so it becomes
                // visible and the window's other panes are hidden.
                ICustomTaskPane customTaskPane = ShowTaskPane(customTaskPaneCollection, hwnd, window, AddInPaneType.Open, addInService);
                if (customTaskPane == null)
                    return;
                // Direct cast: if the control is not an OpenActionPaneControl, an
                // InvalidCastException reaches the caller.
                var openPaneControl = (OpenActionPaneControl)customTaskPane.Control;
                openPaneControl.RefreshBrowser(settingsService.GetLastLocation(applicationInfo.Application));
                Application.DoEvents();
                customTaskPane.Control.Focus();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Invokes the Progress Task Pane with a reference to the passed window. 
        /// </summary>
        /// <param name="customTaskPaneCollection">This collection of custom Task Panes with methods to add or remove pane.</param>
        /// <param name="hwnd">A handle.</param>
        /// <param name="window">A inspector of the respective office application.</param>
        /// <param name="addInService">The add-in service within the respective add-in.</param>
        /// <param name="status">The text of status.</param>
        /// <param name="maxSteps">The amount of maximum states.</param>
        /// <param name="showMarquee">The bool value for show marquee.</param>
        public void ShowProgressStatus(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window, [CanBeNull]IAddInService addInService, string status,
                                       int maxSteps, bool showMarquee)
        {
            if (window != null)
            {
                // Requesting Status through ShowTaskPane skips the hiding step, so the status pane
                // appears next to any open action pane.
                ICustomTaskPane progressTaskPane = ShowTaskPane(customTaskPaneCollection, hwnd, window, AddInPaneType.Status, addInService);
                if (progressTaskPane != null && progressTaskPane.Control != null)
                {
                    var progressPane = progressTaskPane.Control as ProgressPaneControl;
                    if (progressPane != null)
                    {
                        // The bar is changed on the control's own thread. Invoke waits until
                        // ProgressBarHandling has finished.
                        if (progressPane.InvokeRequired)
                            progressPane.Invoke(new MethodInvoker(() => this.ProgressBarHandling(progressPane, status, maxSteps, showMarquee)));
                        else
                            this.ProgressBarHandling(progressPane, status, maxSteps, showMarquee);
                    }
                }
            }
        }


        /// <summary>
        /// Sets the value of Progress Status
        /// </summary>
        /// <param name="customTaskPaneCollection">This collection of custom Task Panes with methods to add or remove pane.</param>
        /// <param name="hwnd">A handle.</param>
        /// <param name="window">A inspector of the respective office application.</param>
        /// <param name="addInService">The add-in service within the respective add-in.</param>
        /// <param name="value">The instance of progress value</param>
        public void UpdateProgressStatus(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window, [CanBeNull]IAddInService addInService, int value)
        {
            if (window != null)
            {
                // Each update goes through ShowTaskPane, so the status pane is shown, focused and
                // pumped with DoEvents again every time.
                ICustomTaskPane progressTaskPane = ShowTaskPane(customTaskPaneCollection, hwnd, window, AddInPaneType.Status, addInService);
                if (progressTaskPane != null && progressTaskPane.Control != null)
                {
                    var progressPane = progressTaskPane.Control as ProgressPaneControl;
                    if (progressPane != null)
                    {
                        // From another thread, Invoke marshals the update to the control's thread
                        // and waits for it to finish.
                        if (progressPane.InvokeRequired)
                            progressPane.Invoke(new MethodInvoker(() => this.UpdateProgressStatus(progressPane, value)));
                        else
                            this.UpdateProgressStatus(progressPane, value);
                    }
                }
            }
        }

        /// <summary>
        /// Makes the control visible and sets the current value.
        /// </summary>
        private void UpdateProgressStatus(ProgressPaneControl progressPane, int value)
        {
            progressPane.Visible = true;
            progressPane.Value = value;
        }

        /// <summary>
        /// Clears all task panes of the active window.
        /// </summary>
        /// <param name="customTaskPaneCollection">This collection of custom Task Panes with methods to add or remove pane.</param>
        /// <remarks>Since no reference is available for all windows, we can only clean the current window.</remarks>
        public void RemoveTaskPanes(ICustomTaskPaneCollection customTaskPaneCollection)
        {
            // The collection is copied with ToList first, so removing panes does not change the
            // sequence being looped over. The taskPanes dictionary is not changed here.
            foreach (ICustomTaskPane customTaskPane in customTaskPaneCollection.ToList())
                this.RemoveTaskPane(customTaskPaneCollection, customTaskPane);
        }

        /// <param name="customTaskPaneCollection">This collection of custom Task Panes with methods to add or remove pane.</param>
        public void RefreshAllBrowsers(ICustomTaskPaneCollection customTaskPaneCollection)
        {
            // Only panes whose control is an ActionPaneControl are refreshed. Null entries and
            // other controls are skipped, and the last location is read again for each pane.
            foreach (ICustomTaskPane customTaskPane in customTaskPaneCollection)
            {
                if (customTaskPane != null)
                {
                    var actionPane = customTaskPane.Control as ActionPaneControl;
                    if (actionPane != null)
                    {
                        actionPane.RefreshBrowser(this.settingsService.GetLastLocation(this.applicationInfo.Application));
                    }
                }
            }
        }

        #endregion
    }
}
