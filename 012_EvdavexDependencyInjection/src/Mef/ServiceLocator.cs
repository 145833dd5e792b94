/*
 * Answers service lookups against a MEF CompositionHost for callers of IServiceLocator and
 * IServiceProvider. Every public lookup goes through one of two private helpers. One returns all
 * exports of a type, and the other returns a single export chosen by type and an optional contract
 * name. Both rewrap any failure as ActivationException. The host arrives after construction
 * through SetCompositionHost, which the configuration builder calls.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.Composition.Hosting;
using System.Linq;

namespace Evdavex.DependencyInjection.Mef
{
    [Shared]
    [Export(typeof (IServiceLocator))]
    [Export(typeof (IServiceProvider))]
    public class ServiceLocator : IServiceLocator, IServiceProvider
    {
        private CompositionHost _compositionHost;

        /// <summary>
        /// Lookups made before this call fail with ActivationException, because the null host
        /// throws inside the wrapped call.
        /// </summary>
        protected internal void SetCompositionHost(CompositionHost host)
        {
            _compositionHost = host;
        }

        private IEnumerable<Object> DoGetAllInstances(Type type)
        {
            try
            {
                return _compositionHost.GetExports(type);
            }
            catch (Exception ex)
            {
                throw new ActivationException(
                    String.Format("Error in DoGetAllInstances of type: {0}", type),
                    ex);
            }
        }

        /// <summary>
        /// Despite its name, this returns one export; a null key asks for the export registered
        /// without a contract name.
        /// </summary>
        private Object DoGetAllInstances(Type serviceType, String key)
        {
            try
            {
                return _compositionHost.GetExport(serviceType, key);
            }
            catch (Exception ex)
            {
                throw new ActivationException(
                    String.Format("Error in DoGetAllInstances of type: {0} with key \"{1}\"", serviceType, key), ex);
            }
        }

        #region IServiceLocator Interfaces

        IEnumerable<Object> IServiceLocator.GetAllInstances(Type serviceType)
        {
            return DoGetAllInstances(serviceType);
        }

        IEnumerable<TService> IServiceLocator.GetAllInstances<TService>()
        {
            // ToList copies the results, so each one is cast to TService during this call; an
            // export of another type throws InvalidCastException, not ActivationException.
            return DoGetAllInstances(typeof (TService)).Cast<TService>().ToList();
        }

        Object IServiceLocator.GetInstance(Type serviceType)
        {
            return DoGetAllInstances(serviceType, null);
        }

        Object IServiceLocator.GetInstance(Type serviceType, string key)
        {
            return DoGetAllInstances(serviceType, key);
        }

        TService IServiceLocator.GetInstance<TService>()
        {
            return (TService) DoGetAllInstances(typeof (TService), null);
        }

        TService IServiceLocator.GetInstance<TService>(string key)
        {
            return (TService) DoGetAllInstances(typeof (TService), key);
        }

        #endregion

        #region IServiceProvider Members

        object IServiceProvider.GetService(Type serviceType)
        {
            // A missing export raises ActivationException instead of returning null.
            return DoGetAllInstances(serviceType, null);
        }

        #endregion
    }
}
