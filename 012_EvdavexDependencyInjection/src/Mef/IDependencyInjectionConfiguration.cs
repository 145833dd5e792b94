/*
 * Fluent builder contract: each registration method returns the same configuration for chaining,
 * and CreateServiceLocator ends the chain by producing the locator that answers lookups.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Evdavex.DependencyInjection.Mef
{
    public interface IDependencyInjectionConfiguration
    {
        IDependencyInjectionConfiguration AddAssemblies(IEnumerable<Assembly> assemblies);
        IDependencyInjectionConfiguration AddAssembly(Assembly assembly);
        IDependencyInjectionConfiguration AddType<TServiceImplementation>();
        IDependencyInjectionConfiguration AddType(Type type);
        IDependencyInjectionConfiguration AddDefaultServiceLocatorExport();
        IServiceLocator CreateServiceLocator();
    }
}
