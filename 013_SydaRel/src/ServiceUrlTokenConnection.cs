namespace SydaRel
{
    using SydaRel.EvdavexServices;
    using System;
    using System.ServiceModel.Description;

    /// <summary>
    /// Defines a Service Connection using a url Token.
    /// </summary>
    public class ServiceUrlTokenConnection : ServiceConnection
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the Token ID.
        /// </summary>
        public int TokenID { get; set; }

        /// <summary>
        /// Gets or sets the Token Hash.
        /// </summary>
        public string TokenHash { get; set; }

        /// <summary>
        /// Gets the name of the session endpoint.
        /// </summary>
        public override string SessionEndpoint
        {
            get
            {
                // Both connection types return the same endpoint name, so this class does not need
                // a separate endpoint setting.
                return "ISession";
            }
        }

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// Connects the Session to the Evdavex server.
        /// Called from ConnectSession().
        /// </summary>
        /// <param name="sessionService">The proxy object for the Evdavex secure service.</param>
        /// <param name="clientCredentials">Unused - for UrlTokenConnections client login credentials are not needed.</param>
        /// <returns>The Evdavex server SessionInfo object.</returns>
        protected internal override SessionInfo ConnectInternal(ISessionService sessionService,
            ClientCredentials clientCredentials)
        {
            if (sessionService == null)
            {
                throw new ArgumentNullException("sessionService");
            }

            // Zero and negative IDs are rejected before any call is made to the server, so only
            // positive IDs reach StartUrlTokenSession.
            if (TokenID <= 0)
            {
                throw new InvalidOperationException("Token ID must be a positive integer value.");
            }

            // An empty hash is treated the same as a null one and fails here instead of being sent
            // to the server.
            if (string.IsNullOrEmpty(TokenHash))
            {
                throw new InvalidOperationException("Token Hash is required");
            }

            // The client credentials are never read here; the token ID and hash are the only
            // values sent when starting the session.
            return sessionService.StartUrlTokenSession(TokenID, TokenHash);
        }

        #endregion Protected Methods
    }
}
