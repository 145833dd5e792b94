/*
 * Turns an exception from a server call into a classified error with a user-facing message. The
 * constructor writes one log line per failure and takes Code and SubCode from a server fault when
 * there is one. The Is... properties classify from those two codes, and Message builds translated
 * text from the stored fault or from the exception type. The translation service comes from the
 * shared dependency container at construction, so that container must be ready before any instance
 * is made.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Security;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common.ServerOperations.Enums;
using Evdavex.Client.Common.ServerOperations.Services;
using Evdavex.Client.Office.Core.DependencyInjection;
using Evdavex.Client.Office.Core.Logging;
using Evdavex.Client.Tools.Helpers;
using Evdavex.Globalization;

namespace Evdavex.Client.Office.Core.Service
{
  public class ServerException : IServerException
  {
    /// <summary>
    /// Passes an empty URL and NoAction, so the log shows an empty server and Message gets no
    /// action prefix.
    /// </summary>
    public ServerException (Exception exception) : this(String.Empty,ServerOperationName.NoAction, exception, default(TimeSpan))
    {
      _TranslationService = DependencyContainer.Instance.GetInstance<ITranslationService>();

    }

    public ServerException(string url,Exception exception) : this(url,ServerOperationName.NoAction, exception, default(TimeSpan))
    {
      _TranslationService = DependencyContainer.Instance.GetInstance<ITranslationService>();

    }

    public ServerException(string url , ServerOperationName action, Exception exception, TimeSpan duration)
    {
      _TranslationService = DependencyContainer.Instance.GetInstance<ITranslationService>();

      Exception = exception;
      _url = url.TrimEnd('/');
      Action = action;
      // Both codes start as UnknownError and are replaced only when the exception carries a server
      // fault, so every other failure is classified with UnknownError.
      Code = EvdavexFaultCode.UnknownError;
      SubCode = EvdavexFaultCode.UnknownError;
      var faultException = Exception as FaultException<EvdavexFault>;
      if (faultException == null)
      {
        var endpointNotFoundException = Exception as EndpointNotFoundException;
        if (endpointNotFoundException != null)
        {
          Logger.Write("Server=\"" + _url + "\"" +
                       " Action=\"" + Action + "\"" +
                       " Duration=\"" + duration.Milliseconds + "\"" +
                       " Exception=\"" + Exception.Message + "\"" +
                       " InnerException=\"" +
                       (endpointNotFoundException.InnerException != null
                         ? endpointNotFoundException.InnerException.Message
                         : String.Empty) + "\"");
          // Only an unreachable endpoint marks the server offline; timeouts and all other failures
          // leave this false.
          IsServerOffline = true;
        }
        else
        {
          // Double quotes in the full exception text become single quotes, so they cannot end the
          // quoted Exception value early in the log line.
          Logger.Write("Server=\"" + _url + "\"" +
                       " Action=\"" + Action + "\"" +
                       " Duration=\"" + duration.Milliseconds + "\"" +
                       " Exception=\"" + Exception.ToString().Replace("\"", "'") + "\"");
        }
      }
      else
      {
        // Keeping the fault detail is what makes Message use GetFaultDescription instead of the
        // exception text.
        _evdavexFault = faultException.Detail;
        Code = faultException.Detail.Code;
        SubCode = faultException.Detail.SubCode;
        Logger.Write("Server=\"" + _url + "\"" +
                     " Action=\"" + Action + "\"" +
                     " Duration=\"" + duration.Milliseconds + "\"" +
                     " EvdavexFault=\"" + Code + "\"" +
                     " SubCode=\"" + SubCode + "\"" +
                     " Description=\"" + _evdavexFault.Description + "\"");
      }
    }

    /// <summary>
    /// The public setter lets callers change the codes after construction, which changes what the
    /// Is... properties report.
    /// </summary>
    public EvdavexFaultCode Code { get; set; }

    public EvdavexFaultCode SubCode { get; set; }

    public Exception Exception { get; private set; }

    public ServerOperationName Action { get; private set; }

    public bool IsServerOffline { get; private set; }

    /// <summary>
    /// True when the main code is LoginFailed or the subcode is a login-failed or login-required
    /// value; the certificate/SMS check below tests a subset of these subcodes.
    /// </summary>
    public bool IsAuthenticationError
    {
      get { return Code == EvdavexFaultCode.LoginFailed || SubCode == EvdavexFaultCode.LoginFailedWrongCredentials || SubCode == EvdavexFaultCode.LoginRequired || SubCode == EvdavexFaultCode.LoginRequiredRegistrationRequired || SubCode == EvdavexFaultCode.LoginRequiredSMSRequired; }
    }

    public bool IsCertificateOrSMSRequiredError
    {
      get { return SubCode == EvdavexFaultCode.LoginRequired || SubCode == EvdavexFaultCode.LoginRequiredRegistrationRequired || SubCode == EvdavexFaultCode.LoginRequiredSMSRequired; }
    }

    public bool IsAccessDeniedError
    {
      get { return SubCode == EvdavexFaultCode.AccessDenied; }
    }

    public bool IsFeatureNotSupportedError
    {
      get { return Code == EvdavexFaultCode.FeatureNotSupported; }
    }

    public bool IsLoginFailedError
    {
      get { return SubCode == EvdavexFaultCode.LoginFailed; }
    }

    /// <summary>
    /// The checks run in a fixed order: server fault, timeout, unreachable endpoint, security
    /// fault, busy server, then the raw exception message. The first one that applies wins.
    /// </summary>
    public string Message
    {
      get
      {
        string errorAction = String.Empty;
        // The enum name is appended to "MsgText_Action_" to form the key, and a space separates
        // the translated action from the rest.
        if (Action != ServerOperationName.NoAction)
          errorAction = _TranslationService.Translate("MsgText_Action_" + Action)+" ";

        if (_evdavexFault != null)
          return errorAction + GetFaultDescription();

        if (Exception is TimeoutException)
          return errorAction + _TranslationService.Translate("MsgText_TimeoutException");

        
        var endpointNotFoundException = Exception as EndpointNotFoundException;
        if (endpointNotFoundException != null)
        {
          if (endpointNotFoundException.InnerException != null)
          {
            var webException = endpointNotFoundException.InnerException as WebException;
            // Only an HTTP protocol error with a response gives a status code; any other inner
            // failure falls through to the plain no-endpoint message.
            if (webException != null && webException.Status == WebExceptionStatus.ProtocolError)
            {
              HttpWebResponse httpWebResponse = webException.Response as HttpWebResponse;
              if (httpWebResponse != null)
              {
                
                if (httpWebResponse.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                {
                  return errorAction + string.Format(_TranslationService.Translate("MsgText_NoEndPointProxyAuthenticationRequired"), _url);
                }

                // Any other status is shown by number: for example, a 503 response puts the URL
                // and 503 into the text.
                return errorAction + string.Format(_TranslationService.Translate("MsgText_NoEndPointHttpError"), _url, (int)httpWebResponse.StatusCode);
              }
            }
          }

          return errorAction + String.Format(_TranslationService.Translate("MsgText_NoEndPoint"), _url);
        }

        var securityException = Exception as MessageSecurityException;
        if (securityException != null)
        {
          if (securityException.InnerException != null)
          {
            var faultException = securityException.InnerException as System.ServiceModel.FaultException;
            if (faultException != null)
            {
              return errorAction + faultException.Message;
            }
          }
        }

        var serverTooBusyException = Exception as ServerTooBusyException;
        if (serverTooBusyException != null)
        {
          var webException = serverTooBusyException.InnerException as WebException;
          if (webException != null)
            return errorAction + webException.Message;
        }

        return errorAction + Exception.Message;
      }
    }


    /// <summary>
    /// Picks the text for a server fault by SubCode. It falls back to a translation keyed by the
    /// subcode name, and then to the server's own description.
    /// </summary>
    private string GetFaultDescription()
    {
      switch (SubCode)
      {
        case EvdavexFaultCode.LoginFailed:
        case EvdavexFaultCode.LoginFailedWrongCredentials:
          return _TranslationService.Translate("MsgText_LoginFailed");
        case EvdavexFaultCode.InvalidArgument:
          {
            // The description is expected as "Recipient [ ... ] is external to the dataroom".
            // Stripping the two fixed parts leaves the recipient, which is canonicalised and, if
            // not blank, put into a translated message. If it is blank, control moves on to the
            // checks below.
            if (_evdavexFault.Description.Contains("is external to the dataroom"))
            {
              string email = _evdavexFault.Description
                .Replace("Recipient [ ", string.Empty)
                .Replace(" ] is external to the dataroom", string.Empty)
                .Trim();

              string preparedEmail;
              StringUtil.GetCanonicalEmail(out preparedEmail, email);

              if (!string.IsNullOrWhiteSpace(preparedEmail))
                return string.Format(_TranslationService.Translate("MsgText_UserIsExternalToTheDataroom"), preparedEmail);
            }
          }
          
          if (_evdavexFault.Description.Contains("is not visible in the dataroom"))
          {
            // An empty result makes Message return only the action prefix, or nothing at all with
            // NoAction.
            return string.Empty;
          }
          
          break;
      }

      var fault = _TranslationService.Translate("MsgText_" + SubCode);
      // A blank translation, or one marked UNTRANSLATED, means there is no text for this subcode,
      // so the raw server description is shown instead.
      if (string.IsNullOrWhiteSpace(fault) || fault.StartsWith("UNTRANSLATED"))
        return _evdavexFault.Description;

      return fault;
    }

    private readonly EvdavexFault _evdavexFault;
    private readonly string _url;
    private readonly ITranslationService _TranslationService;
  }
}
