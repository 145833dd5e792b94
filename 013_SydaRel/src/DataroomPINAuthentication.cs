namespace SydaRel {

    using SydaRel.EvdavexServices;
    using SydaRel.Extensions;
    using Unity;
    using System;
    using System.ServiceModel.Description;

    /// <summary>
    /// Pin based authentication.
    /// </summary>
    /// <seealso cref="SydaRel.DataroomAuthentication"/>
    public class DataroomPINAuthentication : DataroomAuthentication {

        /// <summary>
        /// Gets or sets the on resolve pin.
        /// 1st param receiver sms address (phonenumber, email).
        /// 2nd param dataroom id.
        /// </summary>
        /// <remarks>
        /// If cached Tokens of already successful authenticated sessions exist,
        /// the function is not invoked. 
        /// It only gets invoked when NO valid session exists or the SMS was not validated yet.
        /// </remarks>
        /// <value> The on resolve pin. </value>
        public Func<string, int, string> OnResolvePIN { get; set; }

        /// <summary>
        /// Gets or sets the token loader.
        /// </summary>
        /// <value> The token loader. </value>
        [Dependency]
        public ITokenManager TokenLoader { get; set; }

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
        /// sessionInfo
        /// </exception>
        public override bool Authenticate(ISessionService sessionService, SessionInfo sessionInfo,
            int dataroomId, ClientCredentials clientCredentials) {

            if (sessionService == null) {
                throw new ArgumentNullException("sessionService");
            }

            if (sessionInfo == null) {
                throw new ArgumentNullException("sessionInfo");
            }

            // Saved tokens are tried first. When they are accepted, no SMS is requested and
            // OnResolvePIN is never invoked. TokenLoader must have been injected through Init,
            // otherwise this line throws.
            if (TokenLoader.Load(dataroomId, sessionInfo)) {
                return true;
            }

            var sendSMSInfo = default(SessionTokenRequest);
            string pin = null;

            // This is checked before the SMS request, so no SMS is sent when no PIN could be
            // collected anyway.
            if (OnResolvePIN == null) {
                return false;
            }

            // The SMS is sent here. Every later return, including the one for an empty PIN,
            // happens after a PIN has been sent.
            sendSMSInfo = sessionService.SMSRequest(sessionInfo.Key, dataroomId);

            // A null or empty PIN counts as the user cancelling, so the service is not asked to
            // validate it.
            if (string.IsNullOrEmpty(pin = OnResolvePIN(sendSMSInfo.Receiver, dataroomId))) {
                return false;
            }

            // Only a non-empty result from SMSValidate counts as success. An empty result means
            // the PIN was rejected.
            return sessionService.SMSValidate(sessionInfo.Key, pin).Length > 0;
        }
    }
}
