/*
 * Contract for managing add-in task panes in a caller-supplied collection: showing, hiding,
 * removing and refreshing them, writing document properties into them, and reporting progress.
 * Most members find a pane through the collection plus a window handle, so a caller reaches one
 * window's pane by passing the same hwnd each time.
 */
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Office;
using System;

namespace Evdavex.Client.Common.Services
{
    public interface ICustomTaskPaneService
    {
        event Action<DataLoadEventArgs<ISaveOptions>, int, object> SaveRequested;
        ICustomTaskPane ShowTaskPane(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window, AddInPaneType paneType, IAddInService addInService);
        void HideTaskPane(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, AddInPaneType paneType);
        void RemoveTaskPanes(ICustomTaskPaneCollection customTaskPaneCollection);
        void RefreshAllBrowsers(ICustomTaskPaneCollection customTaskPaneCollection);
        /// <summary>
        /// The three Write methods share one signature and differ only in which pane control
        /// (properties, save or open) receives the wrapped object's data.
        /// </summary>
        void WritePropertiesToPropertiesPaneControl(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window, IAddInService addInService, IOfficeWrappedObject wrapped);
        void WritePropertiesToSavePaneControl(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window, IAddInService addInService, IOfficeWrappedObject wrapped);
        void WritePropertiesToOpenPaneControl(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window, IAddInService addInService, IOfficeWrappedObject wrapped);
        void ShowProgressStatus(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window, IAddInService addInService, string status, int maxSteps, bool showMarquee);
        void UpdateProgressStatus(ICustomTaskPaneCollection customTaskPaneCollection, int hwnd, object window, IAddInService addInService, int value);
    }
}
