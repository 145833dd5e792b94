/*
 * Wraps a WebResponse whose status code and headers are captured once in the constructor. The body
 * is opened lazily: GetStream creates a single wrapper around the response stream and returns that
 * same wrapper on every call. GetString reads that stream once as UTF-8 and caches the text. Both
 * lazy paths check a field, take the write lock and check again, so concurrent first calls do the
 * work once. Dispose drops the cached values and disposes the underlying response.
 */
using System;
using System.IO;
using System.Text;
using System.Net.Http;
using System.Threading;
using System.Collections.Generic;
using System.Net;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Evdavex.Web
{
	using Evdavex.IO;
	using Evdavex.Threading;

    #region class HttpResponse

    public class HttpResponse : IHttpResponse, IDisposable
	{
		#region Private Fields

        private readonly WebResponse response;
        private readonly TimeSpan timeout;
        private bool isStringDataRead;
        private string stringData;
        private readonly ReaderWriterLockSlim readWriteLock;
        private IStream responseStream;
        private readonly HttpStatusCode statusCode;
        private readonly IEnumerable<NameValuePair> headers;
        #endregion 

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpResponse(WebResponse response, TimeSpan timeout)
        {
            this.response = response;
            this.timeout = timeout;
            // Recursive, because GetString reads the stream while holding the write lock.
            this.readWriteLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            var httpWebResponse = response as HttpWebResponse;
            // A response that is not an HttpWebResponse has no HTTP status, so it is reported as
            // OK.
            this.statusCode = httpWebResponse != null ? httpWebResponse.StatusCode : HttpStatusCode.OK;
            // Headers are copied into a list now, so reading HeaderInformation never goes back to
            // the response after construction.
            this.headers = response.Headers.AllKeys.Select(CreateNameValuePairForKey).ToList();
        }

        #region Public Properties

        /// <summary>
        /// True only for 2xx codes: 204 gives true, while 199 and 301 give false.
        /// </summary>
        public bool IsSuccessStatusCode                                     { [MethodImpl(MethodImplOptions.NoInlining)] get { return (Int32)this.StatusCode >= 200 && (Int32)this.StatusCode < 300; } }
        public HttpStatusCode StatusCode                                    { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.statusCode; } }
        public IEnumerable<NameValuePair> HeaderInformation                 { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.headers; } }
        #endregion

        #region Operations: IHttpResponse

        [MethodImpl(MethodImplOptions.NoInlining)]
        public String GetString()
		{
            #region Operations

            // Once the text is cached, callers return it without touching the lock.
            if (!this.isStringDataRead)
            {
                using (ReaderWriterLockSlimExtensions.GetWriteLock(readWriteLock))
                {
                    // Checked again under the lock because another thread may have read the body
                    // while this one waited.
                    if (!this.isStringDataRead)
                    {
                        this.isStringDataRead = true;

                        // GetStream is called while the write lock is held and takes the same lock
                        // again, which the recursive policy permits.
                        using (var reader = new StreamReader(new WrappingIStream(GetStream()), UTF8Encoding.UTF8))
                        {
                            this.stringData = reader.ReadToEnd();
                        }
                    }
                }
            }
            #endregion

            return this.stringData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IStream GetStreamUnlocked()
		{
            
            // Unlocked check first, so calls after the stream exists skip the lock.
            if (responseStream == null)
            {
                using (ReaderWriterLockSlimExtensions.GetWriteLock(readWriteLock))
                {
                    if (responseStream == null)
                    {
                        Stream baseStream = response.GetResponseStream();

                        if (response is HttpWebResponse)
                        {
                            // The timeout applies only to HTTP responses and is given in
                            // milliseconds; a 30-second TimeSpan becomes 30000.
                            baseStream.ReadTimeout = Convert.ToInt32(timeout.TotalMilliseconds);
                        }

                        responseStream = new WrappingSystemStream(baseStream);
                    }
                }
            }

            // Every caller receives this same wrapper, so they share one read position in the
            // body.
            return responseStream;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IStream GetStream()
        {
            return GetStreamUnlocked();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Clears the cached text and stream before the response itself is disposed.
            stringData = null;
            responseStream = null;

            if (response != null)
            {
                response.Dispose(); 
            }
        }

        #endregion

        #region Operations

        private NameValuePair CreateNameValuePairForKey(String key)
        {
            // The header indexer joins multiple values for one name with commas, so each header
            // name yields a single pair.
            return new NameValuePair(key, response.Headers[key]);
        }

        #endregion
    }

    #endregion
}
