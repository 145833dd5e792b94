/*
 * A single entry point for application termination work.
 */
namespace Evdavex.Client.Common.Services
{
  public interface IApplicationTerminateService
  {
    void Terminate();
  }
}
