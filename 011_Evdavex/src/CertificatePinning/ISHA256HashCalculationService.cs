using System.Linq;

namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Interface for SHA256 hash calculation service
    /// </summary>
    public interface ISHA256HashCalculationService
    {
        /// <summary>
        /// Gets the SHA256 hash value from byte[] as input
        /// </summary>
        /// <param name="fromBytes"></param>
        /// <returns></returns>
        byte[] GetSHA256Hash(byte[] fromBytes);
    }
}
