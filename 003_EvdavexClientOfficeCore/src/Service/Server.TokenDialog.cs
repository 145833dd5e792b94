namespace Evdavex.Client.Office.Core.Service
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Evdavex.Client.Office.Core.DesignTimeWrapper;
    using Evdavex.Client.Tools.Enums;
    using Evdavex.Client.Tools.Forms;
    using Evdavex.Client.Tools.Services;

    /// <summary>
    /// The SAML half of the server: the token dialog run by OnResolveSamlToken on its own thread.
    /// </summary>
    public partial class Server
    {
        /// <summary>
        /// Shows the server's SAML login in the internal browser and keeps the token the server
        /// returns (in its login cookie) in m_Token; a cancelled login leaves it null.
        /// </summary>
        private void OpenTokenDialog()
        {
            using (var dialog = new SamlAuthenticationForm(DesignTime.TranslationService.Translate, new SamlTokenFromCookieService()))
            {
                dialog.Navigate(HttpRequestMode.Get, new Uri(this.URL + "newlogin/saml.aspx"),
                    new[] { new KeyValuePair<string, string>("login", Uri.EscapeDataString(this.m_ServiceClient.Connection.UserName ?? string.Empty)) });
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.m_Token = dialog.Token;
                }
            }
        }
    }
}
