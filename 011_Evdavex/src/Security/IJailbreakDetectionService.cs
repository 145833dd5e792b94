namespace Evdavex.Security
{
    /// <summary>
    /// Interface for the jailbreak detection service
    /// </summary>
    public interface IJailbreakDetectionService
    {
        /// <summary>
        /// Checks status if device is jailbroken
        /// </summary>
        /// <returns>Result of jailbreak detection</returns>
        IJailbreakState CheckDeviceJailbreakState();
    }
}
