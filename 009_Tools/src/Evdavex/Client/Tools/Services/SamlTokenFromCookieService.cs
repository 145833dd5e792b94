namespace Evdavex.Client.Tools.Services
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
    using System.ComponentModel.Composition;

    /// <summary>
	/// Contains logic to retrieve access tokens from cookies delivered by the secure-login-service.
	/// </summary>
    [Export(typeof(ISamlTokenFromCookieService))]
	public class SamlTokenFromCookieService : ISamlTokenFromCookieService
	{
		/// <summary>
		/// Checks the SAML login cookie and gets the token out of it.
		/// </summary>
		/// <param name="cookie">The cookie.</param>
		/// <param name="token">The token.</param>
		/// <returns>
		/// <c>true</c> if the token could be retrieved from the cookie; otherwise, <c>false</c>.
		/// </returns>
		public bool CheckSamlLoginCookie(string cookie, out string token)
		{
			// A cheap pre-check before splitting; it matches the name anywhere in the string.
			if (string.IsNullOrEmpty(cookie) || !cookie.Contains("apilogintoken"))
			{
				token = null;
				return false;
			}

			string[] tokenParts = cookie.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			// Only the first part whose trimmed text starts with the name is used.
			var startsWithToken = tokenParts.FirstOrDefault(p => p.Trim().StartsWith("apilogintoken"));
			if (string.IsNullOrWhiteSpace(startsWithToken))
			{
				token = null;
				return false;
			}

			// The part is trimmed before the prefix is removed, so a leading space left by the split
			// does not remain; a part without the "PIN=" prefix is returned whole.
			token = startsWithToken.Trim().Replace("apilogintoken=PIN=", string.Empty);
			return !string.IsNullOrWhiteSpace(token);
		}
	}
}
