/*
 * Bridges PowerPoint's ribbon callbacks to the shared RibbonService base class. The constructor
 * resolves every base dependency from the service locator, and Inject then gives the base several
 * things: the add-in's action panes, delegates for reaching the active presentation and for
 * checking whether any presentation is open, and the menu inactivate, reactivate and refresh
 * handlers. Each callback passes parts of the IRibbonControl it receives to the base. Its Id is
 * used for labels, descriptions, images and enabled and visible state, and its Tag for recent-item
 * entries. Its context window, turned into a wrapped presentation, goes to commands that open
 * panes or depend on the current document.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using Evdavex.DependencyInjection;
using Evdavex.Client.Office.Core.Ribbon;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Constants;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.Forms;
using Evdavex.Client.Common.Setting;
using Evdavex.Globalization;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Common.Controls;

namespace Evdavex.Client.Office.Powerpoint.Ribbon
{
	/// <summary>
	/// Office invokes ribbon callbacks late-bound by name, so the class must be visible to COM and
	/// its public method names must match the callback names in the custom UI XML.
	/// </summary>
	[ComVisible(true)]
	public class RibbonXAddin : RibbonService, IRibbonExtensibility
	{
		public RibbonXAddin(IServiceLocator serviceLocator, IApplicationInfo applicationInfo)
			: base(serviceLocator.GetInstance<IThreadDispatcherService>(),
			serviceLocator.GetInstance<IAddInService>(),
			serviceLocator.GetInstance<IDocumentDownloader>(),
			serviceLocator.GetInstance<IOptionsForm>(),
			applicationInfo,
			serviceLocator.GetInstance<ISettingsService>(),
			serviceLocator.GetInstance<ITranslationService>(),
			serviceLocator.GetInstance<ITranslationSettingsService>(),
			serviceLocator.GetInstance<Evdavex.Common.IExceptionHandleService>(),
			serviceLocator.GetInstance<IEmailService>())
		{ }

		public void Inject()
		{
			// The lambdas read Globals each time the base invokes them, so they see whichever
			// presentation is active at that moment rather than the one active when Inject ran.
			base.Inject(Globals.ThisAddIn.AddInService.GetActionPanes(),
				() => Globals.ThisAddIn.GetWrappedObject(Globals.ThisAddIn.Application.ActivePresentation),
				() => Globals.ThisAddIn.Application.Presentations.Count > 0,
				Globals.ThisAddIn.InactivatePowerpointMenu,
				Globals.ThisAddIn.ReactivatePowerpointMenu,
				Globals.ThisAddIn.RefreshPowerpointMenu);
		}

		private static DocumentWindow GetDocumentWindow(IRibbonControl ac)
		{
			// A direct cast: a null context yields null, while a context of another type throws
			// InvalidCastException instead of returning null.
			return (DocumentWindow)ac.Context;
		}
		/// <summary>
		/// Returns the Evdavex.Client.Common.Office.IOfficeWrappedObject for the control's document window, if any.
		/// </summary>
		/// <param name="ac">The ribbon control whose context window is used.</param>
		private IOfficeWrappedObject GetWrappedObject(IRibbonControl ac)
		{
			DocumentWindow documentWindow = GetDocumentWindow(ac);
			// With no window there is no presentation to wrap, and callers such as GetEnabled and
			// GetVisible pass this null on to the base.
			if (documentWindow == null)
			{
				return null;
			}
			return Globals.ThisAddIn.GetWrappedObject(documentWindow.Presentation);
		}
		#region Implementation of IRibbonExtensibility

		/// <summary>
		/// Returns the correct string for a custom ui ribbon bar
		/// </summary>
		public string GetCustomUI(string ribbonID)
		{
			return base.GetXmlStringForCustomUiRibbon(ribbonID);
		}

		public void RibbonLoad(IRibbonUI ribbonUI)
		{
			// Handing over InvalidateControl lets the base later refresh single controls by id,
			// which makes Office query their Get callbacks again.
			base.RibbonLoadForRibbonControl(ribbonUI.InvalidateControl);
		}
		#endregion

		#region Callback implementations

		public void SendOfficeWrappedObjectViaEmail(IRibbonControl control, ref bool cancelDefault)
		{
			// cancelDefault is passed by reference so the base can decide whether Office still
			// runs its built-in command afterwards.
			base.SendOfficeWrappedObjectViaEmailForRibbonControl(ref cancelDefault);
		}

		public void CheckOutClick(IRibbonControl control)
		{
			base.CheckOutClickForRibbonControl();
		}

		public void CheckInClick(IRibbonControl control)
		{
			base.CheckInClickForRibbonControl();
		}

		public void OptionsClick(IRibbonControl control)
		{
			base.ShowSettingsForm();
		}

		public void RecentClick(IRibbonControl control)
		{
			// The Tag identifies which recent entry was clicked, and the same Tag keys the
			// GetRecent callbacks below.
			base.RecentClickForRibbonControl(control.Tag);
		}

		public void GoOnlineClick(IRibbonControl control)
		{
			base.GoOnlineClickForRibbonControl();
		}

		public void ShowHelpClick(IRibbonControl control)
		{
			base.ShowHelpClickForRibbonControl();
		}

		[MethodTraceLogging]
		public void PropertiesClick(IRibbonControl control)
		{
			// Both the wrapped presentation and its window are passed, and both are null when the
			// control has no document window.
			base.ShowPropertiesPane(GetWrappedObject(control), GetDocumentWindow(control));
		}

		[MethodTraceLogging]
		public void OpenFromDataroomClick(IRibbonControl control)
		{
			base.ShowOpenFromDataroomPane(GetWrappedObject(control), GetDocumentWindow(control));
		}
		[MethodTraceLogging]
		public void SaveToDataroomClick(IRibbonControl control)
		{
			base.ShowSaveToDataroomPane(GetWrappedObject(control), GetDocumentWindow(control));
		}

		[MethodTraceLogging]
		public void CreateTaskClick(IRibbonControl control)
		{
			base.ShowTaskPane(GetWrappedObject(control), GetDocumentWindow(control));
		}

		public Image GetImage(IRibbonControl control)
		{
			return base.GetImageForRibbonControl(control.Id, control.Tag);
		}

		public string GetLabel(IRibbonControl control)
		{
			return base.GetLabelForRibbonControl(control.Id);
		}

		public string GetDescription(IRibbonControl control)
		{
			return base.GetDescriptionForRibbonControl(control.Id);
		}



		public string GetRecentLabel(IRibbonControl control)
		{
			return base.GetRecentLabelForRibbonControl(control.Tag);
		}

		public string GetRecentTip(IRibbonControl control)
		{
			return base.GetRecentTipForRibbonControl(control.Tag);
		}

		public bool GetRecentEnabled(IRibbonControl control)
		{
			return base.GetRecentEnabledForRibbonControl(control.Tag);
		}

		public bool GetRecentVisible(IRibbonControl control)
		{
			return base.GetRecentVisibleForRibbonControl(control.Tag);
		}

		public bool GetGroupVisible(IRibbonControl control)
		{
			// The group is hidden while the add-in runs in the background, regardless of any open
			// document.
			return !Globals.ThisAddIn.RunningInBackground;
		}

		public bool GetEnabled(IRibbonControl control)
		{
			return base.GetEnabled(control.Id, GetWrappedObject(control));
		}

		public bool GetVisible(IRibbonControl control)
		{
			return base.GetVisible(control.Id, GetWrappedObject(control));
		}
		#endregion
	}
}
