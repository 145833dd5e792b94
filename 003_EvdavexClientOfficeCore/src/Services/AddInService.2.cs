using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Services.NetworkAdapter;
using System.Windows;
using Evdavex.Client.Office.Core.Diagnostic;
using Microsoft.Office.Interop.Word;
using Evdavex.Client.Office.Core.Logging;

namespace Evdavex.Client.Office.Core.Services
{
    /// <summary>
    /// This class is the facade for communicating with the office 2007 host.
    /// It implements the IAddInService.
    /// </summary>
    public partial class AddInService : IAddInService
    {
        #region methodes inherited from IAddInService
        [MethodTraceLogging]
        public void ApplicationDocumentOpen(IOfficeWrappedObject officeObject, bool showDocument, Action<bool> callback, Action noDataroomCallback, Action actionISV, Action<string> actionOpenUrl)
        {
            // Sync is re-enabled and the properties are reloaded and applied before the status is
            // read, so every branch below works on fresh document properties.
            this.DisabledSync = false;
            DocumentProperties = this.GetAllDataProperties(ApplicationPropertyWrapper, LegalAttributesCopy);
            this.ApplyProperties();

            // Marked initialized even when the document is not shown.
            this.ApplicationInitialized = true;
            if (showDocument)
            {
                // Forces print layout before the document is read.
                WordDocument.ActiveWindow.ActivePane.View.Type = WdViewType.wdPrintView;
                DocumentStatus documentStatus = this.ReadDocument();
                // Each status decides whether the ribbon callback runs synchronously, on the GUI
                // thread, or from the thread pool, and when the loading pane closes.
                if (DocumentStatus.Clone == documentStatus)
                {
                    this.CallBackApplicationDocumentOpen(officeObject.Name, RibbonTasks.RibbonCache, callback);
                    this.ShowLoadingPane(false);
                }
                else if (DocumentStatus.SharedInfo == documentStatus)
                {
                    // State is updated to SharedInfo, because after Gui is shown no more synchronization might happen, 
                    // But this asynchronously, because 'this.Gui.Ribbon.PropertiesTestButton.Visible = true;' sometimes leads to Thread AbortExceptions.
                    System.Threading.ThreadPool.QueueUserWorkItem(delegate
                    {
                        // Queued to the pool and then marshalled back to the GUI thread, so the
                        // ribbon update runs after this method returns.
                        this.ExecuteCommandInGuiThread(delegate { this.CallBackApplicationDocumentOpen(officeObject.Name, RibbonTasks.RibbonCacheApplicationDocumentOpen, callback); });
                    });

                    // After 5 seconds this pane is closed again, because Word gets the focus again whenever a new Send to Dataroom window is left.
                    System.Threading.ThreadPool.QueueUserWorkItem(delegate
                    {
                        // The loading pane stays open about 5 seconds, independently of when the
                        // callback finishes.
                        System.Threading.Thread.Sleep(5000);
                        this.ExecuteCommandInGuiThread(delegate { this.ShowLoadingPane(false); });
                    });

                }
                else if (documentStatus == DocumentStatus.Dataroom)
                {
                    // The optional ISV action runs before the data room properties are fetched.
                    if (actionISV != null)
                    {
                        actionISV();
                    }
                    this.GetCurrentDataRoomProperties();
                    System.Threading.ThreadPool.QueueUserWorkItem(delegate
                    {
                        // This callback runs on a pool thread without GUI marshalling, while the
                        // pane is closed synchronously and may close before the callback runs.
                        this.CallBackApplicationDocumentOpen(officeObject.Name, RibbonTasks.RibbonCache, callback);
                    });
                    this.ShowLoadingPane(false);
                }
                else if (DocumentStatus.LegalAttributes == documentStatus)
                {
                    // State is updated to SharedInfo, because after Gui is shown no more synchronization might happen, 
                    // But this asynchronously, because 'this.Gui.Ribbon.PropertiesTestButton.Visible = true;' sometimes leads to Thread AbortExceptions.
                    System.Threading.ThreadPool.QueueUserWorkItem(delegate { this.ExecuteCommandInGuiThread(delegate { this.CallBackApplicationDocumentOpen(officeObject.Name, RibbonTasks.RibbonCacheApplicationDocumentOpen, callback); }); });

                    // After 3 seconds this pane is closed again, because Word gets the focus again whenever a new Send to Dataroom window is left.
                    System.Threading.ThreadPool.QueueUserWorkItem(delegate
                    {
                        // Same deferred pattern as SharedInfo, but the pane closes after about 3
                        // seconds.
                        System.Threading.Thread.Sleep(3000);
                        this.ExecuteCommandInGuiThread(delegate { this.ShowLoadingPane(false); });
                    });
                }
                else if (DocumentStatus.Public == documentStatus)
                {
                    this.ExecuteCommandInGuiThread(delegate { this.CallBackApplicationDocumentOpen(officeObject.Name, RibbonTasks.RibbonCache, callback); });
                    this.ShowLoadingPane(false);
                }
                else if (DocumentStatus.Exception == documentStatus)
                {
                    this.CallBackApplicationDocumentOpen(officeObject.Name, RibbonTasks.RibbonCache, callback);
                    this.ShowLoadingPane(false);
                }
                else if (DocumentStatus.Local == documentStatus)
                {
                    // A local document only closes the pane; the ribbon callback is not invoked.
                    this.ShowLoadingPane(false);
                }
                else if (DocumentStatus.ISV == documentStatus)
                {
                    // Properties are fetched only when no data room URI is known yet.
                    if (this.CurrentDataRoomUri == null)
                    {
                        this.GetCurrentDataRoomProperties();
                    }
                    if (noDataroomCallback != null)
                    {
                        noDataroomCallback.Invoke();
                    }

                    System.Threading.ThreadPool.QueueUserWorkItem(delegate
                    {
                        // The callback and the pane close run together on the GUI thread, with the
                        // callback first.
                        this.ExecuteCommandInGuiThread(delegate { this.CallBackApplicationDocumentOpen(officeObject.Name, RibbonTasks.RibbonCache, callback); this.ShowLoadingPane(false); });
                    });
                }
            }
            else
            {
                // When the document is not shown, only the loading pane is closed, with no ribbon
                // callback.
                this.ShowLoadingPane(false);
            }
        }

        [MethodTraceLogging]
        public void Init(Microsoft.Office.Tools.CustomTaskPaneCollection customTaskPanes, EventHandler<DocumentVersionEventArgs> setDocumentVersion, EventHandler<int> setHttpStatusCode, EventHandler<DataLoadEventArgs<IItemTag>> setDataRoomProperties, Func<IOfficeWrappedObject> processStatus, Action<string> actionRefreshRibbon, Action<string> actionIsLocalDocChecked)
        {
            System.Diagnostics.Debug.WriteLine("******************************InitializeBlServices");
            // The base pane initialization runs before the event wrappers are created and
            // subscribed.
            this.Init(customTaskPanes);
            this.unityEventAggregatorInstanceWrapperSource = new UnityEventAggregatorInstanceWrapperSource();

            this.UnityDataResourceManagerInstanceWrapperSource = new UnityDataResourceManagerInstanceWrapperSource();
            // Each handler is wrapped in an EventProxy and subscribed to its event type on the
            // aggregator.
            this.UnityEventAggregatorInstanceWrapperSource.Subscribe<WordDocumentVersionEvent, DocumentVersionEventArgs>(new EventProxy<WordDocumentVersionEvent, DocumentVersionEventArgs>(setDocumentVersion));
            this.UnityEventAggregatorInstanceWrapperSource.Subscribe<WordDocumentHttpStatusCodeEvent, int>(new EventProxy<WordDocumentHttpStatusCodeEvent, int>(setHttpStatusCode));
            this.UnityEventAggregatorInstanceWrapperSource.Subscribe<WordDocumentDataroomPropertiesEvent, DataLoadEventArgs<IItemTag>>(new EventProxy<WordDocumentDataroomPropertiesEvent, DataLoadEventArgs<IItemTag>>(setDataRoomProperties));
            this.processStatus = processStatus;
            this.actionRefreshRibbon = actionRefreshRibbon;
            this.actionIsLocalDocChecked = actionIsLocalDocChecked;
        }

        /// <summary>
        /// Shows the task pane.
        /// </summary>
        /// <param name="tabId">Needed to get the right browser for uploadtaskpane</param>
        [MethodTraceLogging]
        void Evdavex.Client.Common.Services.IAddInService.ShowTaskPane(int tabId, object tabComponent, AddInPaneType tabType)
        {
            // Explicit interface members forward to the class's own pane methods of the same name.
            this.ShowTaskPane(tabId, tabComponent, tabType);
        }

        /// <summary>
        /// Hides the task pane. Because it is still used in other modules, it has to stay.
        /// </summary>
        [MethodTraceLogging]
        void Evdavex.Client.Common.Services.IAddInService.HideTaskPane(int tabId, AddInPaneType tabType)
        {
            this.HideTaskPane(tabId, tabType);
        }

        /// <summary>
        /// Refreshs all custom task panes. Because it is still used in other modules, it has to stay.
        /// </summary>
        [MethodTraceLogging]
        void Evdavex.Client.Common.Services.IAddInService.RefreshAllCustomTaskPaneBrowsers()
        {
            this.RefreshAllCustomTaskPaneBrowsers();
        }

        /// <summary>
        /// Removes all taskpanes. Because it is still used in other modules, it has to stay.
        /// </summary>
        [MethodTraceLogging]
        void Evdavex.Client.Common.Services.IAddInService.RemoveTaskPanes()
        {
            this.RemoveTaskPanes();
        }

        /// <summary>
        /// Gets the action panes. Because it is still used in other modules, it has to stay.
        /// </summary>
        [MethodTraceLogging]
        List<IATLTabbedPane> Evdavex.Client.Common.Services.IAddInService.GetActionPanes()
        {
            return this.GetActionPanes();
        }
        #endregion
    }
}
