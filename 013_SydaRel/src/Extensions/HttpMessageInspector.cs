using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace SydaRel.Extensions
{
    /// <summary>
    /// Applies the HTTP-level settings of a connection to every service call: the connection's user
    /// agent, and, when <see cref="ISettings.UseHttpCookies"/> is on, the cookies the server set,
    /// kept per server in the <see cref="CookieRepository"/>.
    /// </summary>
    public class HttpMessageInspector : IClientMessageInspector
    {
        public HttpMessageInspector(ServiceConnection connection, ISettings settings, CookieRepository cookieRepository)
        {
            if (connection == null) throw new ArgumentNullException("connection");
            if (settings == null) throw new ArgumentNullException("settings");
            if (cookieRepository == null) throw new ArgumentNullException("cookieRepository");

            Connection = connection;
            Settings = settings;
            CookieRepository = cookieRepository;
        }

        public ServiceConnection Connection { get; private set; }

        public ISettings Settings { get; private set; }

        public CookieRepository CookieRepository { get; private set; }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            object value;
            HttpRequestMessageProperty httpRequest;
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out value))
            {
                httpRequest = (HttpRequestMessageProperty)value;
            }
            else
            {
                httpRequest = new HttpRequestMessageProperty();
                request.Properties.Add(HttpRequestMessageProperty.Name, httpRequest);
            }

            if (!string.IsNullOrEmpty(Connection.UserAgent))
            {
                httpRequest.Headers[HttpRequestHeader.UserAgent] = Connection.UserAgent;
            }

            var address = channel.RemoteAddress.Uri;
            if (Settings.UseHttpCookies)
            {
                var cookie = CookieRepository.GetCookie(address);
                if (!string.IsNullOrEmpty(cookie))
                {
                    httpRequest.Headers[HttpRequestHeader.Cookie] = cookie;
                }
            }

            // The address comes back as correlation state, so the reply's cookie is stored for it.
            return address;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            object value;
            if (!Settings.UseHttpCookies
                || correlationState == null
                || !reply.Properties.TryGetValue(HttpResponseMessageProperty.Name, out value))
            {
                return;
            }

            // Only the name=value part is sent back; the attributes (path, expiry...) are dropped.
            var cookie = ((HttpResponseMessageProperty)value).Headers[HttpResponseHeader.SetCookie];
            if (!string.IsNullOrEmpty(cookie))
            {
                CookieRepository.SetCookie((Uri)correlationState, cookie.Split(';')[0]);
            }
        }
    }
}
