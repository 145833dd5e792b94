/*
 * Builds an IServiceLocator from a MEF ContainerConfiguration. Callers get an instance through
 * CreateConfiguration, chain assembly and type registrations through the interface, and then call
 * CreateServiceLocator once. That call builds the CompositionHost, hands it to a ServiceLocator
 * and nulls the builder state, so one configuration yields one locator. The assembly list is used
 * only to reject duplicates.
 */
using System;
using System.Collections.Generic;
using System.Composition.Hosting;
using System.Linq;
using System.Reflection;

namespace Evdavex.DependencyInjection.Mef
{
    public class DependencyInjectionConfiguration : IDependencyInjectionConfiguration
    {
        public static IDependencyInjectionConfiguration CreateConfiguration()
        {
            return new DependencyInjectionConfiguration();
        }

        private DependencyInjectionConfiguration()
        {
            _conventionConfiguration = new ContainerConfiguration();
            _sourceAssemblies = new List<Assembly>();
        }

        private ContainerConfiguration _conventionConfiguration;
        private List<Assembly> _sourceAssemblies;
        /// <summary>
        /// Set by AddDefaultServiceLocatorExport; it decides whether the returned locator is taken
        /// from the container or created directly.
        /// </summary>
        private Boolean _addDefaultServiceLocatorExport;

        #region Registration

        #region IDependencyInjectionConfiguration Members

        IDependencyInjectionConfiguration IDependencyInjectionConfiguration.AddAssemblies(
            IEnumerable<Assembly> assemblies)
        {
            foreach (var assembly in assemblies)
                AddOrThrow(assembly);
            return this;
        }

        IDependencyInjectionConfiguration IDependencyInjectionConfiguration.AddAssembly(Assembly assembly)
        {
            AddOrThrow(assembly);
            return this;
        }

        private void AddOrThrow(Assembly assembly)
        {
            // Assemblies are compared with Equals, so adding one twice, directly or inside
            // AddAssemblies, throws ArgumentException. With AddAssemblies, the assemblies before
            // the duplicate stay registered.
            if (_sourceAssemblies.All(a => !a.Equals(assembly)))
            {
                _sourceAssemblies.Add(assembly);
                _conventionConfiguration.WithAssembly(assembly);
                return;
            }
            throw new ArgumentException(String.Format("Assembly \"{0}\" was already added.", assembly.FullName));
        }

        IDependencyInjectionConfiguration IDependencyInjectionConfiguration.AddType<TServiceImplementation>()
        {
            // Types get no duplicate check, unlike assemblies.
            _conventionConfiguration.WithPart<TServiceImplementation>();
            return this;
        }

        IDependencyInjectionConfiguration IDependencyInjectionConfiguration.AddType(Type type)
        {
            _conventionConfiguration.WithPart(type);
            return this;
        }

        IDependencyInjectionConfiguration IDependencyInjectionConfiguration.AddDefaultServiceLocatorExport()
        {
            // ServiceLocator is marked Shared, so the container holds one instance, exported as
            // both IServiceLocator and IServiceProvider. Parts importing either one get the same
            // object that CreateServiceLocator returns.
            _conventionConfiguration.WithPart<ServiceLocator>();
            _addDefaultServiceLocatorExport = true;
            return this;
        }

        #endregion

        #endregion

        #region Finish

        IServiceLocator IDependencyInjectionConfiguration.CreateServiceLocator()
        {
            return DoCreateServiceLocator();
        }

        private IServiceLocator DoCreateServiceLocator()
        {
            var compositionHost = _conventionConfiguration.CreateContainer();
            // With the export registered, the container's own shared instance is wired to the
            // host; otherwise a fresh locator is built that parts in the container cannot import.
            var serviceLocator = _addDefaultServiceLocatorExport
                ? (ServiceLocator) compositionHost.GetExport<IServiceLocator>()
                : new ServiceLocator();
            // The host must be set before the locator is used, because lookups on a locator
            // without one fail.
            serviceLocator.SetCompositionHost(compositionHost);

            // clear configuration
            _conventionConfiguration = null;
            _sourceAssemblies = null;
            _addDefaultServiceLocatorExport = false;

            // The fields are now null, so this must be the last call made on the configuration.
            return serviceLocator;
        }

        #endregion
    }
}
