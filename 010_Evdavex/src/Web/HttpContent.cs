/*
 * Holds an HTTP request body in one of four forms (string, stream, object or form name/value
 * pairs) or none at all. ContentType records which constructor built the instance, and each
 * IHttpContent getter returns its own backing field. A getter therefore yields null when the
 * content is of another kind. AddParameter is the only mutation: it extends form content or turns
 * empty content into form content. Disposal forwards to the stream and object payloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Evdavex.Web
{
	using Evdavex.IO;

    #region class HttpContent

	[DebuggerDisplay("{DebuggerDisplay}")]
	public class HttpContent : IHttpContent, IDisposable
	{
		#region Private Fields

		/// <summary>
		/// Not readonly because AddParameter replaces the sequence with a longer copy.
		/// </summary>
		private IEnumerable<NameValuePair> formValues;
		private readonly IStream stringStreamContent;
        private readonly string stringContent;
        private readonly object objectContent;
        private HttpRequestContentType contentType;
        private readonly string mediaType;

        #endregion

        #region Construction

        [MethodImpl(MethodImplOptions.NoInlining)]
        private HttpContent()
		{
			this.ContentType = HttpRequestContentType.Empty;
		}

		/// <summary>
		/// Each access builds a fresh instance, so parameters added to one Empty content never
		/// appear in another.
		/// </summary>
		public static HttpContent Empty                                     { [MethodImpl(MethodImplOptions.NoInlining)] get { return new HttpContent(); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpContent(String stringContent, String mediaType)
		{
			this.stringContent = stringContent;
			this.ContentType = HttpRequestContentType.String;
			this.mediaType = mediaType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public HttpContent(IStream streamContent, String mediaType)
		{
			this.stringStreamContent = streamContent;
			this.ContentType = HttpRequestContentType.Stream;
			this.mediaType = mediaType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public HttpContent(Object objectContent)
        {
            this.objectContent = objectContent;
			this.ContentType = HttpRequestContentType.Object;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HttpContent(IEnumerable<NameValuePair> formValues)
		{
			this.ContentType = HttpRequestContentType.Form;
			this.formValues = formValues;
		}

        #endregion

        #region Public Properties

        public HttpRequestContentType ContentType                           { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.contentType; } [MethodImpl(MethodImplOptions.NoInlining)] private set { this.contentType = value; } }
		public String MediaType                                             { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.mediaType; } }
		/// <summary>
		/// Shows the kind and media type, for example "String application/json"; form and object
		/// content show only the kind.
		/// </summary>
		public String DebuggerDisplay                                       { [MethodImpl(MethodImplOptions.NoInlining)] get { return String.Format("{0} {1}", this.ContentType, this.MediaType); } }
        
        #endregion

        #region Operations: IHttpContent

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IHttpContent.AddParameter(NameValuePair parameterValue)
		{
			if (this.ContentType == HttpRequestContentType.Form)
			{
				// Copies into a new list instead of changing the caller's sequence; an array of 2
				// pairs passed in stays at 2 while this content holds 3.
				var newFormValues = formValues == null
					? new List<NameValuePair>()
					: formValues.ToList();

				newFormValues.Add(parameterValue);
				formValues = newFormValues;
				return;
			}

			// The first parameter added to empty content switches it to Form, so later calls take
			// the branch above.
			if (this.ContentType == HttpRequestContentType.Empty)
			{
				this.ContentType = HttpRequestContentType.Form;
				var newFormValues = new List<NameValuePair>();
				newFormValues.Add(parameterValue);
				formValues = newFormValues;
				return;
			}

			// String, stream and object content cannot take form parameters.
			throw new InvalidOperationException(String.Format("Content type is {0}", this.ContentType));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerable<NameValuePair> IHttpContent.GetFormValues()
		{
			// Null for content that was not built from form values and never had a parameter
			// added.
			return formValues;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        string IHttpContent.GetString()
		{
			return stringContent;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        IStream IHttpContent.GetStream()
		{
			return stringStreamContent;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        object IHttpContent.GetObject()
        {
            return objectContent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IDisposable.Dispose()
        {
            ((IDisposable)stringStreamContent)?.Dispose();
            (objectContent as IDisposable)?.Dispose();
        }
		#endregion
	}

#endregion
}
