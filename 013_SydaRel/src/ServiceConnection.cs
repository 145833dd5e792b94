 using SydaRel.EvdavexServices;
using Evdavex.CertificatePinning;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Description;
using System.ServiceModel.Security;

namespace SydaRel
{
	/// <summary>
	/// This class holds all data requiered for re-creation of one connection to the data room host 
	/// </summary>
	[Serializable]
	public partial class ServiceConnection
	{
		ServiceSessionMode sessionMode;
		bool hasLoadedCachedSessionInfo;
		Uri url;
		string userName;
		SessionInfo sessionInfo;
		string userAgent;
		static ITrustedPublicKeyStorageService trustedPublicKeyStorageService;
		CertificatePinningOption certificatePinningOption;
		Func<ISessionService, ClientCredentials, SessionInfo> sessionInfoResolver;

		/// <summary>
		/// Creates a new instance of the <see cref="ServiceConnection"/> class.
		/// </summary>
		public ServiceConnection()
		{
			sessionMode = ServiceSessionMode.AutoDisconnect;
			// The resolver is a plain delegate field, so it is serialized with the instance and
			// must point at something serializable.
			SessionInfoResolver = ConnectInternal;
		}

		/// <summary>
		/// Information containing the value if the session infos are saved and loaded from the credential cache
		/// </summary>
		public bool HasLoadedCachedSessionInfo { get => hasLoadedCachedSessionInfo; set => hasLoadedCachedSessionInfo = value; }

		/// <summary>
		/// Gets or sets the Url of the host server that is running the session service
		/// </summary>
		public virtual Uri Url { get => url; set => url = value; }

		/// <summary>
		/// Gets or sets the User-Name
		/// </summary>
		public string UserName { get => userName; set => userName = value; }

		/// <summary>
		/// The info corresponding to the actual session on the server
		/// </summary>
		public virtual SessionInfo SessionInfo { get => sessionInfo; internal set => sessionInfo = value; }
		
		/// <summary>
		/// Gets or sets the user agent.
		/// </summary>
		/// <value>The user agent.</value>
		public virtual string UserAgent { get => userAgent; set => userAgent = value; }

		/// <summary>
		/// Defines the connection behavior concerning server-side session state information
		/// </summary>
		[DefaultValue(ServiceSessionMode.AutoDisconnect)]
		public virtual ServiceSessionMode SessionMode { get => sessionMode; set => sessionMode = value; }

		/// <summary>
		/// Gets the key that identifies this connection by its url and user name.
		/// </summary>
		public virtual string Key => string.Format(CultureInfo.InvariantCulture, "{0} [{1}]", Url, UserName);

		/// <summary>
		/// Gets the session endpoint name to connect to
		/// </summary>
		public virtual string SessionEndpoint => "ISession";

		/// <summary>
		/// Holds the certificate pinning storage; unless the application sets another one, the pinned keys are kept in
		/// CertificatePinning/TrustedPublicKeys.json under <see cref="SessionTokenRepository.TokenDirectory"/>.
		/// </summary>
		public static ITrustedPublicKeyStorageService CertificatePinningStorage { get => trustedPublicKeyStorageService ?? (trustedPublicKeyStorageService = new TrustedPublicKeyStorageService(Path.Combine(SessionTokenRepository.TokenDirectory, "CertificatePinning", "TrustedPublicKeys.json"))); set => trustedPublicKeyStorageService = value; }

		/// <summary>
		/// Determines if and how the pinning process is handled
		/// </summary>
		public CertificatePinningOption CertificatePinningOptions { get => certificatePinningOption; set => certificatePinningOption = value; }

		/// <summary>
		/// Holds the resolver to get a valid session info using the given session service and client credentials
		/// </summary>
		public Func<ISessionService, ClientCredentials, SessionInfo> SessionInfoResolver { get => sessionInfoResolver; set => sessionInfoResolver = value; }

		/// <summary>
		/// Opens a connection to the data room server
		/// </summary>
		/// <param name="sessionService">The session service client that has been build from the connections endpoint.</param>
		/// <param name="clientCredentials">The client credentials to authenticate the connection.</param>
		/// <returns>The result of the connection for the corresponding endpoint.</returns>
		/// <exception cref="ArgumentNullException">sessionService;Session service can not be null.</exception>
		public virtual ServiceConnectionResult Connect(ISessionService sessionService, ClientCredentials clientCredentials)
		{
			// Result flags are combined with OR, so one value can report both the pin check
			// outcome and the logon outcome.
			var result = default(ServiceConnectionResult);

			if (sessionService == null)
			{
				throw new ArgumentNullException(nameof(sessionService), "Session service can not be null.");
			}

			if (CertificatePinningStorage != null
				&& CertificatePinningOptions != CertificatePinningOption.DontCheckCertificate)
			{
				var messageUrl = Url.AbsoluteUri + (!Url.AbsoluteUri.EndsWith("/") ? "/" : "") + "pinmessage";
				var pinRequest = WebRequest.Create(messageUrl) as HttpWebRequest;
				pinRequest.CookieContainer = new CookieContainer();

				HttpWebResponse pinResponse = null;
				try
				{
					pinResponse = pinRequest.GetResponse() as HttpWebResponse;
				}
				catch (WebException e)
				{
					// A non-success status raises WebException; its response is kept so a 404 can
					// still be told apart from a connection failure below.
					pinResponse = e.Response as HttpWebResponse;
				}

				if (pinResponse != null && pinResponse.StatusCode == HttpStatusCode.OK)
				{
					string payload = null;
					using (var reader = new StreamReader(pinResponse.GetResponseStream()))
					{
						payload = reader.ReadToEnd();
					}

					// The server certificate is read from the service point after the request
					// completes, so it reflects the TLS handshake that delivered this payload.
					var certificate = pinRequest.ServicePoint.Certificate;
					var cert = new X509Certificate2(certificate);

					var actualPublicKeyBytes = cert.GetPublicKey();
					var actualPublicKey = Convert.ToBase64String(actualPublicKeyBytes);
					var trustedPublicKeyInitializationService = new TrustedPublicKeyInitializationService();
					var certificatePinningService = new CertificatePinningService(CertificatePinningStorage, trustedPublicKeyInitializationService);
					try
					{
						// A key not matched by the pinning service does not fail the connection;
						// it asks the caller to show a verification dialog instead.
						result |= (certificatePinningService.VerifyConnection(actualPublicKey, payload)) ?
									ServiceConnectionResult.VerifyCertificateSucceeded : ServiceConnectionResult.ShowVerifyCertificateDialog;
					}
					catch
					{
						// Any exception from verification is reported as a flag rather than
						// propagated, so Connect still decides below whether to log on.
						result |= ServiceConnectionResult.VerifyCertificateFailedCanNotValidateServerInformation;
					}
				}
				else
				{
					// A 404 means the server offers no pin message; any other status or no
					// response at all counts as a connection failure.
					result |= (pinResponse != null && pinResponse.StatusCode == HttpStatusCode.NotFound) ?
						ServiceConnectionResult.VerifyCertificateFailedNotSupported : ServiceConnectionResult.VerifyCertificateFailedConnectionFailed;
				}
				pinResponse?.Close();
			}

			// Logging on goes ahead when verification succeeded or when checking is not forced, so
			// a skipped or failed pin check blocks the session only under ForceCheckCertificate.
			if (result.HasFlag(ServiceConnectionResult.VerifyCertificateSucceeded)
				|| (CertificatePinningOptions != CertificatePinningOption.ForceCheckCertificate))
			{
				// The resolver defaults to ConnectInternal in the constructor; falling back to it
				// here keeps Connect working if the property was set to null.
				SessionInfo = SessionInfoResolver != null ? SessionInfoResolver(sessionService, clientCredentials) : ConnectInternal(sessionService, clientCredentials);
				// Success depends only on a session info being returned; the verification flags
				// gathered above stay in the combined result.
				result |= SessionInfo != null ? ServiceConnectionResult.Success : ServiceConnectionResult.ConnectionFailed;
			}
			else
			{
				result |= ServiceConnectionResult.ConnectionFailed;
			}

			return result;
		}

		/// <summary>
		/// Obtains the session info through the session service; each kind of connection overrides it with its own login.
		/// </summary>
		/// <returns>The session info, or null when no session was started.</returns>
		protected internal virtual SessionInfo ConnectInternal(ISessionService sessionService, ClientCredentials clientCredentials)
		{
			return null;
		}

		/// <summary>
		/// Disconnects this instance.
		/// </summary>
		/// <returns>true if disconnected.</returns>
		public virtual bool Disconnect(ISessionService sessionService, bool forceDisconnection)
		{
			if (sessionService == null) throw new ArgumentNullException(nameof(sessionService));
			// The session is ended on the server only in AutoDisconnect mode or when forced, and
			// only if a key is present; otherwise false is returned and the session is left open.
			if (sessionService != null
				&& SessionInfo != null)
			{
				if (SessionMode == ServiceSessionMode.AutoDisconnect
					|| forceDisconnection)
				{
					if (!string.IsNullOrEmpty(SessionInfo?.Key))
					{
						sessionService.EndSession(SessionInfo.Key);
						// Clearing the key makes a repeated Disconnect return false instead of
						// ending the same session again.
						SessionInfo.Key = null;
						return true;
					}
				}
			}
			return false;
		}
	}
}
