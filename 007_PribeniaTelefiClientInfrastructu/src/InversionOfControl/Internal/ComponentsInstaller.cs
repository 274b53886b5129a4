/*
 * Scans named assemblies and registers into a Windsor kernel every type the filter accepts, by
 * default those carrying InversionOfControlComponentAttribute. For each type,
 * ComponentServiceSelector picks the services it is exposed under and ComponentConfiguration
 * applies a name. A ComponentModelCreated handler, attached only while the registration runs, also
 * sets the name and maps the attribute's life cycle to a Windsor lifestyle.
 */
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.Reflection;

using Castle.Core;
using Castle.MicroKernel;
using Castle.MicroKernel.Lifestyle;
using Castle.MicroKernel.Registration;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Pribenia.Telefi.Client.Infrastructure.InversionOfControl.Internal
{
    internal class ComponentsInstaller
    {
        #region Méthodes

        private static void ComponentConfiguration(ComponentRegistration componentRegistration)
        {
            // Reads the first attribute found, inherited ones included; a type without one is left
            // unnamed.
            Object[] attributes = componentRegistration.Implementation.GetCustomAttributes(typeof(InversionOfControlComponentAttribute), true);

            if (attributes.Length == 0) return;

            var attribute = (InversionOfControlComponentAttribute) attributes[0];

            
            if (!String.IsNullOrEmpty(attribute.Name))
            {
                componentRegistration.Named(attribute.Name);
            }
        }

        private static IEnumerable<Type> ComponentServiceSelector(Type type, Type[] baseTypes)
        {
            Type[] implementedInterfaces = type.GetInterfaces();

            if (!ReflectionHelper.TryGetAttribute(type, true, out InversionOfControlComponentAttribute attribute)) return null;

            
            // Types implementing IComponent are kept to their own type under TypeOnly and the two
            // interface cases, whatever interfaces they implement.
            Boolean isComponent = typeof(IComponent).IsAssignableFrom(type);

            switch (attribute.ServiceType)
            {
                case ComponentServiceType.TypeOnly:
                    // Outside IComponent, the application container's rule (TelefiContainerAdapter) applies:
                    // the type and, when concrete, its last interface if it lies in a Pribenia.Telefi namespace.
                    return !isComponent ? ServicesDuModule(type, implementedInterfaces) : new[] { type };
                case ComponentServiceType.TypeAndFirstInterface:
                    // Needs at least one implemented interface, or the index throws
                    // IndexOutOfRangeException; "first" and "last" follow the order GetInterfaces
                    // returns.
                    return !isComponent ? new[] { implementedInterfaces[0], type } : new[] { type };
                case ComponentServiceType.TypeAndLastInterface:
                    return !isComponent ? new[] { implementedInterfaces[implementedInterfaces.Length - 1], type } : new[] { type };
                // Custom types come first, then the type: [IA, IB] on class C gives [IA, IB, C];
                // without custom types only C is registered.
                case ComponentServiceType.TypeAndCustomTypes:
                    return !attribute.CustomServiceTypes.IsNullOrEmpty() ?
                            attribute.CustomServiceTypes.Length == 1 ?
                                new[] { attribute.CustomServiceTypes[0], type } :
                                new List<Type>(attribute.CustomServiceTypes) { type }.ToArray() :
                                new[] { type };
                case ComponentServiceType.Default:
                    // The rule of the application container (TelefiContainerAdapter): the named types and the type
                    // itself; with none named, the type and, when concrete, its last interface if it lies in a
                    // Pribenia.Telefi namespace.
                    if (!attribute.CustomServiceTypes.IsNullOrEmpty())
                        return new List<Type>(attribute.CustomServiceTypes) { type }.ToArray();
                    return ServicesDuModule(type, implementedInterfaces);

                // Unlisted values, like types without the attribute, return null instead of a
                // service list.
                default:
                    return null;
            }
        }

        private static Type[] ServicesDuModule(Type type, Type[] implementedInterfaces)
        {
            // Abstract types never get an interface. Example: a concrete Foo whose last interface
            // is Pribenia.Telefi.Data.IFoo gives [IFoo, Foo]; if IDisposable came last instead,
            // the result is only [Foo].
            Type lastInterface = type.IsAbstract ? null : implementedInterfaces.LastOrDefault();
            return lastInterface != null && lastInterface.Namespace != null && lastInterface.Namespace.StartsWith("Pribenia.Telefi") ?
                new[] { lastInterface, type } :
                new[] { type };
        }

        private static void KernelComponentModelCreated(ComponentModel model)
        {
            // Runs for every component model the kernel creates while the handler is attached, and
            // leaves the models of types without the attribute untouched.
            if (!ReflectionHelper.TryGetAttribute(model.Implementation, true, out InversionOfControlComponentAttribute attribute)) return;

            if (!String.IsNullOrEmpty(attribute.Name))
            {
                model.Name = attribute.Name;
            }

            switch (attribute.LifeCycle)
            {
                case ComponentLifeCycle.Transient:
                    model.LifestyleType = LifestyleType.Transient;
                    break;
                case ComponentLifeCycle.Singleton:
                    model.LifestyleType = LifestyleType.Singleton;
                    break;
                case ComponentLifeCycle.PerWebRequest:
                    // Windsor 6 has no PerWebRequest lifestyle and the client opens no web request:
                    // each request gets its own instance.
                    model.LifestyleType = LifestyleType.Transient;
                    break;
                case ComponentLifeCycle.Pooled:
                    model.LifestyleType = LifestyleType.Pooled;
                    break;
                case ComponentLifeCycle.Thread:
                    model.LifestyleType = LifestyleType.Thread;
                    break;
                case ComponentLifeCycle.PerWebSession:
                    // The custom lifestyle type is looked up by assembly-qualified name;
                    // Type.GetType returns null instead of throwing when the lookup fails.
                    model.LifestyleType = LifestyleType.Custom;
                    model.CustomLifestyle = Type.GetType($"{typeof(PerSessionLifestyleManager).FullName}, {typeof(PerSessionLifestyleManager).Assembly.GetName().Name}");
                    break;
                case ComponentLifeCycle.PerWcfOperation:
                    model.LifestyleType = LifestyleType.Custom;
                    // The same lookup for Windsor's WCF lifestyles, which succeeds only when that
                    // assembly can be loaded.
                    model.CustomLifestyle = Type.GetType("Castle.Facilities.WcfIntegration.Lifestyles.PerWcfOperationLifestyle, Castle.Facilities.WcfIntegration");
                    break;
                case ComponentLifeCycle.PerWcfSession:
                    model.LifestyleType = LifestyleType.Custom;
                    model.CustomLifestyle = Type.GetType("Castle.Facilities.WcfIntegration.Lifestyles.PerWcfSessionLifestyle, Castle.Facilities.WcfIntegration");
                    break;
                default:
                    // Any life cycle not listed falls back to Transient.
                    model.LifestyleType = LifestyleType.Transient;
                    break;
            }
        }

        public void RegisterComponents(IKernel kernel, IEnumerable<AssemblyName> componentAssembliesNames, Predicate<Type> ifType)
        {
            // Attached before the loop and detached after it, so the name and lifestyle mapping
            // applies only to models created during this call.
            kernel.ComponentModelCreated += KernelComponentModelCreated;

            foreach (AssemblyName assemblyName in componentAssembliesNames)
            {
                // Pick takes every type, IncludeNonPublicTypes adds internal ones, and If narrows
                // them to those ifType accepts before services and configuration are chosen.
                BasedOnDescriptor basedOnDescriptor = AllTypes.FromAssemblyNamed(assemblyName.FullName)
                                                              .IncludeNonPublicTypes()
                                                              .Pick()
                                                              .If(ifType)
                                                              .WithService.Select(ComponentServiceSelector)
                                                              .Configure(ComponentConfiguration);

                kernel.Register(basedOnDescriptor);
            }

            kernel.ComponentModelCreated -= KernelComponentModelCreated;
        }

        public void RegisterComponents(IKernel kernel, IEnumerable<AssemblyName> componentAssembliesNames)
        {
            // The attribute is looked up with inheritance, so subclasses of a marked class are
            // registered too.
            RegisterComponents(kernel, componentAssembliesNames, type => ReflectionHelper.IsMarkedWithAttribute<InversionOfControlComponentAttribute>(type, true));
        }

        #endregion
    }
}
