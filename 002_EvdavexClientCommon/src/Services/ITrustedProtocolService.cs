/*
 * Checks and registers a trusted protocol for a given Office version string.
 */
namespace Evdavex.Client.Common.Services
{
    public interface ITrustedProtocolService
    {
        void CheckProtocol(string officeVersion);
        void RegisterProtocol(string officeVersion);
    }
}
