namespace SydaRel
{
    using SydaRel.EvdavexServices;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Defines a collection of session tokens.
    /// </summary>
    public class SessionTokenCollection : SynchronizedKeyedCollection<Guid, SessionToken>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SessionTokenCollection class.
        /// </summary>
        /// <param name="sessionInfo">The session info for the specified SessionTokenCollection.</param>
        public SessionTokenCollection(SessionInfo sessionInfo)
        {
            // SessionInfo is required because the repository builds the file path from its UserID.
            if (sessionInfo == null)
            {
                throw new ArgumentNullException("sessionInfo");
            }

            this.SessionInfo = sessionInfo;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the session info associated with this token collection.
        /// </summary>
        public SessionInfo SessionInfo { get; private set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Adds the range.
        /// </summary>
        /// <param name="tokens">The tokens.</param>
        public void AddRange(IEnumerable<SessionToken> tokens)
        {
            // A null sequence throws, but an empty sequence adds nothing and leaves the collection
            // as it was.
            if (tokens == null)
            {
                throw new ArgumentNullException("tokens");
            }

            foreach (SessionToken token in tokens)
            {
                // Tokens whose ID is already in the collection are skipped, so for duplicate IDs
                // the first one wins and no exception is thrown. A null token in the sequence
                // fails here when its ID is read.
                if (!this.Contains(token.ID))
                {
                    // add the token not yet in the collection
                    this.Add(token);
                }
            }
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Extracts the GUID ID from an associated session token.
        /// </summary>
        /// <param name="item">An instance of SessionToken.</param>
        /// <returns>The ID of the SessionToken.</returns>
        protected override Guid GetKeyForItem(SessionToken item)
        {
            // The keyed collection calls this on every add, so a null token fails here with an
            // explicit exception.
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            return item.ID;
        }

        #endregion Protected Methods
    }
}
