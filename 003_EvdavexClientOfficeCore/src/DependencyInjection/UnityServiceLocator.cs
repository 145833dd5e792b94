/*
 * Wraps one Unity container behind IServiceLocator and IServiceProvider. Register methods forward
 * to Unity and also append the registered interface type to a list, and every Get method forwards
 * to Resolve or ResolveAll. After Dispose the container field is null, so later register and
 * resolve calls no longer reach a container.
 */
namespace Evdavex.Client.Office.Core.DependencyInjection
{
    using System;
    using System.Collections.Generic;
    using Evdavex.DependencyInjection;
    using Unity;

    public class UnityServiceLocator : IServiceLocator, IServiceProvider
    {
        private IUnityContainer container;
        /// <summary>
        /// Records the interface type of each registration in call order without removing
        /// duplicates, so an interface registered twice or under several names appears several
        /// times; GetRegisteredTypes returns this list itself, not a copy.
        /// </summary>
        private readonly ICollection<Type> registeredTypes;


        /// <summary>
        /// Constructor for setting basic values.
        /// </summary>
        public UnityServiceLocator()
        {
            registeredTypes = new List<Type>();
            Container = new UnityContainer();
        }

        private IUnityContainer Container
        {
            get { return container; }
            set { container = value; }
        }



        internal ICollection<Type> GetRegisteredTypes()
        {
            return registeredTypes;
        }

        /// <summary>
        /// The instance is typed as object, so the compiler does not check that it implements T;
        /// Unity returns this same object on each resolve of T.
        /// </summary>
        public void RegisterInstance<T>(object instance)
        {
            Container.RegisterInstance(typeof (T), instance);

            registeredTypes.Add(typeof (T));
        }

        public void RegisterType<TFrom, TTo>()
            where TTo : TFrom
        {
            Container.RegisterType<TFrom, TTo>();

            registeredTypes.Add(typeof (TFrom));
        }
        /// <summary>
        /// Registers a type by name, so that it is resolvable
        /// </summary>
        /// <param name="key">name of the type</param>
        public void RegisterType<TFrom, TTo>(string key)
            where TTo : TFrom
        {
            // TFrom and key together identify the registration: repeating the same pair replaces
            // the earlier mapping, while different keys coexist under one interface.
            Container.RegisterType<TFrom, TTo>(key);

            registeredTypes.Add(typeof(TFrom));
        }           
        /// <summary>
        /// Method to implement specific clean-up tasks
        /// </summary>
        public void Dispose()
        {
            // A second Dispose call finds the field already null and returns without doing
            // anything.
            if (container == null)
            {
                return;
            }

            container.Dispose();
            container = null;
        }

        public object GetService(Type type)
        {
            return Container.Resolve(type);
        }

        public T GetInstance<T>()
        {
            return Container.Resolve<T>();
        }

        public IEnumerable<object> GetAllInstances(Type serviceType)
        {
           return container.ResolveAll(serviceType);
        }

        public IEnumerable<TService> GetAllInstances<TService>()
        {
            return container.ResolveAll<TService>();
        }

        public object GetInstance(Type type)
        {
            return Container.Resolve(type);
        }

        public object GetInstance(Type type, string key)
        {
            // The key must be the exact name used at registration, such as "Checkin" for the
            // checkin server operation.
            return container.Resolve(type, key);
        }

        public T GetInstance<T>(string key)
        {
            return container.Resolve<T>(key);
        }
    }
}
