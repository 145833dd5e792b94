namespace Evdavex.Security
{
    /// <summary>
    /// Interface for windows security identity service.
    /// </summary>
    public interface ISecurityIdentityService
    {
        /// <summary>
        /// Gets the current or anonymous windows identity.
        /// </summary>
        /// <returns>Current or anonymous windows identity.</returns>
        ISecurityIdentity GetCurrentOrAnonymousWindowsIdentity();
    }
}
