namespace Evdavex.Client.Tools.Services
{
    /// <summary>
    /// Interface for the getting of the SAML token from a cookie.
    /// </summary>
    public interface ISamlTokenFromCookieService
    {
        /// <summary>
        /// Checks if cookie contains a SAML token and writes it into out parameter.
        /// </summary>
        /// <param name="cookie">Cookie.</param>
        /// <param name="token">Token.</param>
        /// <returns>If cookie contains the token.</returns>
        bool CheckSamlLoginCookie(string cookie, out string token);
    }
}
