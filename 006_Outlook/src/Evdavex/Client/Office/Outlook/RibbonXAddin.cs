/*
 * Supplies Outlook's ribbon with its custom XML and answers the ribbon's callbacks by control id.
 * Labels, descriptions and images are delegated to the RibbonServiceBase helpers. The
 * recent-folder buttons map their Tag, a 1-based position, onto the folder list returned by the
 * settings service's GetRecents. Click handlers take the Explorer or Inspector from
 * control.Context and use the add-in's wrapper for that window to open panes or toggle message
 * protection. RibbonLoad hands the base class the ribbon's InvalidateControl and stores the ribbon
 * on Globals.AddIn.
 */
using System;
using System.Linq;
using Microsoft.Office.Core;
using Ribbon = Microsoft.Office.Core;
using System.Runtime.InteropServices;
using System.Drawing;
using Microsoft.Office.Interop.Outlook;
using System.Windows.Forms;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Globalization;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Office.Core;
using Evdavex.Client.Office.Core.DesignTimeWrapper;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Office.Core.Ribbon;
using Evdavex.Common;


namespace Evdavex.Client.Office.Outlook
{
    /// <summary>
    /// Exposed to COM because Office calls GetCustomUI and the callbacks named in the ribbon XML
    /// through COM.
    /// </summary>
    [ComVisible(true)]
    public class RibbonXAddin : RibbonServiceBase, IRibbonExtensibility
    {
        public RibbonXAddin(IThreadDispatcherService threadDispatcherService, IApplicationInfo applicationInfo, ISettingsService settingsService, ITranslationService translationService, ITranslationSettingsService translationSettingsService, IExceptionHandleService exceptionHandleService)
            : base(applicationInfo, threadDispatcherService, settingsService, settingsService, translationService, translationSettingsService, exceptionHandleService)
        {
        }

        /// <summary>
        /// The Explorer ribbon and the mail compose Inspector each get their own embedded XML
        /// resource, and any other ribbon id gets an empty string, which leaves that window without
        /// custom UI.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            if (ribbonID == "Microsoft.Outlook.Explorer")
            {
                return GetCustomUiFromXmlResource("Evdavex.Client.Office.Outlook.Outlook.RibbonXML.Explorer.xml");
            }
            if (ribbonID == "Microsoft.Outlook.Mail.Compose")
            {
                return GetCustomUiFromXmlResource("Evdavex.Client.Office.Outlook.Outlook.RibbonXML.Inspector.xml");
            }
            return string.Empty;
        }

        /// <summary>
        /// Passing InvalidateControl lets the base class refresh single controls later.
        /// </summary>
        public void RibbonLoad(IRibbonUI ribbonUI)
        {
            RibbonLoadForRibbonControl(ribbonUI.InvalidateControl);
            Globals.AddIn.RibbonUI = ribbonUI;
        }

        public string GetLabel(IRibbonControl control)
        {
            return this.GetLabelForRibbonControl(control.Id);
        }

        public string GetDescription(IRibbonControl control)
        {
            return this.GetDescriptionForRibbonControl(control.Id);
        }

        public Image GetImage(IRibbonControl control)
        {
            return this.GetImageForRibbonControl(control.Id, control.Tag);
        }

        #region recents
        /// <summary>
        /// The button is enabled only when at least as many folder recents exist as its Tag
        /// position. With three recents, Tag "2" gives 2 &lt;= 3 and is enabled, while Tag "4" is
        /// disabled. A Tag that is not a number, or any failure reading recents, yields false.
        /// </summary>
        public bool GetRecentEnabled(IRibbonControl control)
        {
            try
            {
                return System.Convert.ToInt32(control.Tag) <= DesignTime.SettingsService.GetRecents(_applicationInfo.Application, RecentObjectType.Folder).Count();
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Tag minus one indexes the recents array, so Tag "1" shows the first entry's Name. When
        /// the index is past the end, as for Tag "1" with no recents, the exception is swallowed
        /// and the translated "Lbl_Recent_Folders" text is shown instead.
        /// </summary>
        public string GetRecentLabel(IRibbonControl control)
        {
            try
            {
                int recentIndex = System.Convert.ToInt32(control.Tag) - 1;
                return DesignTime.SettingsService.GetRecents(_applicationInfo.Application, RecentObjectType.Folder).ToArray()[recentIndex].Name;
            }
            catch { }
            return DesignTime.TranslationService.Translate("Lbl_Recent_Folders");
        }

        /// <summary>
        /// Uses the same indexing as GetRecentLabel, but the tooltip shows the entry's Directory,
        /// with the same translated fallback.
        /// </summary>
        public string GetRecentTip(IRibbonControl control)
        {
            try
            {
                int recentIndex = System.Convert.ToInt32(control.Tag) - 1;
                return DesignTime.SettingsService.GetRecents(_applicationInfo.Application, RecentObjectType.Folder).ToArray()[recentIndex].Directory;
            }
            catch { }
            return DesignTime.TranslationService.Translate("Lbl_Recent_Folders");
        }

        /// <summary>
        /// The first slot stays visible even with no recents, so at least one recent button is
        /// always shown, and it then carries the fallback label. Later slots appear only while
        /// their position is within the count; with two recents, Tag "3" is hidden.
        /// </summary>
        public bool GetRecentVisible(IRibbonControl control)
        {
            try
            {
                int recentIndex = System.Convert.ToInt32(control.Tag);
                if (recentIndex == 1)
                {
                    return true;
                }
                return recentIndex <= DesignTime.SettingsService.GetRecents(_applicationInfo.Application, RecentObjectType.Folder).Count();
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Passes the chosen entry back to AddRecent, then opens it in the window the click came
        /// from: the store pane for an Explorer, or the insert-link pane for an Inspector. Any
        /// failure, including a Tag with no matching entry, is written to the log rather than
        /// thrown back to Office.
        /// </summary>
        public void RecentClick(IRibbonControl control)
        {
            try
            {
                int recentIndex = System.Convert.ToInt32(control.Tag) - 1;
                IRecent recent = DesignTime.SettingsService.GetRecents(_applicationInfo.Application, RecentObjectType.Folder).ToArray()[recentIndex];
                DesignTime.SettingsService.AddRecent(recent, _applicationInfo.Application);

                Explorer explorer = control.Context as Explorer;
                if (explorer != null)
                {
                    // An already open pane is removed before the pane for the chosen entry is
                    // shown.
                    if (Globals.AddIn.WrappedExplorers[explorer].IsPaneActive)
                    {
                        Globals.AddIn.WrappedExplorers[explorer].RemovePane();
                    }
                    Globals.AddIn.WrappedExplorers[explorer].ShowStorePane(recent);
                }
                else
                {
                    Inspector inspector = control.Context as Inspector;
                    if (inspector != null)
                    {
                        WrappedInspector wrappedInspector = Globals.AddIn.GetWrappedInspector(inspector);
                        if (wrappedInspector.IsPaneActive)
                        {
                            wrappedInspector.RemovePane();
                        }
                        wrappedInspector.ShowInsertLinkPane(recent);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("RecentClick(): " + ex);
            }
        }
        #endregion

        #region callbacks
        /// <summary>
        /// Opens the store pane at the location GetLastLocation returns for this application, using
        /// the wrapper for the Explorer that raised the click.
        /// </summary>
        public void ShowEvdavexOutlookStore(IRibbonControl control)
        {
            Explorer explorer = control.Context as Explorer;
            Globals.AddIn.WrappedExplorers[explorer].ShowStorePane(DesignTime.SettingsService.GetLastLocation(_applicationInfo.Application));
        }

        public void ShowInsertLinkPane(IRibbonControl control)
        {
            Inspector inspector = control.Context as Inspector;
            WrappedInspector wrappedInspector = Globals.AddIn.GetWrappedInspector(inspector);
            wrappedInspector.ShowInsertLinkPane();
        }

        public void ShowAttachFile(IRibbonControl control, ref bool cancel)
        {
        }

        /// <summary>
        /// The help address is built from the host assembly version and the current language, and
        /// any error from building or opening it is ignored.
        /// </summary>
        public void ShowHelpClick(IRibbonControl control)
        {
            try
            {
                System.Diagnostics.Process.Start(DesignTime.SettingsService.GetHelpUrl(_applicationInfo.Application, Globals.AddIn.ApplicationInfo.HostAssembly.GetName().Version, DesignTime.SettingsService.CurrentLanguage));
            }
            catch { }
        }

        /// <summary>
        /// Reports the toggle state stored in the compose window's MailParameters.Protect. Outside
        /// an Inspector, or when the lookup fails, the button shows as not pressed.
        /// </summary>
        public bool GetPressed(IRibbonControl control)
        {
            try
            {
                Inspector inspector = control.Context as Inspector;
                return Globals.AddIn.GetWrappedInspector(inspector).MailParameters.Protect;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Records the new toggle state in MailParameters.Protect before calling ProtectMessage,
        /// and GetPressed returns this stored value. Errors are logged instead of being thrown.
        /// </summary>
        public void ProtectMessage(IRibbonControl control, bool isPressed)
        {
            try
            {
                Inspector inspector = control.Context as Inspector;
                WrappedInspector wrappedInspector = Globals.AddIn.GetWrappedInspector(inspector);
                wrappedInspector.MailParameters.Protect = isPressed;
                wrappedInspector.ProtectMessage();
            }
            catch (System.Exception ex)
            {
                Logger.Write("ProtectMessage(): " + ex);
            }
        }
        #endregion

        public void ShowOptions(IRibbonControl control)
        {
            Globals.AddIn.ShowOptionsDialog(false);
        }
    }
}
