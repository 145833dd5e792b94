/*
 * Supplies shared ribbon callbacks for Office add-ins. It reads customUI XML from the host
 * assembly, translates labels and descriptions by control id, picks an image for each control, and
 * refreshes controls. A derived ribbon must first call RibbonLoadForRibbonControl with its
 * invalidate callback; until then both invalidate methods do nothing. Invalidation is handed to a
 * background task that passes the work to the thread dispatcher, so callers return at once.
 * Failures inside the refresh go to the exception handler instead of propagating.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Globalization;
using Evdavex.Client.Common.Properties;

namespace Evdavex.Client.Office.Core.Ribbon
{
  /// <summary>
  /// Visible to COM, since Office calls ribbon callbacks through COM.
  /// </summary>
  [ComVisible(true)]
  public abstract class RibbonServiceBase
  {
    protected readonly IApplicationInfo _applicationInfo;
    protected readonly IThreadDispatcherService _threadDispatcherService;
    protected readonly ISettingsServiceOfficeCommands _settingsServiceOfficeCommands;
    protected readonly ISettingsServiceRecents _settingsServiceRecents;
    protected readonly ITranslationService _translationService;
    protected readonly ITranslationSettingsService _translationSettingsService;
    protected readonly Evdavex.Common.IExceptionHandleService _exceptionService;
    /// <summary>
    /// Asks the host ribbon to redraw one control by id; it stays null until
    /// RibbonLoadForRibbonControl stores it.
    /// </summary>
    private Action<string> m_InvalidateControlAction = null;

    protected RibbonServiceBase(IApplicationInfo applicationInfo, IThreadDispatcherService threadDispatcherService, ISettingsServiceOfficeCommands settingsServiceOfficeCommands,
                                ISettingsServiceRecents settingsServiceRecents, ITranslationService translationService, ITranslationSettingsService translationSettingsService, Evdavex.Common.IExceptionHandleService exceptionHandleService)
    {
      _applicationInfo = applicationInfo;
      _threadDispatcherService = threadDispatcherService;
      _settingsServiceOfficeCommands = settingsServiceOfficeCommands;
      _settingsServiceRecents = settingsServiceRecents;
      _translationService = translationService;
      _translationSettingsService = translationSettingsService;
      _exceptionService = exceptionHandleService;
    }

    /// <summary>
    /// Reads a customUI XML resource embedded in the add-in's assembly; empty when it is missing.
    /// </summary>
    protected string GetCustomUiFromXmlResource(string resourceName)
    {
      using (var stream = _applicationInfo.HostAssembly.GetManifestResourceStream(resourceName))
      {
        if (stream == null)
        {
          return String.Empty;
        }

        using (var reader = new StreamReader(stream))
        {
          return reader.ReadToEnd();
        }
      }
    }

    private void Invoke(Action ob)
    {
      // The task only forwards the action to the dispatcher, so the caller never waits for the UI
      // thread; the task is not awaited, so the order in which separate calls complete is not
      // fixed.
      Task.Factory.StartNew(() => _threadDispatcherService.Invoke(ob));
    }

    protected void RibbonLoadForRibbonControl(Action<string> actionInvalidateControl)
    {
      // A later call replaces the stored callback, so only the most recently registered ribbon is
      // refreshed.
      m_InvalidateControlAction = actionInvalidateControl;
    }

    protected string GetLabelForRibbonControl(string controlId)
    {
      // The key is a fixed prefix plus the control id; for example, btnHelp looks up
      // Lbl_RibbonLabel_btnHelp.
      return _translationService.Translate("Lbl_RibbonLabel_" + controlId);
    }

    protected string GetDescriptionForRibbonControl(string controlId)
    {
      // For example, btnHelp looks up Lbl_RibbonDesciption_btnHelp; translation entries must use
      // this prefix exactly as written.
      return _translationService.Translate("Lbl_RibbonDesciption_" + controlId);
    }

    /// <summary>
    /// Any control id not listed returns null, so that control gets no custom image.
    /// </summary>
    public Image GetImageForRibbonControl(string controlId, string controlTag)
    {
      switch (controlId)
      {
        case "mnuEvdavex":     // Add icon-Attribute to the Menu-Button
          {
            return Resources.lock_42;
          }
        case "btnAddLinks__btn":
          {
            return Resources.add_link48;
          }
        // Image-Getter for RecentsGroup
        case "btnRecent1":
        case "btnRecent2":
        case "btnRecent3":
        case "btnRecent4":
        case "btnRecent5":
          {
            // In Outlook all five recent slots share the folder icon; other hosts show the icon of
            // the recent document in that slot.
            if (_applicationInfo.Application == OneClientComponentType.Outlook)
            {
              return Resources.folder16;
            }
            else
            {
              if (_settingsServiceRecents != null)
              {
                // The tag holds a 1-based slot number: tag "3" gives index 2, the third recent
                // document. A non-numeric tag makes Convert.ToInt32 throw.
                int recentIndex = Convert.ToInt32(controlTag) - 1;
                IRecent[] recentFiles = _settingsServiceRecents.GetRecents(_applicationInfo.Application, RecentObjectType.Document).ToArray();
                // With fewer recents than the slot number, such as two recents and tag "5" (index
                // 4), the generic document image is used.
                if (recentFiles.Length > recentIndex)
                {
                  Image icon = FileIcon.GetIcon(recentFiles[recentIndex].Name);
                  // When no icon is found for the file name, the method falls back to the generic
                  // document image.
                  if (icon != null)
                  {
                    return icon;
                  }
                }
              }

              return Resources.document;
            }
          }
        case "btnOptions":
          {
            return Resources.options_48;
          }
        case "btnOpenFromDataroom__btn":
          {
            return Resources.openFile_a48;
          }
        case "btnProperties":
          {
            return Resources.showProperties_48;
          }
        case "btnSendDocument":
        case "btnCreateTask":
          {
            return Resources.tasks_48;
          }
        case "btnCheckOut":
          {
            return Resources.checkOut_48;
          }
        case "btnCheckIn":
          {
            return Resources.checkIn_48;
          }
        case "btnHelp":
          {
            return Resources.help_32;
          }
        case "btnSaveTodataroom":
        case "ShowStorePane":
        case "showEvdavexOulookStore":
          {
            return Resources.safe_48;
          }
        case "protectMessage":
          {
            return Resources.protectMessage_aktiv_36;
          }
      }
      return null;
    }

    /// <summary>
    /// Queues the refresh and returns immediately; the invalidation runs later on the dispatcher.
    /// </summary>
    public void InvalidateButtons()
    {
      Invoke(InvalidateButtonsToAction);
    }

    public void InvalidateRecentsButtons()
    {
      Invoke(InvalidateRecentsButtonsToAction);
    }

    private void InvalidateButtonsToAction()
    {
      try
      {
        // Nothing is refreshed until a ribbon has registered its callback.
        if (m_InvalidateControlAction != null)
        {
          // Only the ids listed here are refreshed as a batch, so a control added to the ribbon
          // that must update its state needs its id added here too.
          m_InvalidateControlAction("grpEvdavex");
          m_InvalidateControlAction("mnuEvdavex");
          m_InvalidateControlAction("showEvdavexOulookStore");
          m_InvalidateControlAction("protectMessage");
          m_InvalidateControlAction("btnAddLinks__btn");
          m_InvalidateControlAction("btnCheckOut");
          m_InvalidateControlAction("btnCheckIn");
          m_InvalidateControlAction("btnProperties");
          m_InvalidateControlAction("btnCreateTask");
          m_InvalidateControlAction("btnGoOnline");
          m_InvalidateControlAction("btnOpenFromDataroom__btn");
          m_InvalidateControlAction("btnSaveTodataroom");
          m_InvalidateControlAction("btnOptions");
          m_InvalidateControlAction("btnHelp");
        }
      }
      catch (Exception exception)
      {
        // An exception from any id stops the rest of the batch and goes to the handler instead of
        // reaching the dispatcher.
        this._exceptionService.HandleException(exception, "There was a problem invalidating the ribbon controls (normal).");
      }
    }

    private void InvalidateRecentsButtonsToAction()
    {
      try
      {
        if (m_InvalidateControlAction != null)
        {
          // The five recent slots are refreshed apart from the main buttons, so a change to the
          // recents does not redraw the other controls.
          m_InvalidateControlAction("btnRecent1");
          m_InvalidateControlAction("btnRecent2");
          m_InvalidateControlAction("btnRecent3");
          m_InvalidateControlAction("btnRecent4");
          m_InvalidateControlAction("btnRecent5");
        }
      }
      catch (Exception exception)
      {
        this._exceptionService.HandleException(exception, "There was a problem invalidating the ribbon controls (recents).");
      }
    }
  }
}
