namespace SydaRel {

    using SydaRel.EvdavexServices;
    using System;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel.Description;

    /// <summary>
    /// Certificate based authentication.
    /// </summary>
    /// <seealso cref="SydaRel.DataroomAuthentication"/>
    public class DataroomCertificateAuthentication : DataroomAuthentication {

        /// <summary>
        /// Gets or sets the on resolve certificate.
        /// </summary>
        /// <value> The on resolve certificate. </value>
        public Func<X509Certificate2> OnResolveCertificate { get; set; }

        /// <summary>
        /// Authenticates the secure room against the specified session service.
        /// </summary>
        /// <param name="sessionService"> The session service. </param>
        /// <param name="sessionInfo"> The session information. </param>
        /// <param name="dataroomId"> The dataroom identifier. </param>
        /// <param name="clientCredentials"> The client credentials. </param>
        /// <returns> </returns>
        /// <exception cref="ArgumentNullException">
        /// sessionService
        /// or
        /// clientCredentials
        /// or
        /// sessionInfo
        /// </exception>
        public override bool Authenticate(ISessionService sessionService, SessionInfo sessionInfo, int dataroomId,
            ClientCredentials clientCredentials) {

            // All three arguments are required even though clientCredentials is only touched after
            // the callback check.
            if (sessionService == null) {
                throw new ArgumentNullException("sessionService");
            }

            if (clientCredentials == null) {
                throw new ArgumentNullException("clientCredentials");
            }

            if (sessionInfo == null) {
                throw new ArgumentNullException("sessionInfo");
            }

            // With no certificate source the method reports failure instead of calling the service
            // without a certificate.
            if (OnResolveCertificate == null) {
                return false;
            }

            // The certificate must be set on the channel credentials before the service call
            // below, because the call presents this certificate. A callback that returns null
            // still reaches the call.
            clientCredentials.ClientCertificate.Certificate = OnResolveCertificate.Invoke();
            // The return value of the service call is not checked. Reaching here means true, and a
            // failure can only surface as an exception from the call.
            sessionService.Authenticate(sessionInfo.Key, dataroomId);
            return true;
        }
    }
}
