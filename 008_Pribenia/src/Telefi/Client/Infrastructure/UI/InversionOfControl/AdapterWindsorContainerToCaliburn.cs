/*
 * Adapts a Castle Windsor container so Caliburn can register and resolve components through it.
 * ConfigureWith turns each ComponentInfo into a Windsor registration, choosing singleton,
 * transient or a runtime custom lifestyle and adding an extra service interface in some cases.
 * Once every component is registered, it resolves and runs all IStartupTask components. The
 * service-locator overrides then send lookups by type, by key, or by both to the same wrapped
 * container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Caliburn.Core;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.Registration.Lifestyle;
using Castle.Windsor;
using Pribenia.Telefi.Client.Infrastructure.Extensions;

namespace Pribenia.Telefi.Client.Infrastructure.UI.InversionOfControl
{
    /// <summary>
    /// Serves both as Caliburn's IContainer, where registrations come in, and as a common service
    /// locator, where the ServiceLocatorImplBase lookups end in the two Do* overrides below.
    /// </summary>
    public class AdapterWindsorContainerToCaliburn : CommonServiceLocator.ServiceLocatorImplBase, IContainer
    {
        private readonly IWindsorContainer Container;

        // CONSTRUCTORS

        public AdapterWindsorContainerToCaliburn(IWindsorContainer container)
        {
            // Every other member uses the container, so a null one is rejected here rather than at
            // the first registration or lookup.
            if (container == null)
            {
                throw new System.ArgumentNullException("container");
            }

            Container = container;
        }

        // IContainer IMPLEMENTATION

        public void ConfigureWith(IEnumerable<ComponentInfo> components)
        {
            foreach (var component in components)
            {
                // Interfaces and abstract services are registered only as themselves. For a
                // concrete service, the last interface it implements is also used if its namespace
                // starts with "Pribenia.Telefi".
                var implementedInterfaces = component.Service != null && !component.Service.IsAbstract ? component.Service.GetInterfaces() : null;
                // Example: if the last interface GetInterfaces returns is in
                // "Pribenia.Telefi.Client.Services", the component is registered for both that
                // interface and its service; if it is in "System", only the service is registered.
                // An empty array gives false.
                bool alsoRegisterTelefiInterface = implementedInterfaces == null || implementedInterfaces.Length < 1 ? false : implementedInterfaces.Last().Namespace.StartsWith("Pribenia.Telefi");

                var telefiInterface = alsoRegisterTelefiInterface ? component.Service.GetInterfaces().Last() : null;

                // Singleton and PerRequest each follow the same four-way split: no key, keyed with
                // no service, keyed with a service, and with or without the extra interface.
                switch (component.Lifetime)
                {
                    case ComponentLifetime.Singleton:
                        if (String.IsNullOrEmpty(component.Key))
                        {
                            if (!alsoRegisterTelefiInterface)
                                Container.Register(Component.For(component.Service).ImplementedBy(component.Implementation).LifeStyle.Singleton);
                            else
                                Container.Register(Component.For(new[] { component.Service, telefiInterface }).ImplementedBy(component.Implementation).LifeStyle.Singleton);
                        }
                            
                        else
                        {
                            // With a key but no service type, the implementation is registered as
                            // its own service under that name.
                            if (component.Service == null)
                                Container.Register(Component.For(component.Implementation).Named(component.Key).LifeStyle.Singleton);
                            else if(!alsoRegisterTelefiInterface)
                                Container.Register(Component.For(component.Service).ImplementedBy(component.Implementation).Named(component.Key).LifeStyle.Singleton);
                            else
                                Container.Register(Component.For(new[] { component.Service, telefiInterface })
                                   .Named(component.Key).ImplementedBy(component.Implementation).LifeStyle.Singleton);
                        }
                            
                        break;

                    // Custom lifetimes accept no key: a keyed component throws
                    // NotSupportedException before anything is registered.
                    case ComponentLifetime.Custom:
                        if (!String.IsNullOrEmpty(component.Key)) throw new System.NotSupportedException();

                        // The lifestyle type is known only at run time, so the generic Custom<T>()
                        // method is found by reflection, closed over CustomLifetimeType, and
                        // invoked on the lifestyle group built on the next line.
                        var method = typeof(LifestyleGroup<object>).GetMethod("Custom", Type.EmptyTypes).MakeGenericMethod(new[] { component.CustomLifetimeType });
                        var group = Component.For(component.Service).ImplementedBy(component.Implementation).LifeStyle;

                        Container.Register((ComponentRegistration<object>)method.Invoke(group, new object[0]));
                        break;

                    // Caliburn's per-request lifetime maps to Windsor's Transient lifestyle, which
                    // gives a new instance on each resolve.
                    case ComponentLifetime.PerRequest:
                        if (String.IsNullOrEmpty(component.Key))
                        {
                            if (!alsoRegisterTelefiInterface)
                                Container.Register(Component.For(component.Service).ImplementedBy(component.Implementation).LifeStyle.Transient);
                            else
                                Container.Register(Component.For(new[] { component.Service, telefiInterface }).ImplementedBy(component.Implementation).LifeStyle.Transient);
                        }
                        else
                        {
                            if (component.Service == null)
                                Container.Register(Component.For(component.Implementation).Named(component.Key).LifeStyle.Transient);
                            else if(!alsoRegisterTelefiInterface)
                                Container.Register(Component.For(component.Service).ImplementedBy(component.Implementation).Named(component.Key).LifeStyle.Transient);
                            else
                                Container.Register(Component.For(new[] { component.Service, telefiInterface })
                                    .Named(component.Key).ImplementedBy(component.Implementation).LifeStyle.Transient);
                            
                        }
                        break;

                    // Any other lifetime value stops the loop with an exception, so components
                    // later in the sequence are never registered.
                    default:
                        throw new System.NotSupportedException(string.Format("{0} is not supported in Windsor.", component.Lifetime));
                }
            }

            // Startup tasks run only after the whole loop, so any dependency they take from the
            // container is already registered.
            ExecuteStartupTasks();
        }

        // OVERRIDES

        protected override IEnumerable<object> DoGetAllInstances(System.Type serviceType)
        {
            // Windsor's untyped ResolveAll returns an Array; the cast exposes it as a sequence of
            // objects.
            return (object[])Container.ResolveAll(serviceType);
        }

        protected override object DoGetInstance(System.Type serviceType, string key)
        {
            if (key != null)
            {
                // A key with no service type is resolved by name alone, as object, with an empty
                // argument set.
                if (serviceType == null) return Container.Resolve(key, typeof(object), new Castle.MicroKernel.Arguments());
                return Container.Resolve(key, serviceType);
            }
            
            return Container.Resolve(serviceType);
        }

        // PRIVATES

        private void ExecuteStartupTasks()
        {
            // Each registered IStartupTask is resolved and run in the order ResolveAll returns
            // them; a null or empty result skips the loop.
            var tasks = Container.ResolveAll<Pribenia.Telefi.Client.Infrastructure.Bootstrap.IStartupTask>();

            if (!tasks.IsNullOrEmpty())
            {
                foreach (var task in tasks)
                {
                    task.Run();
                }
            }
        }
    }
}
