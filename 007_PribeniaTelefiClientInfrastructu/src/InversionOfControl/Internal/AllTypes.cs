using System;
using System.Linq;
using System.Reflection;

using Castle.MicroKernel.Registration;

namespace Pribenia.Telefi.Client.Infrastructure.InversionOfControl.Internal
{
    /// <summary>
    /// Point d'entrée de la sélection des types d'un assembly à enregistrer (classes concrètes),
    /// sous le nom que lui donnait Windsor avant <see cref="Classes"/>.
    /// </summary>
    internal static class AllTypes
    {
        public static AssemblyTypes FromAssemblyNamed(string assemblyName)
        {
            return new AssemblyTypes(Assembly.Load(assemblyName));
        }
    }

    /// <summary>
    /// Types d'un assembly, publics ou non, réduits à ceux que le runtime sait charger : un type dont une
    /// dépendance manque (WPF sous Mono) n'est pas proposé à l'enregistrement.
    /// </summary>
    internal class AssemblyTypes
    {
        private readonly Assembly _assembly;

        public AssemblyTypes(Assembly assembly)
        {
            _assembly = assembly;
        }

        public FromTypesDescriptor IncludeNonPublicTypes()
        {
            Type[] types;
            try
            {
                types = _assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(t => t != null).ToArray();
            }
            return Classes.From(types.Where(IsLoadable));
        }

        private static bool IsLoadable(Type type)
        {
            try
            {
                return typeof(object).IsAssignableFrom(type);
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }
    }
}
