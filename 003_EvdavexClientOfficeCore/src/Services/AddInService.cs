/*
 * Connects Office document events (open, before-save, before-close) to the Dataroom save,
 * check-out and check-in workflow, and drives the custom task panes. The caller passes Office-side
 * operations in as delegates, such as closing, reopening, removing the document, setting alerts
 * and invalidating the ribbon. This class decides which of them to run and in what order. Init
 * must run before the pane methods: it wraps the task pane collection they all use, stores the
 * three handlers and subscribes SaveACopyElsewhere to the task pane service's SaveRequested event.
 * The event handlers, Init and the explicit IAddInService pane members catch exceptions and pass
 * them to the exception service instead of letting them reach Office.
 */
using Evdavex.Client.Common;
using Evdavex.Client.Common.Controls;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Extensions;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.Operations;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.Forms;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.MSOffice;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Core.Util.IO;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Client.Tools.Wrappers;
using Evdavex.Common;
using Evdavex.Globalization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Evdavex.Client.Office.Core.Services
{
    /// <summary>
    /// Holds no per-document state of its own: each event method works on the IOfficeWrappedObject
    /// it is given, reading and updating that object's flags and counters.
    /// </summary>
    public class AddInService : IAddInService
    {
        #region Properties
        private readonly ICustomTaskPaneService CustomTaskPaneService;
        private readonly ILoggingService LoggingService;
        private readonly IExceptionHandleService ExceptionService;
        private readonly ITranslationService TranslationService;
        private readonly ISettingsService SettingsService;
        private readonly IOperationManager OperationManager;
        private readonly ISaveDocumentService SaveDocumentService;
        private readonly IDocumentVersionService DocumentVersionService;
        /// <summary>
        /// Assigned only in Init, so every pane call made before Init passes a null collection to
        /// the task pane service.
        /// </summary>
        private ICustomTaskPaneCollection customTaskPaneCollection;

        [MethodTraceExcludeLogging]
        public IThreadDispatcherService ThreadDispatcherService { get { return this.threadDispatcherService; } }
        private readonly IThreadDispatcherService threadDispatcherService;

        [MethodTraceExcludeLogging]
        public IApplicationInfo ApplicationInfo { get { return this.applicationInfo; } }
        private readonly IApplicationInfo applicationInfo;


        /// <summary>
        /// These three handlers are set only by Init and stay null until it runs.
        /// </summary>
        public EventHandler<DocumentVersionEventArgs> HandlerShowProperties { get; private set; }
        public EventHandler<int> HandlerDocumentLinkClicked { get; private set; }
        public EventHandler<DataLoadEventArgs<IItemTag>> HandlerOpenItem { get; private set; }


        #endregion

        /// <summary>
        /// Only stores the injected services; no calls are made here, so construction has no side
        /// effects.
        /// </summary>
        public AddInService(
            IThreadDispatcherService threadDispatcherService,
            IApplicationInfo applicationInfo,
            ICustomTaskPaneService customTaskPaneService,
            ILoggingService loggingService,
            IExceptionHandleService exceptionService,
            ITranslationService translationService,
            ISettingsService settingsService,
            IOperationManager operationManager,
            ISaveDocumentService saveDocumentService,
            IDocumentVersionService documentVersionService)
            : base()
        {
            this.threadDispatcherService = threadDispatcherService;
            this.applicationInfo = applicationInfo;

            this.CustomTaskPaneService = customTaskPaneService;
            this.LoggingService = loggingService;
            this.ExceptionService = exceptionService;
            this.TranslationService = translationService;
            this.SettingsService = settingsService;
            this.OperationManager = operationManager;
            this.SaveDocumentService = saveDocumentService;
            this.DocumentVersionService = documentVersionService;
        }

        /// <summary>
        /// Opens a Dataroom document that arrived read-only by closing it, clearing the file's
        /// read-only attribute and reopening it through actionOpen. Any other non-null document
        /// only gets an owner window and a ribbon refresh.
        /// </summary>
        public void ApplicationDocumentOpen(IOfficeWrappedObject wrapped, bool officeWrappedObjectIsReadOnly, Action<bool> actionClosingOnCheckout, Action actionClose, Action actionInvalidateRibbonButtons, Action<string> actionOpen)
        {
            this.LoggingService.Log(LoggingLevel.Verbose, "ApplicationDocumentOpen(): Starting");
            try
            {
                if (wrapped != null)
                {
                    this.LoggingService.Log(LoggingLevel.Verbose, "Caught open: name [ {0} ], itemId [ {1} ], folderId [ {2} ]", StringUtil.SanitizeFilename(wrapped.Name), wrapped.ItemID, wrapped.FolderId);

                    // The owner window is built from the current process, and the add-in's dialogs
                    // for this document use it as their parent.
                    wrapped.OwnerWindow = new WindowWrapper(Process.GetCurrentProcess());

                    // A document counts as a Dataroom document only when it has a positive ItemID
                    // and a Server. Local files skip straight to the ribbon refresh.
                    if (wrapped.ItemID > 0 && wrapped.Server != null)
                    {
                        this.LoggingService.Log(LoggingLevel.Verbose, "ApplicationDocumentOpen(): Detected Dataroom document");

                        if (officeWrappedObjectIsReadOnly)
                        {
                            // If document is read only, close and reopen from permanent location with writing permissions.
                            this.LoggingService.Log(LoggingLevel.Verbose, "Read-only Dataroom document detected, re-opening read-write");
                            // The path is read before the close, because the document object is
                            // closed in the next steps and the path is still needed to reopen the
                            // file.
                            string filename = wrapped.FullName;
                            // The true/false pair around the close lets the host flag this close
                            // as a checkout close. In ApplicationDocumentBeforeClose that case
                            // only marks the document saved and removes it, without any prompts.
                            actionClosingOnCheckout(true);
                            actionClose();
                            // Clearing the attributes removes the read-only flag on disk, so the
                            // file reopens writable.
                            File.SetAttributes(filename, FileAttributes.Normal);
                            actionClosingOnCheckout(false);

                            actionOpen(filename);
                        }
                    }

                    // Runs for every non-null document, whether or not it was reopened.
                    actionInvalidateRibbonButtons();
                }
                else
                {
                    this.LoggingService.Log(LoggingLevel.Verbose, "No wrapped item!");
                    // This early return also skips the final "Exiting" log line.
                    return;
                }
            }
            catch (Exception e)
            {
                this.ExceptionService.HandleException(e, "ApplicationDocumentOpen");
            }
            this.LoggingService.Log(LoggingLevel.Verbose, "ApplicationDocumentOpen(): Exiting");
        }

        /// <summary>
        /// Saves that show the Save As UI are never intercepted. Office's own dialog proceeds
        /// untouched.
        /// </summary>
        public void ApplicationDocumentBeforeSave(IOfficeWrappedObject wrapped, ref bool saveAsUI, ref bool cancel)
        {
            this.LoggingService.Log(LoggingLevel.Verbose, "ApplicationDocumentBeforeSave(): Starting");
            try
            {
                if (!saveAsUI)
                {
                    if (wrapped != null)
                    {
                        this.LoggingService.Log(LoggingLevel.Verbose, "Caught save: name [ {0} ], AddInSave? [ {1} ]", StringUtil.SanitizeFilename(wrapped.Name), wrapped.AddInSave);

                        // Only intercepts saves that the add-in did not start itself (AddInSave
                        // false), on add-in documents whose server is online. Setting cancel stops
                        // Office's native save, and the save service performs the save instead.
                        if (!wrapped.AddInSave && wrapped.UseWithAddin && wrapped.Server.IsOnline)
                        {
                            cancel = true;
                            if (wrapped.IsCheckedOut.HasValue && wrapped.IsCheckedOut.Value)
                            {
                                // Counts saves made while the document is checked out.
                                // ApplicationDocumentBeforeClose uses this count to pick its
                                // message and to decide whether to offer check-in; for example,
                                // two saves give a count of 2 and the plural wording.
                                wrapped.CounterSaveOperationWhileCheckOut++;
                            }
                            // The save service is resolved from the dependency container here, not
                            // taken from the injected SaveDocumentService field.
                            DependencyContainer.Instance.GetInstance<ISaveDocumentService>().Save(wrapped);
                        }
                    }
                    else
                    {
                        this.LoggingService.Log(LoggingLevel.Verbose, "No wrapped item");
                    }
                }
            }
            catch (Exception e)
            {
                this.ExceptionService.HandleException(e, "ApplicationDocumentBeforeSave");
            }
            finally
            {
                this.LoggingService.Log(LoggingLevel.Verbose, "ApplicationDocumentBeforeSave(): Exiting");
            }
        }

        /// <summary>
        /// For a Dataroom document, decides between check-in, undoing the check-out or leaving it,
        /// based on unsaved changes and on the save count. It then removes the document, waits for
        /// running operations, removes the task pane, deletes temporary files and lets the host
        /// check whether to quit.
        /// </summary>
        public void ApplicationDocumentBeforeClose(IOfficeWrappedObject wrapped, bool cancelEnabled, ref bool cancel, bool closingOnCheckout, Action<bool> setAlerts, Action removeDocument, Action removeTaskPane, Action checkQuit, Action actionInvalidateRibbonButtons)
        {
            try
            {
                // if "closingOnCheckout" the document is closed because of a checkout, and should be ignored
                if (!closingOnCheckout)
                {
                    // Non-Dataroom documents take no action here apart from the ribbon refresh in
                    // the finally block.
                    if (wrapped.ItemID > 0 && wrapped.Server != null)
                    {
                        UserInteractionResult interactionResult = UserInteractionResult.None;

                        // Only unsaved documents get the first question. Saved documents keep
                        // interactionResult at None.
                        if (!wrapped.IsSaved)
                        {
                            this.LoggingService.Log(LoggingLevel.Verbose, "ApplicationDocumentBeforeClose(): Document not saved...");
                            // Host alerts are switched off before the add-in asks its own close
                            // question.
                            setAlerts(false);

                            // When Office does not allow cancelling the close, only Yes/No is
                            // offered, so Cancel cannot come back and the close always proceeds.
                            Func<IWindowWrapper, string, string, UserInteractionResult, bool, UserInteractionResult> askQuestion = cancelEnabled ? (Func<IWindowWrapper, string, string, UserInteractionResult, bool, UserInteractionResult>)UserInteractionHelper.Instance.AskQuestionYesNoCancel : UserInteractionHelper.Instance.AskQuestionYesNo;

                            //If Document is not checked in, show checkin dialog with the following differences:
                            //  On open we do not show any checkin dialog
                            //  On edit we only ask if no edit operation happend
                            var message = wrapped.CounterSaveOperationWhileCheckOut > 1 ? string.Format(this.TranslationService.Translate("MsgText_ConfirmCloseChangesWithCheckOutText"), wrapped.Name, wrapped.CounterSaveOperationWhileCheckOut) : string.Format(this.TranslationService.Translate("MsgText_ConfirmCloseSingleChangeWithCheckOutText"), wrapped.Name);
                            // If the document is not checked out (or its state is unknown), the
                            // plain close-confirmation text is used. If it is checked out, a count
                            // above 1 selects the plural text with the count, for example 3 saves.
                            // A count of 0 or 1 selects the single-change text.
                            string itemBeforeClose = !wrapped.IsCheckedOut.HasValue || !wrapped.IsCheckedOut.Value ? string.Format(this.TranslationService.Translate("MsgText_ConfirmCloseText"), wrapped.Name) : message;

                            // Yes is the default answer, and the shared process window wrapper is
                            // the dialog's parent.
                            interactionResult = askQuestion(new WindowWrapper(Process.GetCurrentProcess()), itemBeforeClose, this.TranslationService.Translate("MsgText_ConfirmCloseTitle"), UserInteractionResult.Yes, false);
                            // Returning here still runs the outer finally block, so the ribbon is
                            // refreshed even when the close is cancelled.
                            if (interactionResult == UserInteractionResult.Cancel)
                            {
                                cancel = true;
                                return;
                            }
                            cancel = false;
                        }

                        // here we ask if wrapped IsSaved == false and interactionResult is Yes
                        if (interactionResult == UserInteractionResult.Yes)
                        {
                            this.LoggingService.Log(LoggingLevel.Verbose, "ApplicationDocumentBeforeClose(): Going to check in, saving [ {0} ] while document was checked out.", wrapped.CounterSaveOperationWhileCheckOut);
                            wrapped.Save();
                            this.SaveDocumentService.SaveCheckInAndClose(wrapped);
                        }
                        else if (wrapped.IsCheckedOut.HasValue && wrapped.IsCheckedOut.Value)
                        {
                            // These defaults mean that a No to the first question undoes the
                            // check-out without asking anything further.
                            bool askIfCheckInIsWanted = false;
                            bool askIfCheckOutShouldBeUndone = true;
                            // With a saved document, a positive save count asks "check in or
                            // revert"; No leaves the undo flag true, so the check-out is reverted.
                            // A count of 0 asks only whether to undo the check-out; No leaves the
                            // check-out in place.
                            if (interactionResult == UserInteractionResult.None)
                            {
                                if (wrapped.CounterSaveOperationWhileCheckOut > 0)
                                {
                                    askIfCheckInIsWanted = UserInteractionHelper.Instance.AskQuestionYesNo(new WindowWrapper(Process.GetCurrentProcess()), wrapped.CounterSaveOperationWhileCheckOut > 1 ? string.Format(this.TranslationService.Translate("YES_NO_QUESTION_Text_YesCheckIn_NoRevert"), wrapped.CounterSaveOperationWhileCheckOut) : this.TranslationService.Translate("YES_NO_QUESTION_TextSingleChange_YesCheckIn_NoRevert"), this.TranslationService.Translate("YES_NO_QUESTION_Title_YesCheckIn_NoRevert"), UserInteractionResult.Yes, false) == UserInteractionResult.Yes;
                                }
                                else
                                {
                                    //Ask if checkout should be undone
                                    askIfCheckOutShouldBeUndone = UserInteractionHelper.Instance.AskQuestionYesNo(new WindowWrapper(Process.GetCurrentProcess()), string.Format(this.TranslationService.Translate("YES_NO_QUESTION_Text_YesUndoCheckout_NoDoNothing"), wrapped.CounterSaveOperationWhileCheckOut), this.TranslationService.Translate("YES_NO_QUESTION_Title_YesUndoCheckout_NoDoNothing"), UserInteractionResult.Yes, false) == UserInteractionResult.Yes;
                                }
                            }
                            // Check-in takes priority. Undoing the check-out is the fallback only
                            // when check-in was not chosen.
                            if (askIfCheckInIsWanted)
                            {
                                this.LoggingService.Log(LoggingLevel.Verbose, "ApplicationDocumentBeforeClose(): Going to check in");
                                this.SaveDocumentService.SaveAndCheckIn(wrapped, string.Empty);
                            }
                            else if (askIfCheckOutShouldBeUndone)
                            {
                                this.LoggingService.Log(LoggingLevel.Verbose, "ApplicationDocumentBeforeClose(): Going to undo check out");
                                this.SaveDocumentService.UndoCheckOutAndClose(wrapped);
                            }
                        }
                        // Flag saved so checkout only occurs once
                        wrapped.IsSaved = true;

                        // Marking the document saved just before this line keeps the check-out
                        // logic from running a second time for the same document.
                        removeDocument();
                        this.LoggingService.Log(LoggingLevel.Verbose, "ApplicationDocumentBeforeClose(): Removed document");

                        // If the operation manager still reports work in progress, for example a
                        // check-in that has just started, a modal wait dialog blocks this thread
                        // until it is closed.
                        if (!this.OperationManager.IsIdle())
                        {
                            WaitForShutdownDialog waitDlg = new WaitForShutdownDialog();
                            waitDlg.ShowDialog();
                        }
                        this.LoggingService.Log(LoggingLevel.Verbose, "ApplicationDocumentBeforeClose(): Freed document.");
                        // The inner finally makes checkQuit run even if removing the pane or
                        // deleting the file throws. Such an exception then reaches the outer
                        // catch.
                        try
                        {
                            removeTaskPane();
                            string path = wrapped.FullName;
                            // Documents flagged DeleteOnClose have their local file deleted once
                            // the pane is gone.
                            if (wrapped.DeleteOnClose)
                            {
                                FileDeleteHelper.DeleteFile(path);
                            }
                        }
                        finally
                        {
                            checkQuit();
                        }
                    }
                }
                else
                {
                    // A close caused by a checkout reopen only marks the document saved and drops
                    // it from the host's tracking, with no prompts.
                    wrapped.IsSaved = true;
                    removeDocument();
                }
            }
            catch (Exception e)
            {
                this.ExceptionService.HandleException(e, "ApplicationDocumentBeforeSave");
            }
            finally
            {
                // Runs on every path, including the cancel return and after a caught exception.
                actionInvalidateRibbonButtons();
            }
        }

        #region Common Methods

        /// <summary>
        /// Must be called once before any pane method. Each call adds another SaveRequested
        /// subscription, so calling it twice would handle every save request twice.
        /// </summary>
        public void Init(
            Microsoft.Office.Tools.CustomTaskPaneCollection customTaskPaneCollection,
            EventHandler<DocumentVersionEventArgs> handlerShowProperties,
            EventHandler<int> handlerDocumentLinkClicked,
            EventHandler<DataLoadEventArgs<IItemTag>> handlerOpenItem,
            Func<IOfficeWrappedObject> funcOfficeWrappedObject,
            Action<string> actionOpenOfficeItem,
            Action<string> actionRemoveWrappeOfficeItem)
        {
            try
            {
                // The Office task pane collection is wrapped once, and this wrapper is what every
                // later pane call passes to the task pane service.
                this.customTaskPaneCollection = new CustomTaskPaneCollection(customTaskPaneCollection);

                this.HandlerShowProperties = handlerShowProperties;
                this.HandlerDocumentLinkClicked = handlerDocumentLinkClicked;
                this.HandlerOpenItem = handlerOpenItem;

                // The lambda captures the document accessor and the open and remove delegates.
                // Every save request from a pane therefore works on whichever document
                // funcOfficeWrappedObject returns at that moment.
                this.CustomTaskPaneService.SaveRequested += (e, handlerID, sender) =>
                {
                    SaveACopyElsewhere(handlerID, sender, funcOfficeWrappedObject, e.Data, actionOpenOfficeItem, actionRemoveWrappeOfficeItem);
                };
            }
            catch (Exception e)
            {
                this.ExceptionService.HandleException(e, "AddInDefinition.Init");
            }
        }

        #endregion

        #region IAddInService
        /// <summary>
        /// Returns null when showing the pane fails, because the exception is handled here.
        /// </summary>
        ICustomTaskPane IAddInService.ShowTaskPane(int hwnd, object window, AddInPaneType paneType)
        {
            ICustomTaskPane customTaskPane = null;

            try
            {
                customTaskPane = this.CustomTaskPaneService.ShowTaskPane(this.customTaskPaneCollection, hwnd, window, paneType, this);
            }
            catch (Exception e)
            {
                this.ExceptionService.HandleException(e, "IAddInService.ShowTaskPane");
            }

            return customTaskPane;
        }

        void IAddInService.HideTaskPane(int hwnd, AddInPaneType paneType)
        {
            try
            {
                this.CustomTaskPaneService.HideTaskPane(this.customTaskPaneCollection, hwnd, paneType);
            }
            catch (Exception e)
            {
                this.ExceptionService.HandleException(e, "IAddInService.HideTaskPane");
            }
        }

        void IAddInService.RefreshAllCustomTaskPaneBrowsers()
        {
            try
            {
                this.CustomTaskPaneService.RefreshAllBrowsers(this.customTaskPaneCollection);
            }
            catch (Exception e)
            {
                this.ExceptionService.HandleException(e, "IAddInService.RefreshAllCustomTaskPaneBrowsers");
            }
        }

        void IAddInService.RemoveTaskPanes()
        {
            try
            {
                this.CustomTaskPaneService.RemoveTaskPanes(this.customTaskPaneCollection);
            }
            catch (Exception e)
            {
                this.ExceptionService.HandleException(e, "IAddInService.RemoveTaskPanes");
            }
        }

        /// <summary>
        /// The LINQ query is deferred, so this try block only covers building it, such as a null
        /// collection. Errors raised while the caller enumerates the panes are not caught here.
        /// Null is returned on failure.
        /// </summary>
        IEnumerable<IActionPaneControl> IAddInService.GetActionPanes()
        {
            try
            {
                return this.customTaskPaneCollection
                            .Where(ctp => ctp.Visible)
                            .Select(ctp => ctp.Control)
                            .OfType<IActionPaneControl>();
            }
            catch (Exception e)
            {
                this.ExceptionService.HandleException(e, "IAddInService.GetActionPanes");
                return null;
            }
        }

        /// <summary>
        /// Unlike the explicit interface members, this method and UpdateProgressStatus have no
        /// catch, so exceptions go to the caller.
        /// </summary>
        [MethodTraceExcludeLogging]
        public void ShowProgressStatus(int hwnd, object window, string status, int maxSteps, bool showMarquee)
        {
            this.CustomTaskPaneService.ShowProgressStatus(this.customTaskPaneCollection, hwnd, window, this, status, maxSteps, showMarquee);
        }

        [MethodTraceExcludeLogging]
        public void UpdateProgressStatus(int hwnd, object window, int value)
        {
            this.CustomTaskPaneService.UpdateProgressStatus(this.customTaskPaneCollection, hwnd, window, this, value);
        }

        #endregion

        /// <summary>
        /// Handles a save request from a task pane. A new document is stored into the chosen
        /// Dataroom folder. An existing one is saved locally if possible, then either checked out,
        /// stopped because a newer version exists, or saved through the service.
        /// </summary>
        private void SaveACopyElsewhere(int windowHandle, object sender, Func<IOfficeWrappedObject> funcWrappedObject, ISaveOptions saveOptions, Action<string> actionOpen, Action<string> actionRemove)
        {
            // The download/save location setting is read once and used for the whole request.
            DownloadSaveToLocation downloadSaveToLocation = this.SettingsService.DownloadSaveToLocationType;

            IOfficeWrappedObject currentWrappedObject = funcWrappedObject();

            // Progress is shown with 100 steps and no marquee before any branch runs.
            this.CustomTaskPaneService.ShowProgressStatus(this.customTaskPaneCollection, windowHandle, sender, this, this.TranslationService.Translate("MsgText_SavingDocument"), 100, false);

            // the document does not yet exist in dataroom, so this is reflected in the DataroomId
            if (currentWrappedObject.DataroomId == -1
                && saveOptions.Tag.ObjectID != -1)
            {
                // The trace logger wraps the new-document save and is disposed when the block
                // ends.
                using (MethodTraceLoggerWrapper methodTraceLoggerWrapper = new MethodTraceLoggerWrapper(String.Format("New Document [{0}] saving as [{1}] on [{2}] in folder [{3}]",
                    StringUtil.SanitizeString(currentWrappedObject.FullName),
                    StringUtil.SanitizeString(saveOptions.Name),
                    saveOptions.Tag.Dataroom.ID,
                    saveOptions.Tag.ObjectID)))
                {
                    // Assigning the target server and Dataroom turns the local document into a
                    // Dataroom document before the service saves it.
                    currentWrappedObject.Server = saveOptions.Tag.Server;
                    currentWrappedObject.DataroomId = saveOptions.Tag.Dataroom.ID;

                    // If ObjectID is invalid, we are in the root foolder, we need to get the id from the Dataroom instance.
                    currentWrappedObject.FolderId = saveOptions.Tag.ObjectID == -1 ? saveOptions.Tag.Dataroom.RootFolderID : saveOptions.Tag.ObjectID;

                    this.SaveDocumentService.Save(currentWrappedObject, saveOptions, downloadSaveToLocation);
                }   //using
                // New documents stop here, so none of the check-out or version logic below applies
                // to them.
                return;
            }   //if
            else
            {
                // A writable document with a rooted path is saved in place. Read-only documents
                // and unrooted names go to the branch below.
                if (!currentWrappedObject.IsReadOnly && Path.IsPathRooted(currentWrappedObject.FullName))
                {
                    currentWrappedObject.Save();
                }   //if
                else
                {
                    this.LoggingService.Log(LoggingLevel.Verbose,
                        "Document is read only. File = [{0}]. Temp location: [{1}]",
                        StringUtil.SanitizeString(currentWrappedObject.FullName),
                        System.Environment.GetEnvironmentVariable("temp"));
                    // Only with the Temp save location, and only for a file inside the temp
                    // folder, is the document closed, made writable on disk and reopened through
                    // actionOpen.
                    if (downloadSaveToLocation == DownloadSaveToLocation.Temp)
                    {
                        string full = currentWrappedObject.FullName;
                        // The fallback text stands in when the variable is missing, because
                        // StartsWith would throw on a null argument.
                        string tempPath = System.Environment.GetEnvironmentVariable("temp") ?? "TempLocationNotFound";
                        if (full.StartsWith(tempPath))
                        {
                            this.LoggingService.Log(LoggingLevel.Verbose,
                                "Save to temp and filename in temp");
                            string currentFullName = currentWrappedObject.FullName;

                            currentWrappedObject.Close();

                            File.SetAttributes(currentFullName, FileAttributes.Normal);

                            actionOpen(currentFullName);
                        }   //if
                    }   //if
                }   //else
            }   //else

            // when a checkout is done, FolderId would be gone, so we prevent the saving...
            if (saveOptions.SaveAs == default(SaveAs)
                && currentWrappedObject.ItemID > 0
                && currentWrappedObject.FolderId != saveOptions.Tag.ObjectID)
            {
                // A plain save whose target folder differs from the item's current folder is
                // treated as a new item. For example, item 42 in folder 7 saved to folder 9 gets
                // ItemID -1.
                currentWrappedObject.ItemID = -1;
            }   //if

            // For existing items on a check-out-enabled Dataroom, a document that is not checked
            // out (or has an unknown state) is checked out and the save stops there.
            if (currentWrappedObject.ItemID != -1)
            {
                if (currentWrappedObject.IsCheckoutEnabledOnDataroom())
                {
                    if (!currentWrappedObject.IsCheckedOut.HasValue || (currentWrappedObject.IsCheckedOut.HasValue && !currentWrappedObject.IsCheckedOut.Value))
                    {
                        this.SaveDocumentService.CheckOut(currentWrappedObject);
                        return;
                    }   //if
                }   //if
                else
                {
                    // Without check-out, a newer version on the server clears AddInSave and ends
                    // the request without saving.
                    if (currentWrappedObject.Server != null && currentWrappedObject.ItemID > 0 && this.DocumentVersionService.CheckForNewVersion(currentWrappedObject))
                    {
                        currentWrappedObject.AddInSave = false;
                        return;
                    }   //if
                }   //else
            }   //if
            else if (currentWrappedObject.FolderId == -1)
            {
                // An item with neither a valid ItemID nor a folder is removed from the host's
                // tracking by its path before the final save.
                actionRemove(currentWrappedObject.FullName);
            }   //else if

            // Reached by existing documents that did not return above, including moved items whose
            // ItemID was reset.
            this.SaveDocumentService.Save(currentWrappedObject, saveOptions, downloadSaveToLocation);
        }

        /// <summary>
        /// Resets the owner window and writes the document's properties into the pane for the given
        /// type, using the owner window's handle as the window key. Unknown pane types fill both
        /// the Save and the Properties pane.
        /// </summary>
        public void SetContentForTaskPane(IOfficeWrappedObject wrapped, object window, AddInPaneType paneType)
        {
            wrapped.OwnerWindow = new WindowWrapper(Process.GetCurrentProcess());

            switch (paneType)
            {
                case AddInPaneType.Save:
                    this.CustomTaskPaneService.WritePropertiesToSavePaneControl(this.customTaskPaneCollection, wrapped.OwnerWindow.Handle.ToInt32(), window, this, wrapped);
                    break;
                case AddInPaneType.Properties:
                    this.CustomTaskPaneService.WritePropertiesToPropertiesPaneControl(this.customTaskPaneCollection, wrapped.OwnerWindow.Handle.ToInt32(), window, this, wrapped);
                    break;
                case AddInPaneType.Open:
                    this.CustomTaskPaneService.WritePropertiesToOpenPaneControl(this.customTaskPaneCollection, wrapped.OwnerWindow.Handle.ToInt32(), window, this, wrapped);
                    break;
                default:
                    this.CustomTaskPaneService.WritePropertiesToSavePaneControl(this.customTaskPaneCollection, wrapped.OwnerWindow.Handle.ToInt32(), window, this, wrapped);
                    this.CustomTaskPaneService.WritePropertiesToPropertiesPaneControl(this.customTaskPaneCollection, wrapped.OwnerWindow.Handle.ToInt32(), window, this, wrapped);
                    break;
            }
        }
    }
}
