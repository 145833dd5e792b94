using System.Security.Cryptography.X509Certificates;

namespace Evdavex.Client.Tools.Helpers
{
    /// <summary>
    /// Finds and prompts for certificates in the current user's personal (My) store.
    /// </summary>
    public static class CertificateUtil
    {
        /// <summary>
        /// Opens the current user's certificate store.
        /// </summary>
        /// <returns>An opened X509Store for the currently logged in user on the current machine.</returns>
        internal static X509Store OpenCurrentUserStore()
        {
            // The store is opened here and handed to the caller, who owns it and is responsible
            // for closing it.
            X509Store certificateStore = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            // OpenExistingOnly makes Open throw instead of creating the store when the user has no
            // personal store.
            certificateStore.Open(OpenFlags.ReadWrite | OpenFlags.OpenExistingOnly);
            return certificateStore;
        }

        /// <summary>
        /// Shows the Windows certificate picker with signing certificates that are valid right now,
        /// and returns the chosen one or null if the user cancels or picks nothing.
        /// </summary>
        public static X509Certificate2 PromptForCertificate(string url, System.IntPtr parentHandle, System.Func<string> getTitle, System.Func<string> getMessage)
        {
            var certificateStore = OpenCurrentUserStore();
            X509Certificate2Collection collection = new X509Certificate2Collection();
            // Only certificates whose key usage includes digital signature are offered, and the
            // true argument also drops certificates that fail validation.
            X509Certificate2Collection certificates = new X509Certificate2Collection(certificateStore.Certificates.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, true));
            foreach (X509Certificate2 certificate in certificates)
            {
                // The window is checked again against the local clock, so an expired or
                // not-yet-active certificate is never shown even if the earlier filter let it
                // through.
                if (certificate.NotAfter >= System.DateTime.Now 
                    && certificate.NotBefore <= System.DateTime.Now)
                {
                        collection.Add(certificate);
                }
            }

            X509Certificate2 revisedCert = null;
            // The title and message texts take the URL as {0}, so a caller can show which site is
            // asking for the certificate.
            X509Certificate2Collection col = X509Certificate2UI.SelectFromCollection(collection, string.Format(getTitle(), url), string.Format(getMessage(), url), X509SelectionFlag.SingleSelection, parentHandle);
            // A cancelled dialog gives an empty collection, and SingleSelection means at most one
            // item, so only the first entry is read.
            if (col != null && col.Count > 0)
            {
                revisedCert = col[0];
            }

            return revisedCert;
        }

        /// <summary>
        /// Finds the certificate by serial number.
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        /// <param name="validOnly">if set to <c>true</c> [valid only].</param>
        /// <returns>The first matching certificate if found, otherwise null.</returns>
        public static X509Certificate2 FindCertificateBySerialNumber(string serialNumber, bool validOnly = false)
        {
            // Looks the serial number up in the current user's store; when several certificates
            // match, the first one is returned.
            X509Store certificateStore = OpenCurrentUserStore();

            X509Certificate2Collection matches;
            // With validOnly true, certificates that fail validation are left out, so the method
            // can return null even though the serial number exists.
            matches = certificateStore.Certificates.Find(X509FindType.FindBySerialNumber, serialNumber, validOnly);

            X509Certificate2 certificateFound = null;
            if (matches.Count > 0)
            {
                certificateFound = matches[0];
            }

            return certificateFound;
        }

        /// <summary>
        /// Finds a certificate that has the given issuer name and certificate subject.
        /// </summary>
        /// <param name="certificateIssuer">The certificate issuer DN.</param>
        /// <param name="certificateSubject">The certificate subject DN.</param>
        /// <param name="validOnly">Certificates that aren't valid have on-time errors (i.e. They expired or aren't yet Active).</param>
        /// <returns>An X.509 certificate matching the search criteria if found, otherwise null.</returns>
        [System.Obsolete("Please use FindCertificate or FindCertificateBySerialNumber instead. This function can not exact find the right certificate.", true)]
        public static X509Certificate2 FindCertificateByIssuerNameAndSubject(string certificateIssuer, string certificateSubject, bool validOnly = false)
        {
            // This is a compile-time error to call, because matching only on issuer and subject
            // can pick the wrong certificate when several share both names.
            X509Store certificateStore = OpenCurrentUserStore();

            X509Certificate2Collection matches;
            matches = certificateStore.Certificates.Find(X509FindType.FindByIssuerDistinguishedName, certificateIssuer, validOnly)
                .Find(X509FindType.FindBySubjectDistinguishedName, certificateSubject, validOnly);

            X509Certificate2 certificateFound = null;
            if (matches.Count > 0)
            {
                certificateFound = matches[0];
            }

            return certificateFound;
        }

        /// <summary>
        /// Finds the certificate.
        /// </summary>
        /// <param name="certificateIssuer">The certificate issuer.</param>
        /// <param name="certificateSubject">The certificate subject.</param>
        /// <param name="serialNumber">The serial number.</param>
        /// <param name="validOnly">if set to <c>true</c> [valid only].</param>
        /// <returns>The first matching certificate if found, otherwise null.</returns>
        public static X509Certificate2 FindCertificate(string certificateIssuer, string certificateSubject, string serialNumber, bool validOnly = false)
        {
            X509Store certificateStore = OpenCurrentUserStore();

            X509Certificate2Collection matches;
            // Serial number, issuer and subject must all match; each Find narrows the result of
            // the one before it, so the order changes work done but not the result.
            matches = certificateStore.Certificates.Find(X509FindType.FindBySerialNumber, serialNumber, validOnly)
                .Find(X509FindType.FindByIssuerDistinguishedName, certificateIssuer, validOnly)
                .Find(X509FindType.FindBySubjectDistinguishedName, certificateSubject, validOnly);

            X509Certificate2 certificateFound = null;
            if (matches.Count > 0)
            {
                certificateFound = matches[0];
            }

            return certificateFound;
        }
    }
}
