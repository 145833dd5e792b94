/*
 * Marks the add-in's custom protocol as trusted for Office by making sure a per-user policy
 * registry key exists, for Office versions 12 and 14 only. RegisterTrustedProtocolAsCurrentUser
 * does the registry work and returns a three-state result. CheckProtocol runs it once, silently
 * and in the background, guarded by a settings flag. RegisterProtocol runs it interactively and
 * tells the user on success. When the per-user write is refused and the call is not silent, the
 * user is asked whether to launch a helper executable with elevated rights.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security;
using System.Threading.Tasks;
using Evdavex.Client.Common.Service;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Common;
using Evdavex.Globalization;
using Microsoft.Win32;
using PostSharp.Patterns.Diagnostics;

namespace Evdavex.Client.Office.Core.Services
{
    /// <summary>
    /// The PostSharp Log aspect adds logging around this class's methods.
    /// </summary>
    [Log]
    public class TrustedProtocolService : Evdavex.Client.Common.Services.ITrustedProtocolService
    {
        #region fields
        private readonly ISettingsService _settingsService;
        private readonly ITranslationService _translationService;
        private readonly IExceptionHandleService _exceptionService;
        #endregion fields

        #region construction
        public TrustedProtocolService(ISettingsService settingsService, ITranslationService translationService, IExceptionHandleService exceptionService)
        {
            _settingsService = settingsService;
            _translationService = translationService;
            _exceptionService = exceptionService;
        }

        #endregion construction

        #region private methods
        // Function returns: null - unsupported Office version, false - the function failed, true - function succeeded
        private bool? RegisterTrustedProtocolAsCurrentUser(string officeVersion, bool silent)
        {
            // Any other version string, including null, returns null without touching the
            // registry; for example "15" yields null, which RegisterProtocol treats as no success.
            if (officeVersion == "12" || officeVersion == "14")
            {
                // Only the version segment differs between the two key paths; the last segment is
                // the protocol name followed by a colon.
                var keyToOpen = officeVersion == "12" ? @"Software\Policies\Microsoft\Office\12.0\Common\Security\Trusted Protocols\All Applications\evdavex:" : @"Software\Policies\Microsoft\Office\14.0\Common\Security\Trusted Protocols\All Applications\evdavex:";
                try
                {
                    // An existing key counts as success without being changed; only a missing key
                    // is created.
                    if (Registry.CurrentUser.OpenSubKey(keyToOpen) == null) // If there are no registered subkeys create it
                    {
                        // ReadWriteSubTree requests write access on the created key and its
                        // subkeys.
                        Registry.CurrentUser.CreateSubKey(keyToOpen, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    }
                    return true;
                }
                catch (SecurityException e)
                {
                    // Security and access errors are logged and, unless silent, lead to the
                    // elevated-helper prompt; either way the result is false.
                    _exceptionService.HandleException(e, "Failed to make \"evdavex:\" a trusted protocol.  Key [ " + keyToOpen + " ] SecurityException Exception [ " + e + " ]");
                    // if entry existed in local machine this will fail, ask user if we can try to elevate rights and do it again
                    if (!silent)
                    {
                        RequestElevatedRegistryEntry(officeVersion);
                    }
                    return false;
                }
                catch (UnauthorizedAccessException uae)
                {
                    _exceptionService.HandleException(uae, "Failed to make \"evdavex:\" a trusted protocol.  Key [ " + keyToOpen + " ] UnauthorizedAccessException Exception [ " + uae + " ]");
                    // if entry existed in local machine this will fail, ask user if we can try to elevate rights and do it again
                    if (!silent)
                    {
                        RequestElevatedRegistryEntry(officeVersion);
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    // Any other error is logged and returns false without offering elevation.
                    _exceptionService.HandleException(ex, "Failed to make \"evdavex:\" a trusted protocol.  Key [ " + keyToOpen + " ] Exception [ " + ex + " ]");
                    return false;
                }
            }
            return null;
        }

        private void RequestElevatedRegistryEntry(string officeVersion)
        {
            try
            {
                // CodeBase is a file URI; Uri.LocalPath turns it into a plain path, so the helper
                // is looked for in the same directory as this assembly.
                var assemblyDirectory = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                var startInfo = new ProcessStartInfo(assemblyDirectory + @"\EvdavexOfficeHelper.exe", "CPR " + officeVersion);
                startInfo.UseShellExecute = true;
                // Using shell execute with the runas verb makes Windows start the helper elevated,
                // which brings up the UAC consent prompt.
                startInfo.Verb = "runas";

                var process = new Process { StartInfo = startInfo };

                // The process object is built before asking, but it is started only if the user
                // answers Yes.
                if (UserInteractionHelper.Instance.AskQuestionYesNo(null, _translationService.Translate("MsgText_RemoveSecurityPrompts"), "Evdavex Secure Connector for Outlook", UserInteractionResult.Yes, false) != UserInteractionResult.Yes)
                    return;
                        
                // Start does not wait for the helper, so the caller's false result says nothing
                // about whether the elevated write later succeeds.
                process.Start();
            }
            catch (Exception ex)
            {
                // Failures, including a declined UAC prompt, are logged and not rethrown.
                _exceptionService.HandleException(ex, "RequestElevatedRegistryEntry(): Failed to make \"evdavex:\" a trusted protocol. Exception [ " + ex.Message + " ]");
            }
        }


        #endregion private methods

        #region ITrustedProtocolService implementation
        public void CheckProtocol(string officeVersion)
        {
            // LongRunning hints that the task should get its own thread, which suits the 3 s sleep
            // below; CheckProtocol itself returns at once.
            Task.Factory.StartNew(() =>
            {
                // The flag is set before registering, so even a check that fails is not retried on
                // later calls.
                if (_settingsService.HasDoneProtocolCheck)
                    return;
                _settingsService.HasDoneProtocolCheck = true;
                System.Threading.Thread.Sleep(3000); // in the first 3 seconds Outlook still creates GUI windows for the user and to disturb it at that time is not nice  
                // Silent mode: on refusal no prompt is shown, and the result is discarded either
                // way.
                RegisterTrustedProtocolAsCurrentUser(officeVersion, true);
            }, TaskCreationOptions.LongRunning);
        }

        public void RegisterProtocol(string officeVersion)
        {
            var remUserHasSetProtocol = RegisterTrustedProtocolAsCurrentUser(officeVersion, false);
            // Only a true result shows the notice. Null (unsupported version) and false (failure,
            // possibly after the elevation prompt) show nothing here.
            if (remUserHasSetProtocol != null && remUserHasSetProtocol.Value)
            {
                UserInteractionHelper.Instance.NotifyInformation(null, "MsgText_SecurityPromptRemoved", null, true);
            }
        }
        #endregion ITrustedProtocolService implementation
    }
}
