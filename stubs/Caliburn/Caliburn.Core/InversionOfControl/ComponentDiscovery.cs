// Stand-in for Caliburn 1.x (Caliburn.Core), written from the project's callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Caliburn.Core.InversionOfControl
{
    /// <summary>
    /// Finds the components of the given assemblies: each class marked with
    /// <see cref="ComponentRegistrationAttribute"/>, and the components that each concrete
    /// <see cref="CaliburnModule"/> adds through the configuration hook when it is created.
    /// Plain class: runs without WPF.
    /// </summary>
    public class ComponentDiscovery
    {
        public IList<ComponentInfo> Discover(IEnumerable<Assembly> assemblies, IConfigurationHook hook)
        {
            if (assemblies == null) throw new ArgumentNullException("assemblies");

            var components = new List<ComponentInfo>();
            foreach (var assembly in assemblies.Where(a => a != null).Distinct())
            {
                foreach (var type in LoadableTypes(assembly))
                {
                    if (!type.IsClass || type.IsAbstract || type.IsGenericTypeDefinition)
                        continue;

                    var registrations = Registrations(type);
                    if (registrations == null)
                        continue;

                    components.AddRange(registrations.Select(r => r.ToComponentInfo(type)));

                    if (hook != null && typeof(CaliburnModule).IsAssignableFrom(type))
                        Activator.CreateInstance(type, hook);
                }
            }
            return components;
        }

        /// <summary>
        /// The types that load on this platform: an assembly built against WPF still yields its
        /// other types where WPF is absent.
        /// </summary>
        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        /// <summary>
        /// The registrations of a type, or null when it has none. A type whose attributes cannot
        /// be read on this platform (their assembly is absent) is not a component.
        /// </summary>
        private static ComponentRegistrationAttribute[] Registrations(Type type)
        {
            try
            {
                var registrations = (ComponentRegistrationAttribute[])type.GetCustomAttributes(typeof(ComponentRegistrationAttribute), false);
                if (registrations.Length > 0)
                    return registrations;
                // A module needs no attribute: creating it is what registers its components.
                return typeof(CaliburnModule).IsAssignableFrom(type) ? registrations : null;
            }
            catch (Exception e) when (e is TypeLoadException || e is FileNotFoundException || e is FileLoadException)
            {
                return null;
            }
        }
    }
}
