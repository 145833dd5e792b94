/*
 * Wraps the current Windows user's identity in a SecurityIdentity, and uses the anonymous Windows
 * identity instead when no current identity is returned.
 */
namespace Evdavex.Client.Tools.Services
{
	using System.Security.Principal;
	using Evdavex.Client.Tools.Components;
	using Evdavex.Security;
    using System.ComponentModel.Composition;

    public class SecurityIdentityService : ISecurityIdentityService
	{
		public ISecurityIdentity GetCurrentOrAnonymousWindowsIdentity()
		{
			var identity = WindowsIdentity.GetCurrent();
			if (identity == null)
			{
				identity = WindowsIdentity.GetAnonymous();
			}

			return new SecurityIdentity(identity);
		}
	}
}
