using Evdavex.IO;
using System;
using System.Collections.Generic;

namespace Evdavex.Web
{
    /// <summary>
    /// Interface for http content
    /// </summary>
    public interface IHttpContent : IDisposable
    {
        /// <summary>
        /// Gets the content type
        /// </summary>
        HttpRequestContentType ContentType { get; }

        /// <summary>
        /// Gets the media type
        /// </summary>
        string MediaType { get; }

        /// <summary>
        /// Gets the string.
        /// </summary>
        string GetString();

        /// <summary>
        /// Gets form values, if <see cref="ContentType"/> is set on <see cref="HttpRequestContentType.Form"/>
        /// </summary>
        IEnumerable<NameValuePair> GetFormValues();

        /// <summary>
        /// Gets a stream.
        /// </summary>
        IStream GetStream();

        /// <summary>
        /// Gets an object.
        /// </summary>
        object GetObject();

        /// <summary>
        /// Adds a new key value pair to content
        /// </summary>
        /// <param name="parameterValue">New key value pair</param>
        void AddParameter(NameValuePair parameterValue);
    }
}
