namespace Evdavex.Security
{
    /// <summary>
    /// Result for device jailbreak detection
    /// </summary>
    public interface IJailbreakState
    {
        /// <summary>
        /// Gets a value indicating whether device is trusted or jailbroken.
        /// <c>true</c> device is trusted; <c>false</c> device is jailbroken.
        /// </summary>
        bool Trusted { get; }

        /// <summary>
        /// Gets a value indicating the reason why the device is not trustes.
        /// </summary>
        string ReasonNotTrusted { get; }
    }
}
