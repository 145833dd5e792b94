namespace Evdavex.Common
{
    /// <summary>
    /// Marker interface of the common services.
    /// </summary>
    public interface IService
    {
    }
}
