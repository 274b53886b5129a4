namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ListingOutilsAideVente
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using Caliburn.PresentationFramework;

    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;

    /// <summary>
    /// Accueil des outils d'aide à la vente : la liste des outils visibles, dans leur ordre d'affichage ; chaque élément
    /// ouvre son outil.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self)]
    public class ListingOutilsAideVenteViewModel : OutilsAideVenteViewModelBase<ListingOutilsAideVenteModel>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ListingOutilsAideVenteViewModel"/>.
        /// </summary>
        /// <param name="serviceLocator">Le service locator.</param>
        /// <param name="generalRescueProvider">Le gestionnaire général des erreurs.</param>
        /// <param name="montageDossierContext">Le contexte de création d'un dossier.</param>
        /// <param name="montageDossierViewModelCustomShutdown">La question posée à la fermeture de l'écran.</param>
        public ListingOutilsAideVenteViewModel(
            IServiceLocator serviceLocator,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IMontageDossierContext montageDossierContext,
            IMontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown)
            : base(serviceLocator, generalRescueProvider, montageDossierContext, montageDossierViewModelCustomShutdown)
        {
        }

        /// <summary>
        /// La liste n'a rien à calculer.
        /// </summary>
        public override void GestureKeyCalculer()
        {
        }

        /// <summary>
        /// La liste ne réagit à aucune saisie.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Les éléments déclarés par les outils, visibles seulement, triés par ordre.
        /// </summary>
        protected override ListingOutilsAideVenteModel GetInitialModel()
        {
            IEnumerable<IOutilAideVenteListingItem> items = this.ServiceLocator.GetAllInstances<IOutilAideVenteListingItem>();

            return new ListingOutilsAideVenteModel
            {
                ListingItems = new BindableCollection<IOutilAideVenteListingItem>(items.Where(i => i.IsVisible).OrderBy(i => i.Order))
            };
        }
    }

    /// <summary>
    /// Enregistre l'accueil des outils sous la clé "ListingOutilsAideVente", toujours ouvrable.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self, typeof(IViewModelProvider))]
    public class ListingOutilsAideVenteViewModelProviderStatic : ViewModelProviderStaticBase
    {
        public ListingOutilsAideVenteViewModelProviderStatic(IServiceLocator serviceLocator)
            : base(serviceLocator, "ListingOutilsAideVente")
        {
        }

        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            yield return this.WithAlwaysOpenChecker<ListingOutilsAideVenteViewModel>();
        }
    }
}
