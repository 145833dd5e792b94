/*
 * Wraps a session key string in a SessionKey object and turns it into an untyped WCF message
 * header named "SessionKey" in namespace "ns".
 */
using System.ServiceModel;
using SydaRel.EvdavexServices;
using System.ServiceModel.Channels;
using System.Runtime.CompilerServices;

namespace SydaRel.Extensions
{
    /// <summary>
    /// Creates .NET MessageHeaders containing the session key.
    /// </summary>
    public class SessionHeaderFactory
    {
        protected const string HeaderKey = "SessionKey";
        protected const string HeaderNamespace = "ns";

        /// <summary>
        /// Virtual so a subclass can build a different header, and the key is stored exactly as
        /// passed, with no check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MessageHeader CreateHeader(string sessionKey)
        {
            var messageHeader = new MessageHeader<SessionKey>(new SessionKey { Value = sessionKey });

            return messageHeader.GetUntypedHeader(HeaderKey, HeaderNamespace);
        }
    }
}
