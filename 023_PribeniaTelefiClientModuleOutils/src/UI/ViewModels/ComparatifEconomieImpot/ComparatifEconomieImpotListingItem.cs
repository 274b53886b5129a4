using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;
using Pribenia.Telefi.Client.Module.OutilsAideVente.Resources;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifEconomieImpot
{
    /// <summary>
    /// Gère la représentation d'un item du listing dans Outils Aide Vente Menu Principal
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.NamedServices, ServiceTypes = typeof(IOutilAideVenteListingItem))]
    public class ComparatifEconomieImpotListingItem : IOutilAideVenteListingItem
    {
        #region Fields

        private readonly IMontageDossierContext MontageDossierContext;

        private readonly IReferentielRepository ReferentielRepository;

        #endregion Fields

        #region Constructors

        public ComparatifEconomieImpotListingItem(IMontageDossierContext montageDossierContext, IReferentielRepository referentielRepository)
        {
            MontageDossierContext = montageDossierContext;
            ReferentielRepository = referentielRepository;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Le contexte du dossier en cours, lu à chaque appel : IsVisible lit la demande en cours.
        /// </summary>
        private IMoteurFinancierContextProvider MoteurFinancierContextProvider => MontageDossierContext.GetMoteurFinancierContextProvider();

        /// <summary>
        /// Détermine si l'item est visible
        /// </summary>
        public bool IsVisible
        {
            get
            {
                // The entry needs a request with no validation errors and at least one payment
                // step, since the comparison works on the priced schedule.
                bool menuAvailable = !MoteurFinancierContextProvider.Demande.MetaDonneesValidation.ContientErreur && MoteurFinancierContextProvider.Demande.Tarif.Paliers != null && MoteurFinancierContextProvider.Demande.Tarif.Paliers.Count > 0;

                // Shown only for an automotive market, a lease with purchase option and
                // professional use of the vehicle; the checks run in order and stop at the first
                // one that fails.
                return
                    ReferentielRepository.Marches.EstAutomobile(MoteurFinancierContextProvider.Demande.Marche) // Si c'est une marche automobile (Marche VN ou Marche VO)
                    && ReferentielRepository.ProduitFinancierContainer.EstLocationOptionAchat(MoteurFinancierContextProvider.Demande.Tarif.ProduitFinancier) // Et si produit financier "Location"
                    && menuAvailable
                    && ReferentielRepository.TypesUsage.EstProfessionnel(MoteurFinancierContextProvider.Demande.Bien.TypeUsage);
            }
        }

        /// <summary>
        /// Nom de l'item
        /// </summary>
        public string Name
        {
            get { return "ComparatifEconomieImpot"; }
        }

        /// <summary>
        /// Requête pour afficher l'item du listing Outils Aid Vente
        /// </summary>
        public string OpenScreenCommand
        {
            // The screen name passed here must match the name under which the tax-saving
            // comparison screen is registered, or the click opens nothing.
            get { return "[Event Click] = [Action OpenScreen('OutilsAideVente', 'ComparatifEconomieImpot', 'ComparatifEconomieImpot')]"; }
        }

        /// <summary>
        /// Position de l'item dans la liste
        /// </summary>
        public int Order
        {
            // Sort position of this entry among the menu items.
            get { return 7; }
        }

        /// <summary>
        /// Données affichées dans l'item du listing
        /// </summary>
        public string Text
        {
            get { return GlobalResources.ListingItemTitleComparatifEconomieImpot; }
        }

        #endregion Properties
    }
}
