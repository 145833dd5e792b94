/*
 * Starts a link to a server object through the injected process helper. If the server has no
 * session key, it connects first. The TOTP helper builds the link when the server supports TOTP;
 * otherwise the link is built directly from the server URL and object id.
 */
using Evdavex.Client.Common.Service;
using Evdavex.Client.Office.Core.OneTimePassword;

namespace Evdavex.Client.Office.Core
{
    public class ObjectHelper : IObjectHelper
    {
        private ITotpHelper _totpHelper { get; set; }
        private IProcessHelper _processHelper { get; set; }

        public ObjectHelper(ITotpHelper totpHelper, IProcessHelper processHelper)
        {
            _totpHelper = totpHelper;
            _processHelper = processHelper;
        }

        public void OpenObjectInWebInterface(IServer server, int objectId)
        {
            if (server == null) return;

            // A session key that is null, empty or whitespace triggers Connect(false) before any
            // link is built, so the TOTP branch can pass a key on.
            if (string.IsNullOrWhiteSpace(server.SessionKey))
            {
                server.Connect(false);
            }

            string path;

            if (server.SupportsTotp)
            {
                path = _totpHelper.GetItemLink(server.URL, server.SessionKey, server.UserID, objectId);
            }
            else
            {
                // Plain concatenation, so server.URL must end in "/": object id 42 appends
                // "newdr/drcontent.aspx?intObjectID=42".
                path = server.URL + "newdr/drcontent.aspx?intObjectID=" + objectId;
            }

            _processHelper.StartProcess(path);
        }
    }
}
