/*
 * Fans an exception out to every injected IExceptionHandlerProvider, logging each provider's name
 * before it runs. A provider that throws is logged as an error and the remaining providers still
 * run; with no providers, only a warning is logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evdavex.Common;

namespace Evdavex.Common
{
    public class ExceptionHandleService : IExceptionHandleService, IService
    {
        private readonly IEnumerable<IExceptionHandlerProvider> handlerProvider;
        private readonly ILoggingService logger;

        public ExceptionHandleService(IEnumerable<IExceptionHandlerProvider> providers, ILoggingService loggingService)
        {
            handlerProvider = providers;
            logger = loggingService;
        }

        public void HandleException(Exception ex)
        {
            DoForEachProvider(provider => provider.HandleException(ex));
        }       
        
        public void HandleException(Exception ex, string formatString, params object[] parameters)
        {
            DoForEachProvider(provider => provider.HandleException(ex, formatString, parameters));                    
        }

        private void DoForEachProvider(Action<IExceptionHandlerProvider> doAction)
        {
            // Null and empty provider sequences both take the warning branch; the sequence is
            // enumerated once by Any and again by foreach.
            if (handlerProvider != null && handlerProvider.Any()) {
                foreach (var provider in handlerProvider) {
                    logger.Log(LoggingLevel.Info, "Handle exception with provider [ " + provider.ProviderName + " ]");

                    try {
                        // Caught per provider so that one failing handler cannot stop the others
                        // from seeing the exception.
                        doAction.Invoke(provider);
                    } catch (Exception exc) {
                        logger.LogEssential(LoggingLevel.Error, "... faulted because " + exc + ".");
                    }
                }
            } else {
                logger.LogEssential(LoggingLevel.Warning, "No exception providers were found!");
            }            
        }
    }
}
