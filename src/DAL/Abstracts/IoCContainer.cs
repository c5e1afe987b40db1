/*
 * Builds a Unity container and registers the data-access types in it, so callers can get
 * ready-built data providers from Resolve<T>. The constructor stores the connection string and the
 * lifetime choice, then registers everything at once. DbContext is registered to be built with the
 * connection string, UnitOfWork is registered as is, and so is each concrete, non-generic class in
 * this assembly whose name ends in "Repository" or "DataProvider". All registrations use the same
 * lifetime kind. Unity then fills each provider's constructor dependencies from these
 * registrations when Resolve is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Unity;
using Unity.Injection;
using Unity.Lifetime;

namespace DAL
{
    public sealed class IoCContainer
    {
        #region Private Members

        private string connectionString;
        private DependencyInjectionLifetimeType dependencyInjectionLifetimeType;
        private IUnityContainer unityContainer;

        #endregion

        #region Public Methods

        public IoCContainer(string connectionString,
            DependencyInjectionLifetimeType dependencyInjectionLifetimeType = DependencyInjectionLifetimeType.Singleton,
            object unityContainer = null)
        {
            this.connectionString = connectionString;
            this.dependencyInjectionLifetimeType = dependencyInjectionLifetimeType;
            // The 'as' cast gives null for a null argument and for any object that is not an
            // IUnityContainer, and both cases fall through to a new, empty container.
            this.unityContainer = unityContainer as IUnityContainer;
            if (this.unityContainer == null)
                this.unityContainer = new UnityContainer();
            // This must run after the fields are set, because RegisterComponents reads
            // connectionString and dependencyInjectionLifetimeType.
            RegisterComponents();
        }

        /// <summary>
        /// The constraint limits resolution to BaseDataProvider subclasses; a provider type is only
        /// found by name if it ends in "DataProvider".
        /// </summary>
        public T Resolve<T>() where T : BaseDataProvider
        {
            return unityContainer.Resolve<T>();
        }

        #endregion

        #region Private Methods

        private void RegisterComponents()
        {
            var assembly = Assembly.GetExecutingAssembly();
            // IsClass drops interfaces and structs, and the other two checks drop open generics
            // and abstract bases such as BaseRepository, which Unity could not build.
            IEnumerable<Type> allClasses = assembly.GetTypes().Where(t => !t.IsGenericType && !t.IsAbstract && t.IsClass);

            IEnumerable<Type> allRepositoryClasses = allClasses.Where(t => t.Name.EndsWith("Repository"));
            IEnumerable<Type> allDataProviderClasses = allClasses.Where(t => t.Name.EndsWith("DataProvider"));
            
            // InjectionConstructor makes Unity call the DbContext constructor that takes one
            // string, passing the stored connection string.
            unityContainer.RegisterType(typeof(DbContext), GetLifetimeManager(dependencyInjectionLifetimeType),
                new InjectionConstructor(connectionString));

            unityContainer.RegisterType(typeof(UnitOfWork), GetLifetimeManager(dependencyInjectionLifetimeType));

            foreach (var className in allRepositoryClasses)
            {
                // Each registration gets a fresh manager from GetLifetimeManager, so under
                // Singleton every type keeps its own single instance.
                unityContainer.RegisterType(className, GetLifetimeManager(dependencyInjectionLifetimeType));
            }
            foreach (var className in allDataProviderClasses)
            {
                unityContainer.RegisterType(className, GetLifetimeManager(dependencyInjectionLifetimeType));
            }
        }

        private ITypeLifetimeManager GetLifetimeManager(DependencyInjectionLifetimeType dependencyInjectionLifetimeType)
        {
            // Only Transient gives a transient manager; Singleton and any other value fall to the
            // default branch and give a singleton manager.
            switch (dependencyInjectionLifetimeType)
            {
                case DependencyInjectionLifetimeType.Transient:
                    {
                        return new TransientLifetimeManager();
                    }
                default:
                    {
                        return new SingletonLifetimeManager();
                    }
            }
        }

        #endregion
    }
}
