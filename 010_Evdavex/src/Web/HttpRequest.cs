/*
 * Describes an outgoing HTTP request: target address, method, headers, body and a long-running
 * flag, all fixed at construction. Headers are the one part that can change. AddHeader swaps in an
 * extended copy, so enumerations taken earlier keep their old contents. Disposing the request
 * disposes its content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Evdavex.Web
{
	#region class HttpRequest

	[DebuggerDisplay("{DebuggerDisplay}")]
	public class HttpRequest : IHttpRequest, IDisposable
	{
		#region Private Fields

		private readonly string uri;
        private readonly HttpMethod method;
        private readonly bool isLongRunning; 
        private IEnumerable<NameValuePair> headers;
		private readonly IHttpContent content;

        #endregion

        #region Construction

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpRequest(String uri, HttpMethod method, IEnumerable<NameValuePair> headers, IHttpContent content, Boolean isLongRunning)
        {
            this.isLongRunning = isLongRunning;
            this.uri = uri;
			this.method = method;
			// A null header sequence becomes an empty list, so Headers is never null and AddHeader
			// can always call ToList on it.
			this.Headers = headers == null ? new List<NameValuePair>() : headers;
			this.content = content;
		}

        #endregion

        #region Public Properties

        public bool IsLongRunning                                           { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.isLongRunning; } }
        public String Uri                                                   { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.uri; } }
		public HttpMethod Method                                            { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.method; } }
		public IEnumerable<NameValuePair> Headers                           { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.headers; } [MethodImpl(MethodImplOptions.NoInlining)] private set { this.headers = value; } }
		public IHttpContent Content                                         { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.content; } }
        /// <summary>
        /// Shows the address followed by the method name.
        /// </summary>
        public string DebuggerDisplay                                       { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.Format("{0} {1}", this.Uri, this.Method); } }

        #endregion

        #region Operations

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddHeader(NameValuePair headerValue)
		{
			// Builds a new list rather than adding to the stored sequence, which may be the
			// caller's own collection; with 2 headers passed to the constructor, the caller still
			// sees 2 and the request sees 3.
			var newHeaderList = this.Headers.ToList();

			newHeaderList.Add(headerValue);

			this.Headers = newHeaderList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IDisposable.Dispose()
		{
			((IDisposable)this.Content).Dispose();
		}

        #endregion
    }

    #endregion
}
