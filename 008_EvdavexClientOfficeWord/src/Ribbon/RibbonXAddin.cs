namespace Evdavex.Client.Office.Word.Ribbon
{
  using System;
  using System.Drawing;
  using System.Runtime.InteropServices;
  using Evdavex.Client.Common;
  using Evdavex.Client.Common.Office;
  using Evdavex.Client.Common.Service.FileTransfer;
  using Evdavex.Client.Common.Services;
  using Evdavex.Client.Office.Core.Logging;
  using Evdavex.Client.Office.Core.Ribbon;
  using Evdavex.DependencyInjection;
  using Evdavex.Globalization;
  using Microsoft.Office.Core;
  using Microsoft.Office.Interop.Word;

  /// <summary>
  /// Ribbon extensibility for the Word add-in.
  /// </summary>
  [ComVisible(true)]
  public class RibbonXAddin : RibbonService, IRibbonExtensibility
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="RibbonXAddin" /> class.
    /// </summary>
    /// <param name="serviceLocator">The service locator.</param>
    /// <param name="applicationInfo">The application info.</param>
    public RibbonXAddin(IServiceLocator serviceLocator, IApplicationInfo applicationInfo)
      : base(serviceLocator.GetInstance<IThreadDispatcherService>(), serviceLocator.GetInstance<IAddInService>(), serviceLocator.GetInstance<IDocumentDownloader>(), serviceLocator.GetInstance<Common.Forms.IOptionsForm>(), applicationInfo, serviceLocator.GetInstance<Common.Setting.ISettingsService>(), serviceLocator.GetInstance<ITranslationService>(), serviceLocator.GetInstance<ITranslationSettingsService>(), serviceLocator.GetInstance<Evdavex.Common.IExceptionHandleService>(), serviceLocator.GetInstance<IEmailService>())
    {
    }

    /// <summary>
    /// Injects this instance.
    /// </summary>
    public void Inject()
    {
      this.Inject(
        Globals.ThisAddIn.AddInService.GetActionPanes(),
        () => Globals.ThisAddIn.GetWrappedObject(Globals.ThisAddIn.Application.ActiveDocument),
        () => Globals.ThisAddIn.Application.Documents.Count > 0,
        Globals.ThisAddIn.AddEvdavexService,
        Globals.ThisAddIn.Login,
        Globals.ThisAddIn.Logout);
    }

    /// <summary>
    /// Returns the window of the given ribbon control
    /// </summary>
    /// <param name="control">The control.</param>
    /// <returns>Returns the Window</returns>
    private static Microsoft.Office.Interop.Word.Window GetWindow(Microsoft.Office.Core.IRibbonControl control)
    {
      return (Microsoft.Office.Interop.Word.Window)control.Context;
    }

    /// <summary>
    /// Returns the IOfficeWrappedObject of the given ribbon control
    /// </summary>
    /// <param name="control">The control.</param>
    /// <returns>Returns the IOfficeWrappedObject</returns>
    private IOfficeWrappedObject GetOfficeWrappedObject(Microsoft.Office.Core.IRibbonControl control)
    {
      var window = GetWindow(control);

      if (window != null)
      {
        return Globals.ThisAddIn.GetWrappedObject(window.Document);
      }

      return null;
    }

    /// <summary>
    /// Gets the CustomUI.
    /// </summary>
    /// <param name="ribbonID">Name of the ribbon.</param>
    /// <returns>System.String.</returns>
    public string GetCustomUI(string ribbonID)
    {
      return this.GetXmlStringForCustomUiRibbon(ribbonID);
    }

    /// <summary>
    /// Handles the Load event of the Ribbon control.
    /// </summary>
    /// <param name="ribbonUI">Ribbon control</param>
    public void RibbonLoad(IRibbonUI ribbonUI)
    {
      this.RibbonLoadForRibbonControl(c =>
        {
          ribbonUI.InvalidateControl(c);
        });
    }

    /// <summary>
    /// Handles the SendViaMail action of the Action Pane
    /// </summary>
    /// <param name="control">The control.</param>
    /// <param name="cancelDefault">A value indicating whether default should be cancelled or not.</param>
    public void SendOfficeWrappedObjectViaEmail(IRibbonControl control, ref bool cancelDefault)
    {
      this.SendOfficeWrappedObjectViaEmailForRibbonControl(ref cancelDefault);
    }

    /// <summary>
    /// Handles the CheckOutClick action of the Action Pane
    /// </summary>
    /// <param name="control">The control.</param>
    public void CheckOutClick(IRibbonControl control)
    {
      this.CheckOutClickForRibbonControl();
    }

    /// <summary>
    /// Handles the CheckInClick action of the Action Pane
    /// </summary>
    /// <param name="control">The control.</param>
    public void CheckInClick(IRibbonControl control)
    {
      this.CheckInClickForRibbonControl();
    }

    /// <summary>
    /// Handles the OptionsClick event of the control.
    /// </summary>
    /// <param name="control">The control.</param>
    public void OptionsClick(IRibbonControl control)
    {
      this.ShowSettingsForm();
    }

    /// <summary>
    /// Handles the RecentClick event of the control.
    /// </summary>
    /// <param name="control">The control.</param>
    public void RecentClick(IRibbonControl control)
    {
      this.RecentClickForRibbonControl(control.Tag);
    }

    /// <summary>
    /// Handles the GoOnlineClick event of the control.
    /// </summary>
    /// <param name="control">The control.</param>
    public void GoOnlineClick(IRibbonControl control)
    {
      this.GoOnlineClickForRibbonControl();
    }

    /// <summary>
    /// Handles the ShowHelpClick event of the control.
    /// </summary>
    /// <param name="control">The control.</param>
    public void ShowHelpClick(IRibbonControl control)
    {
      this.ShowHelpClickForRibbonControl();
    }

    /// <summary>
    /// Gets the Ribbon-Image.
    /// </summary>
    /// <param name="control">Ribbon control</param>
    /// <returns>Image</returns>
    public Image GetImage(IRibbonControl control)
    {
      return this.GetImageForRibbonControl(control.Id, control.Tag);
    }

    /// <summary>
    /// Returns the label-value of the control
    /// </summary>
    /// <param name="control">The control.</param>
    /// <returns>Label as string</returns>
    public string GetLabel(IRibbonControl control)
    {
      return this.GetLabelForRibbonControl(control.Id);
    }

    /// <summary>
    /// Returns the description-value of the control
    /// </summary>
    /// <param name="control">The control.</param>
    /// <returns>Description as string</returns>
    public string GetDescription(IRibbonControl control)
    {
      return this.GetDescriptionForRibbonControl(control.Id);
    }

    /// <summary>
    /// Gets the label of the recent group
    /// </summary>
    /// <param name="control">The control.</param>
    /// <returns>Returns the label</returns>
    public string GetRecentLabel(IRibbonControl control)
    {
      return this.GetRecentLabelForRibbonControl(control.Tag);
    }

    /// <summary>
    /// Gets the tool-tip of the recent group.
    /// </summary>
    /// <param name="control">The control.</param>
    /// <returns>Returns the tool-tip</returns>
    public string GetRecentTip(IRibbonControl control)
    {
      return this.GetRecentTipForRibbonControl(control.Tag);
    }

    /// <summary>
    /// Gets a value indicating whether the user can click on a recent stuff
    /// </summary>
    /// <param name="control">The control.</param>
    /// <returns>Returns true if it is enabled</returns>
    public bool GetRecentEnabled(IRibbonControl control)
    {
      return this.GetRecentEnabledForRibbonControl(control.Tag);
    }

    /// <summary>
    /// Gets a value indicating whether the control for the recent item is visible or not
    /// </summary>
    /// <param name="control">The control.</param>
    /// <returns>Returns true if it is visible</returns>
    public bool GetRecentVisible(IRibbonControl control)
    {
      return this.GetRecentVisibleForRibbonControl(control.Tag);
    }

    /// <summary>
    /// Gets a value indicating whether the Group has to be visible
    /// </summary>
    /// <param name="control">The control.</param>
    /// <returns>Returns true if the group is visible</returns>
    public bool GetGroupVisible(IRibbonControl control)
    {
      return !Globals.ThisAddIn.RunningInBackground;
    }

    /// <summary>
    /// Gets the value indicating whether a specific control is enabled or not.
    /// </summary>
    /// <param name="control">The control.</param>
    /// <returns>Returns true if the control is enabled, false if the control is disabled.</returns>
    public bool GetEnabled(IRibbonControl control)
    {
      return this.GetEnabled(control.Id, this.GetOfficeWrappedObject(control));
    }

    /// <summary>
    /// Gets the value indicating whether a specific control is visible or not.
    /// </summary>
    /// <param name="control">The control.</param>
    /// <returns>Returns true if the control is visible, false if the control is invisible.</returns>
    public bool GetVisible(IRibbonControl control)
    {
      return this.GetVisible(control.Id, this.GetOfficeWrappedObject(control));
    }

    /// <summary>
    /// Handles the PropertiesClick event of the Action Pane
    /// </summary>
    /// <param name="control">The control.</param>
    [MethodTraceLogging(false)]
    public void PropertiesClick(IRibbonControl control)
    {
      this.ShowPropertiesPane(this.GetOfficeWrappedObject(control), GetWindow(control));
    }

    /// <summary>
    /// Handles the OpenFromDataroomClick event of the control.
    /// </summary>
    /// <param name="control">The control.</param>
    [MethodTraceLogging(false)]
    public void OpenFromDataroomClick(IRibbonControl control)
    {
      this.ShowOpenFromDataroomPane(this.GetOfficeWrappedObject(control), GetWindow(control));
    }

    /// <summary>
    /// Handles the SaveToDataroomClick event of the control.
    /// </summary>
    /// <param name="control">The control.</param>
    [MethodTraceLogging(false)]
    public void SaveToDataroomClick(IRibbonControl control)
    {
      this.ShowSaveToDataroomPane(this.GetOfficeWrappedObject(control), GetWindow(control));
    }

    /// <summary>
    /// Handles the CreateTaskClick event of the control.
    /// </summary>
    /// <param name="control">The control.</param>
    [MethodTraceLogging(false)]
    public void CreateTaskClick(IRibbonControl control)
    {
      this.ShowTaskPane(this.GetOfficeWrappedObject(control), GetWindow(control));
    }
  }
}
