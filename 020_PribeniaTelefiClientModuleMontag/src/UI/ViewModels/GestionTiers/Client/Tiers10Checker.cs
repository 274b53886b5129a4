/*
 * Decides whether the Tiers10 health-declaration screen belongs in the flow for a business file,
 * through the two hooks it overrides from MontageDossierCherckerBase. Both hooks defer to one
 * private rule, so the screen appears in the same cases whether the user moves forward to it or
 * back to it.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client
{
    #region Using Directives

    using System;

    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.MontageDossier.Services;

    #endregion

    /// <summary>
    /// Détermine si l'écran de tiers 10 doit être ouvert.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ViewModel)]
    public class Tiers10Checker : MontageDossierCherckerBase<Tiers10ViewModel>
    {
        private readonly IReferentielRepository ReferentielRepository;

        public Tiers10Checker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext, IReferentielRepository referentielRepository)
            : base(serviceLocator, montageDossierContext)
        {
            // A null repository is refused at construction rather than on first use.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException(nameof(referentielRepository));
            }

            ReferentielRepository = referentielRepository;
        }

        /// <summary>
        /// True only when three things hold: the user has the health-declaration feature enabled, a
        /// contractant exists, and the questionnaire metadata says the contractant must declare. If
        /// any one fails, the result is false. The contractant test comes before the metadata flag,
        /// so the flag is read only when there is a contractant.
        /// </summary>
        private static bool EstDeclarationEtatDeSanteRequise(GestionnaireAffaire gestionnaireAffaire)
        {
            if (!gestionnaireAffaire.Demande.Utilisateur.IsActif_DeclarationEtatDeSante)
            {
                return false;
            }

            return gestionnaireAffaire.Demande.Contractant != null && gestionnaireAffaire.Demande.MetaDonneesQuestionnaireSante.EstDeclarationEtatSanteRequiseContractant;
        }

        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return EstDeclarationEtatDeSanteRequise(gestionnaireAffaire);
        }

        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return EstDeclarationEtatDeSanteRequise(gestionnaireAffaire);
        }
    }
}
