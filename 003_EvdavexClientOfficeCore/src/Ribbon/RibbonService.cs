/*
 * Provides the shared logic behind Office ribbon callbacks: enabled and visible state for add-in
 * buttons, labels and clicks for recent items, and opening task panes through the add-in service.
 * A derived class must call Inject before the callbacks run, because it supplies the delegates
 * that fetch the current wrapped Office object, test for open files, and run check-out, check-in
 * and go-online. Recent-item buttons carry 1-based numeric tags that index the recents list for
 * the host application's recent type. Many callbacks catch exceptions and log them or pass them to
 * the exception service instead of rethrowing.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Controls;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Extensions;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Controls.TaskPane;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.Wrappers;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;

using Evdavex.Globalization;
using Evdavex.Common;


#endregion

namespace Evdavex.Client.Office.Core.Ribbon
{
	[ComVisible(true)]
	public abstract class RibbonService : RibbonServiceBase
	{
		#region Fields

        private readonly ISettingsService _settingsService;
        private readonly IEmailService _emailService;
        private readonly Assembly _thisAssembly;
        private readonly IAddInService _addInService;

        private readonly IDocumentDownloader _documentDownloader;
        private readonly IOptionsForm _optionsForm;

        /// <summary>
        /// Set only by Inject. GetVisible and HandleId invoke these two delegates without a null
        /// check, so Inject must run before those callbacks.
        /// </summary>
        private Func<IOfficeWrappedObject> _funcGetOfficeWrappedObject;
        private Func<Boolean> _funcThereAreOpenFilesInApplication;

        /// <summary>
        /// Enumerated by ShowSettingsForm to refresh each pane's browser after the options dialog
        /// closes.
        /// </summary>
        private IEnumerable<IActionPaneControl> _actionPaneControls;

        /// <summary>
        /// These actions stay null until Inject sets them. The click handlers then do nothing.
        /// </summary>
        private Action _actionCheckout;
        private Action _actionCheckin;
        private Action _actionGoOnline;
		
		#endregion

		#region Constructors

        /// <summary>
        /// settingsService fills two base-constructor parameters. The base class exposes
        /// _settingsServiceRecents, _applicationInfo and the translation and exception services
        /// used below.
        /// </summary>
        protected RibbonService(IThreadDispatcherService threadDispatcherService, IAddInService addInService, IDocumentDownloader documentDownloader, IOptionsForm optionsForm, IApplicationInfo applicationInfo, ISettingsService settingsService, ITranslationService translationService, ITranslationSettingsService translationSettingsService, IExceptionHandleService exceptionHandleService, IEmailService emailService)
            : base(applicationInfo, threadDispatcherService, settingsService, settingsService, translationService, translationSettingsService, exceptionHandleService)
		{
            this._settingsService = settingsService;
		    this._emailService = emailService;
            // The host assembly's version is later passed to GetHelpUrl.
            this._thisAssembly = _applicationInfo.HostAssembly;
            this._addInService = addInService;

		    _documentDownloader = documentDownloader;
		    _optionsForm = optionsForm;
		}

		#endregion

		#region Methods

        /// <summary>
        /// Selects which recents list the ribbon shows. Outlook uses folders, Excel, Word and
        /// PowerPoint use documents, and any other host uses Any. Label, tooltip, enabled, visible
        /// and click all call this, so they index the same list.
        /// </summary>
        private RecentObjectType GetApplicationRecentType()
        {
            switch (_applicationInfo.Application)
            {
                case OneClientComponentType.Outlook:
                    return RecentObjectType.Folder;
                case OneClientComponentType.Excel:
                case OneClientComponentType.Word:
                case OneClientComponentType.Powerpoint:
                    return RecentObjectType.Document;
                default:
                    return RecentObjectType.Any;
            }
        }

        /// <summary>
        /// Resolves a recent-item button's text from its 1-based tag. It returns the entry's Name
        /// for a display label or its Directory for a tooltip. Otherwise it falls back to a
        /// translated heading for the list type, so the first slot still shows a caption when there
        /// are no recents.
        /// </summary>
        private string TranslateRecent(string controlTag, RecentObjectType recentObjectType, RecentTextType recentTextType)
        {
            try
            {
                // Tag "3" gives index 2, which needs at least three recents. A non-numeric tag
                // throws here and is handled below.
                var objRecentId = Convert.ToInt32(controlTag) - 1;
                var vRecents = _settingsServiceRecents.GetRecents(_applicationInfo.Application, recentObjectType).ToArray();
                if (vRecents.Length > objRecentId)
                {
                    var recent = vRecents[objRecentId];
                    if (recent != null)
                    {
                        // Any other text type falls through to the fallback heading.
                        switch (recentTextType)
                        {
                            case RecentTextType.Displayname:
                                return recent.Name;
                            case RecentTextType.Tooltip:
                                return recent.Directory;
                        }
                    }
                }
                    
            }
            catch (Exception ex)
            {
                _exceptionService.HandleException(ex, "Error in GetRecentText");
            }
            // The fallback is reached when the index is out of range, the entry is null, an
            // exception occurred, or the text type was not matched.
            if (recentObjectType == RecentObjectType.Folder)
            {
                return _translationService.Translate("Lbl_Recent_Folders");
            }
            if (recentObjectType == RecentObjectType.Document)
            {
                // For example, a Document list in Excel yields "Lbl_Recent_Workbooks". A document
                // list in another host falls through to the generic label.
                switch (_applicationInfo.Application)
                {
                    case OneClientComponentType.Excel:
                        return _translationService.Translate("Lbl_Recent_Workbooks");
                    case OneClientComponentType.Powerpoint:
                        return _translationService.Translate("Lbl_Recent_Presentations");
                    case OneClientComponentType.Word:
                        return _translationService.Translate("Lbl_Recent_Documents");
                }
            }
            return _translationService.Translate("Lbl_Recent_Items");
        }

		/// <summary>
		/// Must be called by the derived class before ribbon callbacks fire, since several methods
		/// invoke these delegates directly.
		/// </summary>
		protected void Inject(IEnumerable<IActionPaneControl> actionPaneControls, Func<IOfficeWrappedObject> funcGetOfficeWrappedObject, Func<Boolean> funcThereAreOpenFilesInApplication, Action actionCheckout, Action actionCheckin, Action actionGoOnline)
		{
            this._actionPaneControls = actionPaneControls;
            this._funcGetOfficeWrappedObject = funcGetOfficeWrappedObject;
            this._funcThereAreOpenFilesInApplication = funcThereAreOpenFilesInApplication;
            this._actionCheckout = actionCheckout;
            this._actionCheckin = actionCheckin;
            this._actionGoOnline = actionGoOnline;
        }

		/// <summary>
		/// Maps an Office ribbon ID to an embedded Ribbon.xml resource name. Unrecognised IDs get
		/// an empty string.
		/// </summary>
		protected String GetXmlStringForCustomUiRibbon(String ribbonId)
		{
            switch (ribbonId)
            {
                case "Microsoft.Excel.Workbook":
                    return GetCustomUiFromXmlResource("Evdavex.Client.Office.Excel.Ribbon.Ribbon.xml");
                case "Microsoft.PowerPoint.Presentation":
                    return GetCustomUiFromXmlResource("Evdavex.Client.Office.Powerpoint.Ribbon.Ribbon.xml");
                case "Microsoft.Word.Document":
                    return GetCustomUiFromXmlResource("Evdavex.Client.Office.Word.Ribbon.Ribbon.xml");
                default:
                    return String.Empty;
            }
		}

        /// <summary>
        /// Returns false for a null item or any control not listed. Save, check-out and check-in
        /// need only an online server. Properties and create-task also need UseWithAddin.
        /// </summary>
        protected Boolean GetEnabled(String controlId, IOfficeWrappedObject wrappedItem)
        {
            if (wrappedItem != null)
            {
                switch (controlId)
                {
                    case "btnSaveTodataroom":
                    case "btnCheckOut":
                    case "btnCheckIn":
                        return wrappedItem.IsServerOnline();
                    case "btnProperties":
                    case "btnCreateTask":
                        return wrappedItem.IsServerOnline() && wrappedItem.UseWithAddin;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false for a null item or an unlisted control ID.
        /// </summary>
        protected Boolean GetVisible(String controlId, IOfficeWrappedObject wrappedItem)
        {
            if (wrappedItem != null)
            {
                switch (controlId)
                {
                    case "btnCreateTask":
                        return wrappedItem.UseWithAddin && _settingsService.TasksEnabled && wrappedItem.AreTasksEnabledOnDataroom();
                    case "btnProperties":
                        return wrappedItem.UseWithAddin;
                    case "btnCheckIn":
                        // IsCheckedOut is nullable. An unknown state (null) hides both check-in
                        // and check-out.
                        var isCheckedOut = wrappedItem.IsCheckedOut;
                        return wrappedItem.UseWithAddin && wrappedItem.IsCheckoutEnabledOnDataroom() && isCheckedOut != null && isCheckedOut.Value;
                    case "btnCheckOut":
                        // Inverts the nullable flag while keeping null. Check-out is also hidden
                        // for documents opened through WebDAV, which the check-in case does not
                        // test.
                        var isCheckIn = wrappedItem.IsCheckedOut != null ? !wrappedItem.IsCheckedOut.Value : (bool?)null;
                        return wrappedItem.UseWithAddin && wrappedItem.IsCheckoutEnabledOnDataroom() && isCheckIn != null && isCheckIn.Value && !wrappedItem.OpenedWithWebDav;
                    case "btnSaveTodataroom":
                        // Depends on the injected delegate rather than on the item's server state.
                        return _funcThereAreOpenFilesInApplication() && !wrappedItem.OpenedWithWebDav;
                    case "btnGoOnline":
                        // Go-online is shown only while the server is offline, the opposite of the
                        // enabled rule for server actions.
                        return !wrappedItem.IsServerOnline() && !wrappedItem.OpenedWithWebDav;
                }
            }
            return false;
        }
        
        /// <summary>
        /// An unsaved item shows a notice and returns with cancelDefault unchanged. A saved item
        /// sets cancelDefault to true before the email is sent.
        /// </summary>
        protected void SendOfficeWrappedObjectViaEmailForRibbonControl(ref Boolean cancelDefault)
        {
            try
            {
                var wrapped = _funcGetOfficeWrappedObject();
                if (wrapped != null)
                {
                    if (!wrapped.IsSaved)
                    {
                        UserInteractionHelper.Instance.NotifyInformation(new WindowWrapper(Process.GetCurrentProcess()), "MsgBox_Text_SaveBeforeSharing", "MsgBox_Title_Default", true);
                        return;
                    }
                    cancelDefault = true;
                    // Only items with a positive ItemID and a server are marked as mail
                    // attachments before sending.
                    if (wrapped.ItemID > 0)
                    {
                        if (wrapped.Server != null)
                        {
                            wrapped.MarkAsMailAttachment();
                        }
                    }
                    try
                    {
                        // The send runs on a background task, so this method returns without
                        // waiting for it.
                        Task.Factory.StartNew(() => _emailService.SendOfficeWrappedObjectViaEmail(wrapped));
                    }
                    catch (COMException comExceptioin)
                    {
                        _exceptionService.HandleException(comExceptioin, "COM-Error in SendOfficeWrappedObjectViaEmail");
                    }
                }
            }
            catch (Exception ex)
            {
                _exceptionService.HandleException(ex, "Error in SendOfficeWrappedObjectViaEmail");
            }
        }

        protected void CheckOutClickForRibbonControl()
		{
			if (_actionCheckout != null)
			{
				_actionCheckout.Invoke();
			}
		}

        protected void CheckInClickForRibbonControl()
		{
			if (_actionCheckin != null)
			{
				_actionCheckin.Invoke();
			}
		}

        /// <summary>
        /// On OK, the ribbon buttons and recent buttons are invalidated so their state is queried
        /// again. Each action pane is refreshed to the last location whatever the dialog result.
        /// </summary>
        protected void ShowSettingsForm()
        {
            if (_optionsForm.ShowDialog() == DialogResult.OK)
            {
                InvalidateButtons();
                InvalidateRecentsButtons();
            }
            foreach (var control in _actionPaneControls)
            {
                control.RefreshBrowser(_settingsServiceRecents.GetLastLocation(_applicationInfo.Application));
            }
        }

        /// <summary>
        /// Opens the recent entry at tag minus one through the document downloader, using the
        /// current wrapped object. A bad tag or an out-of-range index throws and is only logged.
        /// </summary>
        protected void RecentClickForRibbonControl(String controlTag)
        {
            try
            {
                var recents = _settingsServiceRecents.GetRecents(_applicationInfo.Application, GetApplicationRecentType()).ToArray();

                var wrapped = _funcGetOfficeWrappedObject?.Invoke();
                if (wrapped != null)
                {
                    _documentDownloader.Get(wrapped, recents[Convert.ToInt32(controlTag) - 1], _applicationInfo.Application);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("RecentClick(): " + ex);
            }
        }

        protected void GoOnlineClickForRibbonControl()
        {
            if (_actionGoOnline != null)
            {
                _actionGoOnline.Invoke();
            }
        }

        /// <summary>
        /// helpUrl is declared outside the try so the error message can include it. It stays empty
        /// if GetHelpUrl itself failed.
        /// </summary>
        protected void ShowHelpClickForRibbonControl()
        {
            var helpUrl = String.Empty;
            try
            {
                // The URL depends on the host application, the host assembly version and the
                // current UI culture. Process.Start opens it.
                helpUrl = _settingsService.GetHelpUrl(_applicationInfo.Application, _thisAssembly.GetName().Version, _translationSettingsService.CurrentCulture);
                Process.Start(helpUrl);
            }
            catch (Exception ex)
            {
                _exceptionService.HandleException(ex, "There was a problem to open the helpUrl [ " + helpUrl + " ]");
            }
        }

        protected String GetRecentLabelForRibbonControl(String controlTag)
        {
            return TranslateRecent(controlTag, GetApplicationRecentType(), RecentTextType.Displayname);
        }

        protected String GetRecentTipForRibbonControl(String controlTag)
        {
            return TranslateRecent(controlTag, GetApplicationRecentType(), RecentTextType.Tooltip);
        }

        /// <summary>
        /// Tag n is enabled when the list holds at least n entries. For example, with two recents,
        /// tags 1 and 2 are enabled and tag 3 is not. It returns false when the recents service is
        /// null or an error occurs.
        /// </summary>
        protected Boolean GetRecentEnabledForRibbonControl(String controlTag)
        {
            try
            {
				if(_settingsServiceRecents != null)
				{
                	return Convert.ToInt32(controlTag) <= _settingsServiceRecents.GetRecents(_applicationInfo.Application, GetApplicationRecentType()).Count();
				}
            }
            catch (Exception ex)
            {
                _exceptionService.HandleException(ex, "Error in GetRecentEnabled");
            }
            return false;
        }

        /// <summary>
        /// Unlike the enabled check, tag 1 is always visible, so an empty list still shows one slot
        /// with the fallback label. Other tags appear only when the list reaches them.
        /// </summary>
        protected bool GetRecentVisibleForRibbonControl(String controlTag)
        {
            try
            {
                var controlTagId = Convert.ToInt32(controlTag);
                if (controlTagId == 1)
                {
                    return true;
                }
                return controlTagId <= _settingsServiceRecents.GetRecents(_applicationInfo.Application, GetApplicationRecentType()).Count();
            }
            catch (Exception ex)
            {
                _exceptionService.HandleException(ex, "Error in GetRecentVisible");
            }
            return false;
        }

		/// <summary>
		/// Fills the add-in pane with open-from content, then invalidates the buttons so their
		/// state is queried again.
		/// </summary>
		protected void ShowOpenFromDataroomPane(IOfficeWrappedObject wrapped, object context)
		{
            try
            {
                _addInService.SetContentForTaskPane(wrapped, context, AddInPaneType.Openfrom);
                InvalidateButtons();
            }
            catch (Exception ex)
            {
                Logger.Write("ShowOpenFromDataroomPane(): " + ex);
            }
        }

		/// <summary>
		/// Shows the save-to pane for the current owner window via HandleId. A missing wrapped
		/// object surfaces as an exception and is logged.
		/// </summary>
		protected void ShowSaveToDataroomPane(IOfficeWrappedObject wrapped, object context)
		{
			try
			{
				ShowTaskPaneActive(AddInPaneType.Saveto, context);
			}
			catch (Exception ex)
			{
				Logger.Write("ShowSaveToDataroomPane(): " + ex);
			}
		}

		/// <summary>
		/// Runs only for items with a positive ItemID and a server. The `as` cast skips loading if
		/// the pane hosts a different control.
		/// </summary>
		protected void ShowPropertiesPane(IOfficeWrappedObject wrapped, object context)
		{
			try
			{
			    if (wrapped.ItemID > 0 && wrapped.Server != null)
			    {
			        var pane = ShowTaskPaneActive(AddInPaneType.Properties, context).Control as PropertiesPaneControl;
			        if (pane != null)
			        {
			            // Loads the properties for the specific version of the item.
			            pane.GetProperties(wrapped.Server, wrapped.ItemID, wrapped.Version);
			        }
			    }
			}
			catch (Exception ex)
			{
				Logger.Write("ShowPropertiesPane(): " + ex);
			}
		}

		/// <summary>
		/// Uses a direct cast, so a pane hosting another control type throws here and the exception
		/// is logged. The pane is set up with the item's server and ID and linked to its name.
		/// </summary>
		protected void ShowTaskPane(IOfficeWrappedObject wrapped, object context)
		{
			try
			{
				if (wrapped.ItemID > 0 && wrapped.Server != null)
				{
				    CreateTaskPaneControl factory = (CreateTaskPaneControl)ShowTaskPaneActive(AddInPaneType.Tasks, context).Control;
                    factory.SetUp(wrapped.Server, wrapped.ItemID);
                    factory.SetLinkedDocument(wrapped.Name);
				}
			}
			catch (Exception ex)
			{
				Logger.Write("ShowTaskPane(): " + ex);
			}
		}

		/// <summary>
		/// Reads the current object's owner window handle as Int32. It calls the delegate and the
		/// object without null checks, so callers wrap it in try/catch.
		/// </summary>
		protected Int32 HandleId => _funcGetOfficeWrappedObject().OwnerWindow.Handle.ToInt32();

	    /// <summary>
	    /// Asks the add-in service to show the given pane type for the current window handle and
	    /// returns the pane, whose Control the callers cast.
	    /// </summary>
	    private ICustomTaskPane ShowTaskPaneActive(AddInPaneType addInPane, object context)
	    {
            return  _addInService.ShowTaskPane(HandleId, context, addInPane);
	    }
		
		#endregion

        
	}
}
