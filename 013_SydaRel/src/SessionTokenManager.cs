/*
 * Reports whether a session holds a token that is valid for a dataroom. Load fetches the session's
 * stored tokens from the repository, then asks the session service to validate each one against
 * the session key and dataroom id, stopping at the first that passes.
 */
using SydaRel;
using SydaRel.EvdavexServices;
using SydaRel.Extensions;
using System;
using System.Linq;

internal class SessionTokenManager : ITokenManager
{
    private Lazy<ISessionService> lazySessionService;
    private Lazy<SessionTokenRepository> lazyTokenRepository;

    public SessionTokenManager(Func<SessionTokenRepository> resolveTokenRepository, Func<ISessionService> resolveSessionService)
    {
        if (resolveTokenRepository == null)
            throw new ArgumentNullException("resolveTokenRepository");

        if (resolveSessionService == null)
            throw new ArgumentNullException("resolveSessionService");

        // Each dependency is resolved only when Load first needs it, and that instance is reused
        // on later calls.
        this.lazySessionService = new Lazy<ISessionService>(() => resolveSessionService());

        this.lazyTokenRepository = new Lazy<SessionTokenRepository>(() => resolveTokenRepository());
    }

    public bool Load(int dataroomId, SessionInfo sessionInfo)
    {
        if (sessionInfo == null)
            throw new ArgumentNullException("sessionInfo");

        SessionTokenCollection storedTokens = this.lazyTokenRepository.Value.Load(sessionInfo);

        // An empty collection skips the loop, so Load returns false.
        var tokens = storedTokens.ToArray();
        for (int index = 0; index < tokens.Length; index++)
        {
            SessionToken token = tokens[index];
            if (this.lazySessionService.Value.ValidateToken(sessionInfo.Key, token.ID, dataroomId).Value)
                return true;
        }
        // Reached when there are no tokens or none validate.
        return false;
    }
}
