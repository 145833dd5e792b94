using Evdavex.IO;
using System;
using System.Collections.Generic;
using System.Net;

namespace Evdavex.Web
{
    /// <summary>
    /// Interface for http response messages
    /// </summary>
    public interface IHttpResponse : IDisposable
    {
        /// <summary>
        /// Gets a value indicating whether HTTP response was successful.
        /// </summary>
        bool IsSuccessStatusCode { get; }

        /// <summary>
        /// Gets the HTTP response status code.
        /// </summary>
        HttpStatusCode StatusCode { get; }

        /// <summary>
        /// Gets the string.
        /// </summary>
        string GetString();

        /// <summary>
        /// Gets the stream.
        /// </summary>
        IStream GetStream();

        /// <summary>
        /// Gets the HTTP response message header information.
        /// </summary>
        IEnumerable<NameValuePair> HeaderInformation { get; }
    }
}
