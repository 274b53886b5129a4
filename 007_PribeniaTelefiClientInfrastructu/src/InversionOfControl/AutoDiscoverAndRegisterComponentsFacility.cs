/*
 * A Windsor facility whose Init runs when the facility is added to a container. It collects
 * assembly names through two AppDomain extension helpers and has ComponentsInstaller register the
 * attributed types they contain into the facility's kernel.
 */
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl.Internal;

using Castle.MicroKernel.Facilities;


namespace Pribenia.Telefi.Client.Infrastructure.InversionOfControl
{
    public class AutoDiscoverAndRegisterComponentsFacility : AbstractFacility
    {
        #region Méthodes

        protected override void Init()
        {
            ComponentsInstaller componentsInstaller = new ComponentsInstaller();

            System.AppDomain domain                 = System.AppDomain.CurrentDomain;
            System.Collections.Generic.IEnumerable<System.Reflection.AssemblyName> assemblies = domain.GetAssembliesNamesInExecutingDirectory(domain.GetDefaultAssembliesNamesToExclude());

            componentsInstaller.RegisterComponents(Kernel, assemblies);
        }

        #endregion
    }
}
