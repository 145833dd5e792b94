namespace SydaRel
{
	using EvdavexServices;
	using System;
	using System.ServiceModel;
	using System.ServiceModel.Channels;
	using System.ServiceModel.Description;

	/// <summary>
	/// Service connection that uses username and password for authentication.
	/// </summary>
	[Serializable]
	public class ServiceUserNamePasswordConnection : ServiceConnection
	{

		/// <summary>
		/// Password for connection.
		/// </summary>
		public string Password { get; set; } = null;

		/// <summary>
		/// Gets the endpoint name for SessionService
		/// </summary>
		public override string SessionEndpoint
		{
			get
			{
				return "ISession";
			}
		}

		/// <summary>
		/// Internal connection (used by connected method).
		/// </summary>
		/// <param name="sessionService">Session service used to obtain session info.</param>
		/// <param name="clientCredentials">Client credentials.</param>
		/// <returns>Session Info that contains session ID and key.</returns>
		protected internal override SessionInfo ConnectInternal(ISessionService sessionService, ClientCredentials clientCredentials)
		{
			// Both arguments are required even when no password is set, so a null service or
			// credentials object fails before the empty-password check.
			if (sessionService == null) throw new ArgumentNullException("sessionService");
			if (clientCredentials == null) throw new ArgumentNullException("clientCredentials");
			// A null or empty password yields no session rather than an exception; the caller must
			// handle a null SessionInfo.
			if (string.IsNullOrEmpty(Password)) return null;

			// Credentials are written to the shared ClientCredentials before the session call, so
			// later channel calls also authenticate with this user and password.
			clientCredentials.UserName.UserName = UserName;
			clientCredentials.UserName.Password = Password;
			return sessionService.StartUserNameSession(UserName, Password);
		}
	}
}
