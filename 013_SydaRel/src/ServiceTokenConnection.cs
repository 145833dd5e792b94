using SydaRel.EvdavexServices;
using System;
using System.ServiceModel.Description;

namespace SydaRel
{
	/// <summary>
	/// Implements a <see cref="ServiceConnection"/> for token-based sessions.
	/// </summary>
	[Serializable]
	public class ServiceTokenConnection : ServiceConnection
	{
		/// <summary>
		/// The token callback is not serialized, so after deserialization OnResolveToken is null
		/// and ConnectInternal returns null until it is set again.
		/// </summary>
		[NonSerialized]
		Func<string> resolveTokenCallback;

		/// <summary>
		/// Gets or sets the delegate to call for token resolution.
		/// </summary>
		public Func<string> OnResolveToken { get => resolveTokenCallback; set => resolveTokenCallback = value; }

		/// <summary>
		/// See <see cref="ServiceConnection"/> for details
		/// </summary>
		public override string SessionEndpoint => "ISession";

		/// <summary>
		/// Connects the internal.
		/// </summary>
		/// <param name="sessionService">The session service.</param>
		/// <param name="clientCredentials">The client credentials.</param>
		/// <returns>SessionInfo.</returns>
		/// <exception cref="ArgumentNullException">sessionService.</exception>
		protected internal override SessionInfo ConnectInternal(ISessionService sessionService, ClientCredentials clientCredentials)
		{
			if (sessionService == null)
			{
				throw new ArgumentNullException(nameof(sessionService));
			}
			var token = OnResolveToken?.Invoke();
			// A null or empty token skips the server calls and yields null, which Connect reports
			// as ConnectionFailed.
			if (!string.IsNullOrEmpty(token))
			{
				// The challenge is requested for the same user name that StartTokenSession
				// receives; it must be fetched first and passed along with the token.
				var challengeData = sessionService.RequestToken(UserName);
				return sessionService.StartTokenSession(UserName, challengeData, token);
			}
			return null;
		}
	}
}
