/*
 * Resolves every registered termination part and terminates them in ascending PriorityTermination
 * order, without catching, so an exception reaches the caller.
 */
using System.Linq;
using Evdavex.Client.Common.Services;
using Evdavex.DependencyInjection;
using Evdavex.Common;
using Evdavex.MethodExecutionLogging;

namespace Evdavex.Client.Office.Core.Services
{
    public class ApplicationTerminateService : IApplicationTerminateService
    {
        private readonly IServiceLocator _serviceLocator;

        public ApplicationTerminateService(IServiceLocator serviceLocator)
        {
            _serviceLocator = serviceLocator;
        }

        #region IApplicationTerminateService Members

        [MethodExecutionLogging]
        public void Terminate()
        {
            // Stable sort keeps equal priorities in locator order; a throwing part skips later
            // parts.
            foreach (ITerminationPart part in _serviceLocator.GetAllInstances<ITerminationPart>().OrderBy((terminationPart) => terminationPart.PriorityTermination).ToList())
            {
                part.Terminate();
            }
        }

        #endregion
    }
}
