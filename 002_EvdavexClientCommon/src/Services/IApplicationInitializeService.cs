/*
 * A single entry point that runs application initialization.
 */
namespace Evdavex.Client.Common.Services
{
  public interface IApplicationInitializeService
  {
    void Initialize();
  }
}
