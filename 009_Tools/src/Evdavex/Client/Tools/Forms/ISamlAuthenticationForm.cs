using System;
using System.Collections.Generic;
using Evdavex.Client.Tools.Enums;

namespace Evdavex.Client.Tools.Forms
{
    /// <summary>
    /// Interface for SAML(Security Assertion Markup Language) authentication forms.
    /// </summary>
    public interface ISamlAuthenticationForm
    {
        /// <summary>
        /// SSO (token).
        /// </summary>
        string Token { get; }

        /// <summary>
        /// Simulates a request, e.g. clicking on a button.
        /// </summary>
        /// <param name="httpRequestMode">Defines the request method, e.g. get or post.</param>
        /// <param name="baseUrl">Base Url of the web application.</param>
        /// <param name="parameterPairs">Parameter pairs sent to the web application</param>
        void Navigate(HttpRequestMode httpRequestMode, Uri baseUrl, IEnumerable<KeyValuePair<string, string>> parameterPairs);
    }
}
