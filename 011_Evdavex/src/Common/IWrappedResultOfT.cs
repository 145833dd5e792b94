namespace Evdavex.Common
{
    /// <summary>
    /// Returns result of method.
    /// </summary>
    /// <typeparam name="T">The type of the result of the method.</typeparam>
    public interface IWrappedResult<out T> : IWrappedResult
    {
        /// <summary>
        /// Gets a value indicating the result.
        /// </summary>
        T Result { get; }
    }
}
