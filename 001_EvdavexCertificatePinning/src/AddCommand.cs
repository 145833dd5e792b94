/*
 * Holds an organization and a certificate string, which Newtonsoft.Json reads and writes under the
 * names "organization" and "cert".
 */
using Newtonsoft.Json;
namespace Evdavex.CertificatePinning
{
	public class AddCommand
	{
		[JsonProperty("organization")]
		public string AddOrganization { get; set; }

		[JsonProperty("cert")]
		public string AddCertificate { get; set; }

		public PublicKeyType AddOrganizationType { get; set; }

		public AddCommand(string org, string addCert)
		{
			AddOrganization = org;
			AddCertificate = addCert;
		}
	}
}
