using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels
{
    /// <summary>
    /// Contributeur du module MontageDossier.
    /// </summary>
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.InversionOfControlDeclaredTypes,
        typeof(IViewModelManagementContributor))]
    public class MontageDossierViewModelManagementContributor : ViewModelManagementContributorBase
    {

        /// <summary>
        /// Initialise une nouvelle instance de la classe.
        /// </summary>
        /// <param name="serviceLocator">Le paramètre serviceLocator.</param>
        public MontageDossierViewModelManagementContributor(
            IServiceLocator serviceLocator) : base(serviceLocator, "MontageDossier")
        {
        }

        /// <summary>
        /// Obtient les fournisseurs de vues du module.
        /// </summary>
        protected override IEnumerable<IViewModelProvider> GetViewModelProviders()
        {
            // The multi-step wizard provider is yielded first. Providers are produced lazily, so
            // each instance is only resolved from the service locator when the base class
            // enumerates this sequence.
            yield return ServiceLocator.GetInstance<MontageDossierMultiWizard>();

            // Shared screens of the module come from a second provider. Dropping this line would
            // leave those screens unregistered.
            yield return ServiceLocator.GetInstance<CommunViewModelProviderStatic>();
        }
    }
}
