using System;

namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Enum for Public Key type
    /// </summary>
    public enum PublicKeyType
    { 
        /// <summary>
        /// Values are fixed explicitly at zero to two, so stored or exchanged numbers keep meaning
        /// if members are reordered.
        /// </summary>
        CTO = 0,
        ISO = 1,
        LEG = 2,

        // The names the callers use; one meaning, one value.
        CompanyRoot = CTO,
        IntermediateCA = ISO,
        Responder = LEG,

        /// <summary>
        /// No signature type (not one of the trusted entities).
        /// </summary>
        NONE = -1
    }
}
