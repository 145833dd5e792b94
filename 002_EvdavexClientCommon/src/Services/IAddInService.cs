/*
 * Connects an Office add-in host to shared task pane and document-event logic. Init receives the
 * host's task pane collection, three UI handlers, and callbacks for getting the current wrapped
 * document and for opening or removing Office items. The three Handler properties have the same
 * types as those three handlers. Document open, before-save and before-close events are passed in
 * together with the host's actions as delegates. The pane methods show, hide, fill and refresh
 * panes for each window handle and pane type.
 */
using Evdavex.Client.Common.Controls;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Office;
using Microsoft.Office.Tools;
using System;
using System.Collections.Generic;

namespace Evdavex.Client.Common.Services
{
  public interface IAddInService
  {
    IThreadDispatcherService ThreadDispatcherService { get; }
    IApplicationInfo ApplicationInfo { get; }
    EventHandler<DocumentVersionEventArgs> HandlerShowProperties { get; }
    EventHandler<int> HandlerDocumentLinkClicked { get; }
    EventHandler<DataLoadEventArgs<IItemTag>> HandlerOpenItem { get; }

    void ApplicationDocumentOpen(IOfficeWrappedObject wrapped,
      bool officeWrappedObjectIsReadOnly, Action<bool> actionClosingOnCheckout, Action actionClose,
      Action actionInvalidateRibbonButtons, Action<string> actionOpen);

    /// <summary>
    /// saveAsUI and cancel are passed by ref, so any values the implementation sets flow back to
    /// the caller that raised the save event.
    /// </summary>
    void ApplicationDocumentBeforeSave(Office.IOfficeWrappedObject wrapped,
      ref bool saveAsUI, ref bool cancel);

    void ApplicationDocumentBeforeClose(Office.IOfficeWrappedObject wrapped, bool cancelEnabled,
      ref bool cancel, bool closingOnCheckout, Action<bool> setAlerts, Action removeDocument,
      Action removeTaskPane, Action checkQuit, Action actionInvalidateRibbonButtons);

    void Init(
      Microsoft.Office.Tools.CustomTaskPaneCollection customTaskPaneCollection,
      EventHandler<DocumentVersionEventArgs> handlerShowProperties,
      EventHandler<int> handlerDocumentLinkClicked,
      EventHandler<DataLoadEventArgs<IItemTag>> handlerOpenItem,
      Func<IOfficeWrappedObject> funcOfficeWrappedObject,
      Action<string> actionOpenOfficeItem,
      Action<string> actionRemoveWrappeOfficeItem);

    IEnumerable<IActionPaneControl> GetActionPanes();
    
    ICustomTaskPane ShowTaskPane(int hwnd, object window, AddInPaneType paneType);
    
    void HideTaskPane(int hwnd, AddInPaneType paneType);
    
    void RemoveTaskPanes();

    void RefreshAllCustomTaskPaneBrowsers();
    
    void ShowProgressStatus(int hwnd, object window, string status, int maxSteps, bool showMarquee);
    
    void UpdateProgressStatus(int hwnd, object window, int value);

    void SetContentForTaskPane(IOfficeWrappedObject getWrappedObject, object window, AddInPaneType paneType);
  }
}
