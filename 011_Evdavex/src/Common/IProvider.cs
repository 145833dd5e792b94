namespace Evdavex.Common
{
    /// <summary>
    /// Provider definition
    /// </summary>
    public interface IProvider
    {
        /// <summary>
        /// Gets a value indicating the provider name
        /// </summary>
        string ProviderName { get; }
    }
}
