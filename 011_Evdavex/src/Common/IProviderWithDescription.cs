namespace Evdavex.Common
{
    /// <summary>
    /// Provider definition with possibility for description
    /// </summary>
    public interface IProviderWithDescription : IProvider
    {
        /// <summary>
        /// Gets a value indicating the provider description
        /// </summary>
        string ProviderDescription { get; }
    }
}
