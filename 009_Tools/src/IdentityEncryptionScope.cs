/*
 * Seeds the scope with salts built from the current or anonymous Windows identity's name, owner
 * and user.
 */
using System;
using Evdavex.Client.Tools.Encryption;
using Evdavex.Security;

/// <summary>
/// encryption scope derived from the current identity
/// </summary>
internal class IdentityEncryptionScope : EncryptionScope
{
	private const String vectorPassword = "<vector-password>";
	private const String keyPassword = "<key-password>";

	public IdentityEncryptionScope(ISecurityIdentityService securityIdentityService)
	{
		var identity = securityIdentityService.GetCurrentOrAnonymousWindowsIdentity();
		var key = identity.Name + "<vector-salt>" + identity.Owner;
		var iv = identity.Name + "<key-salt>" + identity.User;

		// Here iv becomes the key salt and key the vector salt, with 500 cycles.
		this.Initialize(keyPassword, iv, vectorPassword, key, 500U);
	}
}
