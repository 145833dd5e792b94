using SydaRel.EvdavexServices;
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Description;

namespace SydaRel
{
	/// <summary>
	/// Implements a <see cref="ServiceConnection"/> for certificate-based sessions.
	/// </summary>
	[Serializable]
	public class ServiceCertificateConnection : ServiceConnection
	{
		X509Certificate2 certificate;

		/// <summary>
		/// Gets or sets the certificate.
		/// </summary>
		/// <value>The certificate.</value>
		public X509Certificate2 Certificate { get => certificate; set => certificate = value; }

		/// <summary>
		/// See <see cref="ServiceConnection"/> for details
		/// </summary>
		public override string SessionEndpoint => "ISession_Certificate";

		/// <summary>
		/// Connects the internal.
		/// </summary>
		/// <param name="sessionService">The session service.</param>
		/// <param name="clientCredentials">The client credentials.</param>
		/// <returns>SessionInfo.</returns>
		/// <exception cref="ArgumentNullException">
		/// sessionService or clientCredentials
		/// </exception>
		protected internal override SessionInfo ConnectInternal(ISessionService sessionService, ClientCredentials clientCredentials)
		{
			if (sessionService == null) throw new ArgumentNullException(nameof(sessionService));
			if (clientCredentials == null) throw new ArgumentNullException(nameof(clientCredentials));

			// Without a certificate no session is attempted and null is returned, which Connect
			// reports as ConnectionFailed.
			if (Certificate != null)
			{
				// The certificate is set on the caller's credentials before StartSession so the
				// call on the ISession_Certificate endpoint authenticates with it.
				clientCredentials.ClientCertificate.Certificate = Certificate;
				return sessionService.StartSession();
			}
			return null;
		}
	}
}
