namespace SydaRel
{
    using SydaRel.EvdavexServices;
    using System;
    using System.ServiceModel.Description;

    /// <summary>
    /// Defines a Token login Service Connection extending ServiceConnection.
    /// </summary>
    [Serializable]
    public class ServiceTokenLoginConnection : ServiceConnection
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the Token ID.
        /// </summary>
        public int? TokenId { get; set; }

        /// <summary>
        /// Gets or sets the Token Value.
        /// </summary>
        public string TokenValue { get; set; }

        /// <summary>
        /// Gets the name of the session endpoint.
        /// </summary>
        public override string SessionEndpoint
        {
            get
            {
                return "ISession";
            }
        }

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// Connects the Session to the Evdavex server.
        /// Called from ConnectSession().
        /// </summary>
        /// <param name="sessionService">The proxy object for the secure service.</param>
        /// <param name="clientCredentials">The client credentials used for authentication with the Evdavex server.</param>
        /// <returns>The Evdavex server SessionInfo object.</returns>
        protected internal override SessionInfo ConnectInternal(ISessionService sessionService,
            ClientCredentials clientCredentials)
        {
            if (sessionService == null)
            {
                throw new ArgumentNullException("sessionService");
            }

            // The credentials are checked before the token fields because the user name is written
            // into them before the call is made.
            if (clientCredentials == null)
            {
                throw new ArgumentNullException("clientCredentials");
            }

            var tokenId = this.TokenId;

            // A missing token ID or token value returns null instead of throwing, so callers must
            // check for a null SessionInfo before using it.
            if (!tokenId.HasValue)
                return null;

            // An empty token value counts as missing, in the same way as a null one.
            if (string.IsNullOrEmpty(this.TokenValue))
                return null;

            // send the UserName to the service via the ClientCredentials object
            clientCredentials.UserName.UserName = this.UserName;

            // The user name has to be set on the credentials before this call, because the service
            // reads it from the credentials and not from the arguments.
            return sessionService.StartLoginTokenSession(intTokenID: tokenId.Value, sTokenHash: TokenValue);
        }

        #endregion Protected Methods
    }
}
