using Castle.MicroKernel.Registration;

namespace Pribenia.Telefi.Client.Infrastructure.InversionOfControl.Internal
{
    /// <summary>
    /// Point d'entrée de la sélection des types d'un assembly à enregistrer (classes concrètes),
    /// sous le nom que lui donnait Windsor avant <see cref="Classes"/>.
    /// </summary>
    internal static class AllTypes
    {
        public static FromAssemblyDescriptor FromAssemblyNamed(string assemblyName)
        {
            return Classes.FromAssemblyNamed(assemblyName);
        }
    }
}
