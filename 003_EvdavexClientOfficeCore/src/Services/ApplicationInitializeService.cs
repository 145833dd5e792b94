/*
 * Resolves every registered initialization part from the service locator and runs them in
 * ascending PriorityInitialization order; any exception from resolving or running a part is passed
 * to the exception-handle service instead of propagating.
 */
using System;
using System.Linq;
using Evdavex.Client.Common.Services;
using Evdavex.Common;
using Evdavex.DependencyInjection;
using Evdavex.MethodExecutionLogging;

namespace Evdavex.Client.Office.Core.Services
{
    public class ApplicationInitializeService : IApplicationInitializeService
    {
        private readonly IServiceLocator _serviceLocator;

        public ApplicationInitializeService(IServiceLocator serviceLocator)
        {
            if (serviceLocator == null)
            {
                throw new ArgumentNullException("serviceLocator");
            }
            _serviceLocator = serviceLocator;
        }

        [MethodExecutionLogging]
        public void Initialize()
        {
            try
            {
                // OrderBy is stable, so parts with equal priorities keep the locator's order; a
                // throwing part stops all later parts.
                _serviceLocator.GetAllInstances<IInitializationPart>()
                               .OrderBy((part) => part.PriorityInitialization)
                               .ToList()
                               .ForEach((part) => part.Initialize());
            }
            catch (Exception everything)
            {
                // The handler is resolved only on failure, with "Initialize" as context.
                _serviceLocator.GetInstance<IExceptionHandleService>().HandleException(everything, "Initialize");
            }
        }
    }
}
