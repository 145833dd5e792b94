using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Evdavex.Web
{
    /// <summary>
    /// Defines a http request message
    /// </summary>
    public interface IHttpRequest : IDisposable
    {
        /// <summary>
        /// Gets the URI.
        /// </summary>
        string Uri { get; }

        /// <summary>
        /// Gets the HTTP method.
        /// </summary>
        HttpMethod Method { get; }

        /// <summary>
        /// Gets the headers.
        /// </summary>
        IEnumerable<NameValuePair> Headers { get; }
        
        /// <summary>
        /// Gets the content.
        /// </summary>
        IHttpContent Content { get; }

        /// <summary>
        /// Determines whether this request is a long running task.
        /// </summary>
        bool IsLongRunning { get; }

        /// <summary>
        /// Add a http request header
        /// </summary>
        /// <param name="headerValue">Http header entry</param>
        void AddHeader(NameValuePair headerValue);
    }
}
