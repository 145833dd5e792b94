using Evdavex.Client.Tools.Helpers;
using Evdavex.Security;

namespace Evdavex.Provider
{
    /// <summary>
    /// Sanitizes strings for logging with the string utilities of the tools library.
    /// </summary>
    public class SanitizeService : ISanitizeService
    {
        public string Sanitize(string path, bool addHash)
        {
            return Sanitize(path, SanitizeMode.Default, addHash);
        }

        public string Sanitize(string path, SanitizeMode mode)
        {
            return Sanitize(path, mode, false);
        }

        /// <summary>
        /// The switch picks the StringUtil method, and any mode other than Path or Email falls to
        /// SanitizeString. The hash is taken from the unsanitized input, so equal inputs give equal
        /// hashes. It is appended only when addHash is set and the input is non-empty.
        /// </summary>
        public string Sanitize(string path, SanitizeMode mode, bool addHash)
        {
            string sanitized;
            switch (mode)
            {
                case SanitizeMode.Path:
                    sanitized = StringUtil.SanitizeFilePath(path);
                    break;
                case SanitizeMode.Email:
                    sanitized = StringUtil.SanitizeEmail(path);
                    break;
                default:
                    sanitized = StringUtil.SanitizeString(path);
                    break;
            }

            // The hash lets equal values be matched in a log without showing them.
            return addHash && !string.IsNullOrEmpty(path) ? sanitized + " #" + StringUtil.GetMd5Hash(path) : sanitized;
        }

        public ISanitizableString GetSanitizableString(string source, bool addHash)
        {
            return GetSanitizableString(source, SanitizeMode.Default, addHash);
        }

        public ISanitizableString GetSanitizableString(string source, SanitizeMode mode)
        {
            return GetSanitizableString(source, mode, false);
        }

        public ISanitizableString GetSanitizableString(string source, SanitizeMode mode, bool addHash)
        {
            // The wrapper holds only the sanitized text, with the hash if asked for, so ToString
            // never yields the raw source.
            return new SanitizableString(Sanitize(source, mode, addHash), mode);
        }

        private class SanitizableString : ISanitizableString
        {
            public SanitizableString(string source, SanitizeMode mode)
            {
                Source = source;
                Mode = mode;
            }

            public string Source { get; private set; }

            public SanitizeMode Mode { get; private set; }

            public override string ToString()
            {
                return Source;
            }
        }
    }
}
