using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Evdavex.Client.Common;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Office;
using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Setting;
using Evdavex.Client.Office.Core.Outlook;
using Evdavex.Client.Office.Core.Util;
using Evdavex.Client.Tools.WinApi.Mapi32;
using static Evdavex.Client.Tools.WinApi.Mapi32.NativeMethods;
using Evdavex.Common;
using Evdavex.Globalization;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Interop.Word;
#if !Errors_Disabled

#endif

namespace Evdavex.Client.Office.Core.Services
{
    public class EmailService : IEmailService
    {
        private readonly IApplicationInfo _applicationInfo;
        private readonly IThreadDispatcherService _threadDispatcherService;
        private readonly IDateTimeService _dateTimeService;
        private readonly ILoggingService _loggingService;
        private readonly ILoggingSettingsService _loggingSettingsService;
        private readonly IExceptionHandleService _exceptionHandleService;
        private readonly ISettingsService _settingsService;
        private readonly ITranslationService _translationService;
        private readonly ICollectLogFilesService _collectLogFilesService;

        public EmailService(IApplicationInfo applicationInfo, IThreadDispatcherService threadDispatcherService, IDateTimeService dateTimeService, ILoggingService loggingService, ILoggingSettingsService loggingSettingsService, IExceptionHandleService exceptionHandleService, ISettingsService settingsService, ITranslationService translationService, ICollectLogFilesService collectLogFilesService)
        {
            _applicationInfo = applicationInfo;
            _threadDispatcherService = threadDispatcherService;
            _dateTimeService = dateTimeService;
            _loggingService = loggingService;
            _loggingSettingsService = loggingSettingsService;
            _exceptionHandleService = exceptionHandleService;
            _settingsService = settingsService;
            _translationService = translationService;
            _collectLogFilesService = collectLogFilesService;
        }

        public void SendOfficeWrappedObjectViaEmail(IOfficeWrappedObject wrapped)
        {
            var name = wrapped.Name;
            var body = string.Empty;
            var attachments = new[] { wrapped.FullName };

            SendEmailViaOutlook("IOfficeWrappedObject", name, body, attachments, (mailSubject, mailBody, mailAttachments) => HandleOutlookAction(false, mailSubject, mailBody, mailAttachments, (outlookSend, mailItem) =>
            {
                var strippingLogic = new StripOnSendFromOtherAddinService(_translationService, _settingsService, _applicationInfo, wrapped.OwnerWindow, mailItem);
                Document officeDocument = null;
                foreach (Inspector outlookInspector in outlookSend.Inspectors)
                {
                    officeDocument = outlookInspector.WordEditor;
                    break;
                }

                var repositoryWebAccessUrl = wrapped.Server == null ? string.Empty : wrapped.Server.URLWithoutProtocol;
                
                _settingsService.AddSentItem(new SentItem(wrapped.Name, wrapped.ItemID, repositoryWebAccessUrl, 0));

                var mailParamters = new MailParameters();
                strippingLogic.CheckForSentItem(officeDocument, mailParamters);
            }));
        }

        public void SendLogFilesViaEmail(bool sendWithoutDisplayEmail)
        {
            var logFilesResult = _collectLogFilesService.GetLogFiles();
            if (logFilesResult.Succeeded)
            {
                var files = logFilesResult.Result.ToArray();
                var latest20 = files.Select(f => new FileInfo(f)).OrderByDescending(f => f.CreationTime).Take(20);
                var latestFilePaths = latest20.Select(f => f.FullName).ToArray();

                var now = _dateTimeService.NowLocal;
                var subject = string.Format(_translationService.Translate("Email_SendLogFiles_Subject"), _applicationInfo.UserAgent);
                var body = string.Format(_translationService.Translate("Email_SendLogFiles_Body"), _loggingSettingsService.NewLine, _applicationInfo.UserAgent, now.ToLongDateString() + " - " + now.ToLongTimeString());
                SendEmailViaOutlook("Log-Files", subject, body, latestFilePaths, (mailSubject, mailBody, mailAttachments) => HandleOutlookAction(sendWithoutDisplayEmail, mailSubject, mailBody, mailAttachments, (outlookSend, mailItem) =>
                {
                    ItemHelper.SetProperty(mailItem, "http://schemas.microsoft.com/mapi/string/{9ea90571-fe16-49e2-9621-9afdd0289778}/EvdavexAlreadyDoneAttachmentWarning", true, false);

                    // The user should only send this email to a special address
                    mailItem.To = _settingsService.LogFileSendtoEmailAddress;

                    // Switch Mail Format from HTML to Plaintext 
                    mailItem.BodyFormat = OlBodyFormat.olFormatPlain;
                }));
            }
            else
            {
                _exceptionHandleService.HandleException(logFilesResult.Exception, "ICollectLogFilesService.GetLogFiles() failed.");
            }
        }

        private void SendEmailViaOutlook(string whatIsSent, string subject, string body, string[] attachments, Action<string, string, IEnumerable<string>> sentAction)
        {
            try
            {
                _loggingService.Log(LoggingLevel.Verbose, "Start sending [ " + whatIsSent + " ] with Outlook.");
                if (sentAction != null)
                {
                    sentAction(subject, body, attachments);
                }
            }
            catch (Exception ex)
            {
                _exceptionHandleService.HandleException(ex, "Sent [ " + whatIsSent + " ] with Outlook was not possible!");
                try
                {
                    _loggingService.Log(LoggingLevel.Verbose, "Start sending [ " + whatIsSent + " ] with MAPI.");
                    SendEmailViaMapiEmail(subject, body, attachments);
                }
                catch (Exception mapiException)
                {
                    _exceptionHandleService.HandleException(mapiException, "Sent [ " + whatIsSent + " ] with MAPI was not possible!");
                }
            }
        }

        private void HandleOutlookAction(Action action)
        {
            Task.Factory.StartNew(() => _threadDispatcherService.Invoke(action));
        }

        private void HandleOutlookAction(bool sendWithoutDisplayEmail, string subject, string body, IEnumerable<string> attachments, Action<Microsoft.Office.Interop.Outlook.Application, MailItem> sentAction)
        {
            HandleOutlookAction(() =>
            {
                var outlookApp = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                var mailItem = (MailItem)outlookApp.CreateItem(OlItemType.olMailItem);
                mailItem.Subject = subject;

                if (sentAction != null)
                {
                    sentAction(outlookApp, mailItem);
                }

                mailItem.Body = body;

                if (attachments != null)
                {
                    foreach (string file in attachments)
                    {
                        mailItem.Attachments.Add(file, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                    }
                }
                try
                {
                    if (sendWithoutDisplayEmail)
                    {
                        mailItem.Send();
                    }
                    else
                    {
                        mailItem.Display(System.Type.Missing);
                    }
                }
                catch (Exception e)
                {
                    _exceptionHandleService.HandleException(e, "SendEmailViaOutlook (Display or Send) failed, try to save as draft.");
                    mailItem.Save();
                    _loggingService.LogEssential(LoggingLevel.Warning, "Save draft from function SendEmailViaOutlook.");
                }
            });
        }

        private void SendEmailViaMapiEmail(string subject, string body, IEnumerable<string> attachments)
        {
            HandleOutlookAction(() =>
            {
                var mapi = new Mapi32DllImport();
                if (attachments != null)
                {
                    foreach (var file in attachments)
                    {
                        mapi.AddAttachment(file);
                    }
                }
                var result = mapi.SendMailPopup(subject, body);

                if (result != MapiErrorType.OK && result != MapiErrorType.UserAbort)
                {
                    _loggingService.LogEssential(LoggingLevel.Error, "SendEmailViaMapiEmail failed because [ " + result + " ].");
                }
            });
        }
    }
}
