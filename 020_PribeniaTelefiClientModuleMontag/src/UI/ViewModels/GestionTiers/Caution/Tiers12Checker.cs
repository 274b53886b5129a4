namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Caution
{
    using System;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.MontageDossier.Services;

    /// <summary>
    /// Tiers12Checker
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.ServiceLocationComponent)]
    public class Tiers12Checker : MontageDossierCherckerBase<Tiers12ViewModel>
    {
        /// <summary>
        /// Referentiel repository
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="Tiers12Checker"/> class.
        /// </summary>
        /// <param name="serviceLocator">IServiceLocator instance injected by Unity</param>
        /// <param name="montageDossierContext">MontageDossier Context instance</param>
        /// <param name="referentielRepository">RéférentielRepository injected by Unity</param>
        public Tiers12Checker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext, IReferentielRepository referentielRepository)
            : base(serviceLocator, montageDossierContext)
        {
            // The repository is checked here so a missing registration fails at construction
            // rather than later; the checker itself does not read the field in the code shown.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            this.ReferentielRepository = referentielRepository;
        }

        /// <summary>
        /// Outrides MustOpenViewModelAsNextScreen method
        /// </summary>
        /// <param name="gestionnaireAffaire">GestionnaireAffaire instance</param>
        /// <returns>A Boolean value indicating the result of ViewModelClass use in screen mode</returns>
        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            // Next and previous navigation use the same rule, so the screen is reachable in both
            // directions exactly when the health declaration applies to the guarantor.
            return EstDeclarationEtatDeSanteRequise(gestionnaireAffaire);
        }

        /// <summary>
        /// Outrides MustOpenViewModelAsPreviousScreen method
        /// </summary>
        /// <param name="gestionnaireAffaire">GestionnaireAffaire instance</param>
        /// <returns>A Boolean value indicating the result of ViewModelClass use in screen mode</returns>
        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return EstDeclarationEtatDeSanteRequise(gestionnaireAffaire);
        }

        /// <summary>
        /// Verify the monitoring of DES on the guarantor
        /// The Question must be displayed and the DES is not certified
        /// </summary>
        /// <param name="gestionnaireAffaire">GestionnaireAffaire instance</param>
        /// <returns>Boolean true or false</returns>
        private static bool EstDeclarationEtatDeSanteRequise(GestionnaireAffaire gestionnaireAffaire)
        {
            // When the user does not have the health-declaration feature active, the screen is
            // skipped whatever the file contains, and the guarantor and metadata are not read.
            if (!gestionnaireAffaire.Demande.Utilisateur.IsActif_DeclarationEtatDeSante)
            {
                return false;
            }

            // The null check on Caution comes first so the metadata flag is only consulted for
            // files that have a guarantor; a file without one never shows the screen.
            if (gestionnaireAffaire.Demande.Caution != null
                && gestionnaireAffaire.Demande.MetaDonneesQuestionnaireSante.EstDeclarationEtatSanteRequiseCaution)
            {
                return true;
            }

            return false;
        }
    }
}
