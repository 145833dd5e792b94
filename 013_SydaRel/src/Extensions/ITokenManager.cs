/*
 * Declares one bool-returning load, keyed by dataroom id, that acts on a supplied SessionInfo.
 */
using SydaRel.EvdavexServices;

namespace SydaRel.Extensions
{
    public interface ITokenManager
    {
        bool Load(int dataroomId, SessionInfo sessionInfo);
    }
}
