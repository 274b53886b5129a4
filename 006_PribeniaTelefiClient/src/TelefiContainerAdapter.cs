/*
 * Adapts a Castle Windsor container so that one object serves as the application's service locator
 * and as its Caliburn container. The constructor builds the container, adds an auto-discovery
 * facility and a collection resolver, and registers the adapter and the container in it.
 * ConfigureWith turns each ComponentInfo into a Windsor registration chosen by its lifetime and
 * key, then runs every resolved IStartupTask. Those tasks report progress through the static Wait
 * members. Lookups arrive through the ServiceLocatorImplBase overrides and go straight to the same
 * container.
 */
namespace Pribenia.Telefi.Client
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using Caliburn.Core;
    using Pribenia.Telefi.Client.Infrastructure.Bootstrap;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Module.ServicesMetier;
    using log4net;
    using CommonServiceLocator;
    using Castle.MicroKernel;
    using Castle.MicroKernel.Registration;
    using Castle.MicroKernel.Registration.Lifestyle;
    using Castle.MicroKernel.Resolvers.SpecializedResolvers;
    using Castle.Windsor;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using IServiceLocator = Pribenia.Telefi.Client.Infrastructure.ServiceLocation.IServiceLocator;
    using CoreIContainer = Caliburn.Core.IContainer;
    using log4net.Config;

    /// <summary>
    /// A single instance answers to five locator and container interfaces, and it owns the Windsor
    /// container that holds every registration and resolution.
    /// </summary>
    public class TelefiContainerAdapter : ServiceLocatorImplBase, IContainerAccessor, CoreIContainer, IConfigurator, IServiceLocator
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so every registration and every
        /// lookup uses the same container.
        /// </summary>
        private readonly IWindsorContainer _container;

        public TelefiContainerAdapter()
        {
            _container = new WindsorContainer();
            _container.AddFacility<AutoDiscoverAndRegisterComponentsFacility>();
            // With allowEmptyCollections true, a constructor parameter of collection type with no
            // registered items gets an empty collection rather than null.
            _container.Kernel.Resolver.AddSubResolver(new CollectionResolver(_container.Kernel, allowEmptyCollections: true));
            // Because this instance is registered for all five interfaces, a component that asks
            // for any of them receives this adapter rather than a new object.
            _container.Register(
                Component.For(typeof(global::CommonServiceLocator.IServiceLocator),
                      typeof(IServiceLocator),
                      typeof(IConfigurator),
                      typeof(CoreIContainer),
                      typeof(IContainerAccessor)).Instance(this));

            // Components can take the Windsor container itself as a dependency and register or
            // resolve through it directly.
            _container.Register(Component.For<IWindsorContainer>().Instance(_container));
        }

        public IWindsorContainer Container { get { return _container; } }

        /// <summary>
        /// Each entry is registered exactly once. Startup tasks run only after the whole sequence
        /// has been registered, so ResolveAll can see tasks that were just added. An empty sequence
        /// registers nothing, but the startup tasks still run.
        /// </summary>
        public void ConfigureWith(IEnumerable<ComponentInfo> components)
        {
            foreach (var component in components)
            {
                // This stays null unless the condition below reaches its assignment. It is read
                // only in branches where serviceBaseIsModule is true.
                Type interf = null;
                // A service counts as a module service only when it is concrete and the last
                // interface it implements lies in a Pribenia.Telefi namespace; that interface is
                // then registered alongside it so lookups by either type reach the same component.
                // A null service or one implementing no interface gives false.
                var serviceBaseIsModule = component.Service != null && !component.Service.IsAbstract && (interf = component.Service.GetInterfaces()?.LastOrDefault()) != null && interf.Namespace.StartsWith("Pribenia.Telefi");

                switch (component.Lifetime)
                {
                    case ComponentLifetime.Singleton:

                        // As an example, with no key and a concrete Service whose chosen interface
                        // is in a Pribenia.Telefi namespace, Service and that interface share one
                        // singleton. With a key but a null Service, the Implementation type alone
                        // is registered under the key.
                        if (string.IsNullOrEmpty(component.Key))
                        {
                            if (!serviceBaseIsModule)
                            {
                                _container.Register(
                                    Component
                                        .For(component.Service)
                                        .ImplementedBy(component.Implementation)
                                        .LifeStyle.Singleton);
                            }
                            else
                            {
                                _container.Register(
                                    Component
                                        .For(component.Service, interf)
                                        .ImplementedBy(component.Implementation)
                                        .LifeStyle.Singleton);
                            }
                        }
                        else if (component.Service == null)
                            _container.Register(
                                                Component
                                                    .For(component.Implementation)
                                                    .Named(component.Key)
                                                    .LifeStyle.Singleton
                                                );
                        else if (!serviceBaseIsModule)
                        {
                            _container.Register(
                                Component
                                    .For(component.Service)
                                    .ImplementedBy(component.Implementation)
                                    .Named(component.Key)
                                    .LifeStyle.Singleton);
                        }
                        else
                        {
                            _container.Register(
                                Component
                                    .For(component.Service, interf)
                                    .Named(component.Key)
                                    .ImplementedBy(component.Implementation)
                                    .LifeStyle.Singleton);
                        }
                        break;
                    // A key makes this case throw. The module interface is never added here, so
                    // only Service maps to the component.
                    case ComponentLifetime.Custom:
                        if (!string.IsNullOrEmpty(component.Key))
                        {
                            throw new NotSupportedException();
                        }
                        // Castle's Custom lifestyle method is generic, so the lifetime type known
                        // only at run time is supplied by building the method through reflection.
                        // Passing Type.EmptyTypes selects its parameterless overload.
                        var method = typeof(LifestyleGroup<object>).GetMethod("Custom", Type.EmptyTypes);
                        var genericMethod = method.MakeGenericMethod(component.CustomLifetimeType);
                        var life = Component
                            .For(component.Service)
                            .ImplementedBy(component.Implementation)
                            .LifeStyle;
                        // The non-generic For(Type) yields a ComponentRegistration<object>, which
                        // is why the reflected result can be cast to that type. The empty array
                        // matches Custom taking no arguments.
                        _container.Register((ComponentRegistration<object>)genericMethod.Invoke(life, new object[] { }));
                        break;
                    // This branch follows the same key and module rules as the singleton branch,
                    // but each resolve creates a new instance.
                    case ComponentLifetime.Transient:
                        if (string.IsNullOrEmpty(component.Key))
                        {
                            if (!serviceBaseIsModule)
                            {
                                _container.Register(
                                    Component
                                        .For(component.Service)
                                        .ImplementedBy(component.Implementation)
                                        .LifeStyle.Transient);
                            }
                            else
                            {
                                _container.Register(
                                    Component
                                        .For(component.Service, interf)
                                        .ImplementedBy(component.Implementation)
                                        .LifeStyle.Transient);
                            }

                        }
                        else if (component.Service == null)
                            _container.Register(
                                                Component
                                                    .For(component.Implementation)
                                                    .Named(component.Key)
                                                    .LifeStyle.Transient
                                                );
                        else if (!serviceBaseIsModule)
                        {
                            _container.Register(
                                Component
                                    .For(component.Service)
                                    .ImplementedBy(component.Implementation)
                                    .Named(component.Key)
                                    .LifeStyle.Transient);
                        }
                        else
                        {
                            _container.Register(
                                Component
                                    .For(component.Service, interf)
                                    .Named(component.Key)
                                    .ImplementedBy(component.Implementation)
                                    .LifeStyle.Transient);
                        }
                        break;
                    default:
                        // Throwing here stops the loop. Entries registered before this one stay in
                        // the container, and no startup task runs.
                        throw new NotSupportedException(string.Format("{0} is not supported in Windsor.", component.Lifetime));
                }
            }
            // Execution des tâches démarage applciatif
            ExecuteStartupTasks();

            // Fin execution des tâches démarage applciatif
        }

        /// <summary>
        /// Tasks run one after another in the order ResolveAll returns them. Each handler is
        /// attached before Run, so a completion raised while Run is still executing is still
        /// handled.
        /// </summary>
        private void ExecuteStartupTasks()
        {
            var startupTasks = Container.ResolveAll<IStartupTask>();
            if (!startupTasks.IsNullOrEmpty())
            {
                foreach (var task in startupTasks)
                {
                    // Only this task sets a status message before it runs. The other tasks leave
                    // the current text unchanged.
                    if (task is ServicesMetierStartupTask)
                    {
                        Wait.ActionEnCours = "Mise à jour des référentiels";
                    }
                    task.Completed += OnTaskCompleted;
                    task.Run();
                }
            }
        }

        /// <summary>
        /// The handler detaches itself so that a task raising Completed again does not reset the
        /// state a second time. Every task's completion clears the status text and sets
        /// MustBeClosed, whichever task finishes.
        /// </summary>
        protected void OnTaskCompleted(object sender, EventArgs e)
        {
            ((IStartupTask)sender).Completed -= OnTaskCompleted;
            Wait.ActionEnCours = "";
            Wait.MustBeClosed = true;
        }

        /// <summary>
        /// A null instance is ignored. Any other instance is handed back to Windsor to release.
        /// </summary>
        public void Release(object instance)
        {
            if (instance == null)
                return;
            _container.Release(instance);
        }

        /// <summary>
        /// Windsor returns an array whose element type is the service type. The cast to object[]
        /// relies on array covariance, which holds only for reference types.
        /// </summary>
        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return (object[])_container.ResolveAll(serviceType);
        }

        /// <summary>
        /// With both a key and a type, the lookup is by name and type. With a key but a null type,
        /// the lookup is by name only, typed as object, with empty arguments. With no key, the type
        /// alone decides.
        /// </summary>
        protected override object DoGetInstance(Type serviceType, string key)
        {
            if (key != null)
            {
                return serviceType != null ? _container.Resolve(key, serviceType) : _container.Resolve<object>(key, new Arguments());
            }
            return _container.Resolve(serviceType);
        }
    }
}
