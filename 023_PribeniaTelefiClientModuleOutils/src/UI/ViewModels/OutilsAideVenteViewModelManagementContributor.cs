/*
 * Registers the OutilsAideVente module with the view-model management infrastructure. The IoC
 * attribute exposes the class as a transient IViewModelManagementContributor. The constructor
 * hands the service locator and the module name to ViewModelManagementContributorBase, and
 * GetViewModelProviders supplies that base with one provider per tool screen. No provider is kept
 * in a field: each is fetched from the inherited ServiceLocator property when the enumeration
 * reaches it.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.AssuranceAntiDecote;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.CalculatriceFinanciere;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.CalculSoldeCredit;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifComptant;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifEconomieImpot;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifTarification;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.GarantieValeurAchat;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ListingOutilsAideVente;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.PertePecuniere;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.RecherchePrixAchat;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ValeurRachat;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels
{
    /// <summary>
    /// Contributeur du module "OutilsAideVente" : le nom est celui des actions OpenScreen('OutilsAideVente', ...) des
    /// éléments de la liste des outils et de l'écran de tarification.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.AsSpecified, typeof(IViewModelManagementContributor))]
    public class OutilsAideVenteViewModelManagementContributor : ViewModelManagementContributorBase
    {
        /// <summary>
        /// The container supplies serviceLocator and it goes unchanged to the base. The GetInstance
        /// calls below reach it through the inherited ServiceLocator property.
        /// </summary>
        public OutilsAideVenteViewModelManagementContributor(IServiceLocator serviceLocator)
            : base(serviceLocator, "OutilsAideVente")
        { }

        /// <summary>
        /// This is an iterator, so nothing runs until the caller enumerates it. Each enumeration
        /// calls GetInstance again for every provider. A provider type that cannot be resolved
        /// therefore throws during enumeration and stops the sequence there, not when the
        /// contributor is built.
        /// </summary>
        protected override IEnumerable<IViewModelProvider> GetViewModelProviders()
        {
            yield return ServiceLocator.GetInstance<ListingOutilsAideVenteViewModelProviderStatic>();
            yield return ServiceLocator.GetInstance<CalculatriceFinanciereViewModelProviderStatic>();
            yield return ServiceLocator.GetInstance<CalculSoldeCreditViewModelProviderStatic>();
            yield return ServiceLocator.GetInstance<ValeurRachatViewModelProviderStatic>();
            // Providers whose type names end in Wizard sit in the middle of those ending in
            // Static. The base receives them in exactly this yield order.
            yield return ServiceLocator.GetInstance<AssuranceAntiDecoteViewModelProviderWizard>();
            yield return ServiceLocator.GetInstance<PertePecuniereViewModelProviderWizard>();
            yield return ServiceLocator.GetInstance<GarantieValeurAchatViewModelProviderWizard>();
            yield return ServiceLocator.GetInstance<ComparatifComptantViewModelProviderStatic>();
            yield return ServiceLocator.GetInstance<ComparatifTarificationViewModelProviderStatic>();
            yield return ServiceLocator.GetInstance<ComparatifEconomieImpotViewModelProviderStatic>();
            yield return ServiceLocator.GetInstance<RecherchePrixAchatViewModelProviderStatic>();
        }
    }
}
