namespace Evdavex.Client.Common.Caching
{
    /// <summary>
    /// Marks a message that the cache reacts to (clear, remove an item or a tree).
    /// </summary>
    public interface ICacheEvent
    {
    }
}
