using Evdavex.Common;
using System;

namespace Evdavex.Web
{
    /// <summary>
    /// Interface for a HTTP client service
    /// </summary>
    public interface IHttpClientService
    {
        /// <summary>
        /// Sends the request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="callback">Called after communication is finished.</param>
        void Send(IHttpRequest request, Action<IWrappedResult<IHttpResponse>> callback);
    }
}
