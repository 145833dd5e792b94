using System;
using System.Linq;
using System.Runtime.CompilerServices;
using SydaRel.EvdavexServices;

namespace SydaRel.Extensions
{
    /// <summary>
    /// Authentication token manager.
    /// </summary>
    internal class TokenManager : ITokenManager
    {
        /// <summary>
        /// Session service instance.
        /// </summary>
        private readonly Lazy<ISessionService> sessionService;

        /// <summary>
        /// Token repository instance.
        /// </summary>
        private readonly Lazy<SessionTokenRepository> sessionTokenRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="TokenManager"/> class.
        /// </summary>
        /// <param name="resolveTokenRepository">Repository resolver delegate.</param>
        /// <param name="resolveSessionService">Session service resolver delegate.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TokenManager(Func<SessionTokenRepository> resolveTokenRepository, Func<ISessionService> resolveSessionService)
        {
            if (resolveTokenRepository == null)
            {
                throw new ArgumentNullException("resolveTokenRepository");
            }

            if (resolveSessionService == null)
            {
                throw new ArgumentNullException("resolveSessionService");
            }

            // Both dependencies are resolved on first use rather than at construction, so building
            // a TokenManager never calls the resolvers.
            this.sessionService = new Lazy<ISessionService>(() => resolveSessionService());
            this.sessionTokenRepository = new Lazy<SessionTokenRepository>(() => resolveTokenRepository());
        }

        /// <summary>
        /// Load all available tokens and check whether one of them is still valid.
        /// </summary>
        /// <param name="dataroomId">Dataroom id to verify session token against.</param>
        /// <param name="sessionInfo">Session base description and authentication data.</param>
        /// <returns>Returns true if token is still considered alive; otherwise false.</returns>
        /// <exception cref="ArgumentNullException"><see cref="sessionInfo"/> cannot be null.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Load(int dataroomId, SessionInfo sessionInfo)
        {
            if (sessionInfo == null)
            {
                throw new ArgumentNullException("sessionInfo");
            }

            var webTokens = this.sessionTokenRepository.Value.Load(sessionInfo);

            // The tokens are materialised once so the repository query is not re-run while
            // validating each one.
            var tokens = webTokens.ToArray();

            // Tokens are checked in repository order and the loop stops at the first one the
            // service accepts; an empty set returns false without calling the service.
            foreach (var token in tokens)
            {
                // Each check is a separate service call with the session key, token ID and data
                // room, so a long token list costs one round trip per token until a match.
                if (this.sessionService.Value.ValidateToken(sessionInfo.Key, token.ID, dataroomId).Value)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
