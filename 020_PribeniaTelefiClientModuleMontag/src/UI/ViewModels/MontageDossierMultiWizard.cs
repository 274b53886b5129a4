/*
 * Builds the montage dossier workflow out of four separate wizards, which the base class runs with
 * the Brothers behaviour. The base class calls GetWizards, and because that method is an iterator,
 * each wizard is asked of the service locator only when the enumeration reaches it.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels
{
    using System.Collections.Generic;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTransfertDossier;

    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.ExportedServicesFromAssembly, typeof(IViewModelProvider))]
    public class MontageDossierMultiWizard : ViewModelProviderMultiWizardBase
    {
        /// <summary>
        /// Resolves nothing itself; the locator is handed to the base class, which exposes it for
        /// GetWizards.
        /// </summary>
        public MontageDossierMultiWizard(IServiceLocator serviceLocator)
            : base(serviceLocator, ViewModelWizardBehavior.Brothers)
        {
        }

        protected override IEnumerable<ViewModelProviderWizardBase> GetWizards()
        {
            // Yield order sets the wizard order: property, pricing, third parties, then dossier
            // transfer.
            yield return this.ServiceLocator.GetInstance<GestionBienViewModelProviderWizard>();
            yield return this.ServiceLocator.GetInstance<GestionTarificationViewModelProviderWizard>();
            yield return this.ServiceLocator.GetInstance<GestionTiersViewModelProviderWizard>();
            yield return this.ServiceLocator.GetInstance<TransfertDossierViewModelProviderWizard>();
        }
    }
}
