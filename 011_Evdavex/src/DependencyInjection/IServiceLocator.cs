using System;
using System.Collections.Generic;


namespace Evdavex.DependencyInjection
{
    /// <summary>
    /// Interface to a typed service locator / container.
    /// </summary>
    public interface IServiceLocator : IServiceProvider
    {
        /// <summary>
        /// Gets all instances with the given service type.
        /// </summary>
        /// <param name="serviceType">Type of service to resolve.</param>
        /// <returns>The requested service instances.</returns>
        IEnumerable<object> GetAllInstances(Type serviceType);

        /// <summary>
        /// Gets all instances with the given service type.
        /// </summary>
        /// <typeparam name="TService">Type of service to resolve.</typeparam>
        /// <returns>The requested service instances.</returns>
        IEnumerable<TService> GetAllInstances<TService>();

        /// <summary>
        /// Gets all instances with the given service type.
        /// </summary>
        /// <param name="serviceType">Type of object requested.</param>
        /// <returns>
        /// The requested service instance.
        /// </returns>
        object GetInstance(Type serviceType);

        /// <summary>
        /// Gets all instances with the given service type.
        /// </summary>
        /// <param name="serviceType">Type of object requested.</param>
        /// <param name="key">Name of registered service you want. May be null.</param>
        /// <returns>
        /// The requested service instance.
        /// </returns>
        object GetInstance(Type serviceType, string key);

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <typeparam name="TService">Type of object requested.</typeparam>
        /// <returns>The requested service instance.</returns>
        TService GetInstance<TService>();

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <typeparam name="TService">Type of object requested.</typeparam>
        /// <param name="key">Name of registered service you want. May be null.</param>
        /// <returns>The requested service instance.</returns>
        TService GetInstance<TService>(string key);
    }
}
