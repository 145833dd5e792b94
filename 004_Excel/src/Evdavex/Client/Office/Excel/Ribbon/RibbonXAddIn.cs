/*
 * Connects Excel's ribbon callbacks to the shared ribbon logic in the RibbonService base class.
 * The constructor pulls each dependency the base needs out of the service locator. Inject then
 * gives the base Excel-specific delegates for the active workbook, the workbook count, check-out,
 * check-in and going online. Each public callback takes the control Office passes in and forwards
 * its Id, Tag or window context to the matching base method. Callbacks that open panes first
 * resolve the current document and window from that control.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using IMsoRibbon = Microsoft.Office.Core.IRibbonControl;
using IMsoUI = Microsoft.Office.Core.IRibbonUI;
using Evdavex.Client.Common;
using Evdavex.Client.Office.Core.Ribbon;
using Evdavex.Common;
using Evdavex.Client.Office.Core.Logging;

namespace Evdavex.Client.Office.Excel.Ribbon
{
	[ComVisible(true)]
    public class RibbonXAddin : RibbonService, IRibbonExtensibility
	{
		public RibbonXAddin(Evdavex.DependencyInjection.IServiceLocator serviceLocator, IApplicationInfo applicationInfo)
          : base(serviceLocator.GetInstance<Client.Common.Services.IThreadDispatcherService>(), serviceLocator.GetInstance<Client.Common.Services.IAddInService>(), serviceLocator.GetInstance<Client.Common.Service.FileTransfer.IDocumentDownloader>(), serviceLocator.GetInstance<Client.Common.Forms.IOptionsForm>(), applicationInfo, serviceLocator.GetInstance<Client.Common.Setting.ISettingsService>(), serviceLocator.GetInstance<Evdavex.Globalization.ITranslationService>(), serviceLocator.GetInstance<Evdavex.Globalization.ITranslationSettingsService>(), serviceLocator.GetInstance<Evdavex.Common.IExceptionHandleService>(), serviceLocator.GetInstance<Client.Common.Services.IEmailService>())
	      {
	      }

		public void Inject()
		{
			// The lambdas read ActiveWorkbook and Workbooks.Count only when the base invokes them,
			// so each call sees the workbook active at that moment rather than at injection time;
			// the action panes, by contrast, are fetched once here.
			this.Inject(
				OfficeAddInHost.AddIn.AddInService.GetActionPanes(),
				() => OfficeAddInHost.AddIn.GetWrappedWorkbook(OfficeAddInHost.AddIn.hostApplication.ActiveWorkbook),
				() => OfficeAddInHost.AddIn.hostApplication.Workbooks.Count > 0,
				OfficeAddInHost.AddIn.CheckOutActiveWorkbook,
				OfficeAddInHost.AddIn.CheckInActiveWorkbook,
				OfficeAddInHost.AddIn.SetActiveServerOnline);
		}

		private Evdavex.Client.Common.Office.IOfficeWrappedObject GetCurrentDocument(IMsoRibbon ag)
		{
			// A control with no window context yields no document, so callers get null instead of
			// whatever workbook is active.
			if (GetWindow(ag) == null)
				return null;
			return OfficeAddInHost.AddIn.GetWrappedWorkbook(OfficeAddInHost.AddIn.hostApplication.ActiveWorkbook);
		}

		public string GetCustomUI(string ribbonID)
		{
			string xmlResource = GetXmlStringForCustomUiRibbon(ribbonID);
			return xmlResource;
		}

		public void RibbonLoad(IMsoUI ribbonUI)
		{
			// The ribbon's InvalidateControl is handed to the base so that later state changes can
			// make Office re-query the getters of a single control.
			RibbonLoadForRibbonControl(ribbonUI.InvalidateControl);
		}

		public void SendOfficeWrappedObjectViaEmail(IMsoRibbon control, ref bool cancelDefault)
		{
			// cancelDefault is passed by reference so the base can decide whether Excel's built-in
			// command still runs after this one.
			SendOfficeWrappedObjectViaEmailForRibbonControl(ref cancelDefault);
		}

		public void CheckOutClick(IMsoRibbon control)
		{
			CheckOutClickForRibbonControl();
		}

		public void CheckInClick(IMsoRibbon control)
		{
			CheckInClickForRibbonControl();
		}

		public void OptionsClick(IMsoRibbon control)
		{
			ShowSettingsForm();
		}

		public void RecentClick(IMsoRibbon control)
		{
			// Recent-item callbacks key off control.Tag rather than Id, so one callback serves
			// several recent entries that differ only in their tag.
			RecentClickForRibbonControl(control.Tag);
		}

		public void GoOnlineClick(IMsoRibbon control)
		{
			GoOnlineClickForRibbonControl();
		}

		public void ShowHelpClick(IMsoRibbon control)
		{
			ShowHelpClickForRibbonControl();
		}

		public System.Drawing.Image GetImage(IMsoRibbon control)
		{
			return GetImageForRibbonControl(control.Id, control.Tag);
		}

		public string GetLabel(IMsoRibbon control)
		{
			return GetLabelForRibbonControl(control.Id);
		}

		public string GetDescription(IMsoRibbon control)
		{
			return GetDescriptionForRibbonControl(control.Id);
		}

		public string GetRecentLabel(IMsoRibbon control)
		{
			return GetRecentLabelForRibbonControl(control.Tag);
		}

		public string GetRecentTip(IMsoRibbon control)
		{
			return GetRecentTipForRibbonControl(control.Tag);
		}

		public bool GetRecentEnabled(IMsoRibbon control)
		{
			return GetRecentEnabledForRibbonControl(control.Tag);
		}

		public bool GetRecentVisible(IMsoRibbon control)
		{
			return GetRecentVisibleForRibbonControl(control.Tag);
		}

		public bool GetGroupVisible(IMsoRibbon control)
		{
			// The group is hidden whenever the add-in is running in the background.
			return !OfficeAddInHost.AddIn.RunningInBackground;
		}

		public bool GetEnabled(IMsoRibbon control)
		{
			return GetEnabled(control.Id, GetCurrentDocument(control));
		}

		public bool GetVisible(IMsoRibbon control)
		{
			// With no active window or workbook the control is hidden outright, without consulting
			// the base.
			if (OfficeAddInHost.AddIn.hostApplication.ActiveWindow == null || OfficeAddInHost.AddIn.hostApplication.ActiveWorkbook == null)
			{
				return false;
			}
			return GetVisible(control.Id, GetCurrentDocument(control));
		}

		[MethodTraceLogging(false)]
		public void PropertiesClick(IMsoRibbon control)
		{
			ShowPropertiesPane(GetCurrentDocument(control), GetWindow(control));
		}

		[MethodTraceLogging(false)]
		public void OpenFromDataroomClick(IMsoRibbon control)
		{
			// Alert dialogs are switched on before the pane appears, so Excel's own prompts can
			// show during the open that follows.
			OfficeAddInHost.AddIn.hostApplication.DisplayAlerts = true;
			ShowOpenFromDataroomPane(GetCurrentDocument(control), GetWindow(control));
		}

		[MethodTraceLogging(false)]
		public void SaveToDataroomClick(IMsoRibbon control)
		{
			ShowSaveToDataroomPane(GetCurrentDocument(control), GetWindow(control));
		}

		[MethodTraceLogging(false)]
		public void CreateTaskClick(IMsoRibbon control)
		{
			ShowTaskPane(GetCurrentDocument(control), GetWindow(control));
		}

		private static Window GetWindow(IMsoRibbon ag)
		{
			// The direct cast means a null context yields null, while a context that is not an
			// Excel Window throws InvalidCastException.
			return (Window)ag.Context;
		}
	}
}
