namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Caution
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Module.MontageDossier.Services;

    /// <summary>
    /// Tiers15Checker
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.ServiceLocationComponent)]
    public class Tiers15Checker : MontageDossierCherckerBase<Tiers15ViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Tiers15Checker"/> class.
        /// </summary>
        /// <param name="serviceLocator">IServiceLocator instance injected by Unity</param>
        /// <param name="montageDossierContext">MontageDossier Context instance</param>
        public Tiers15Checker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext)
            : base(serviceLocator, montageDossierContext)
        {
        }

        /// <summary>
        /// Override MustOpenViewModelAsNextScreen Method
        /// </summary>
        /// <param name="gestionnaireAffaire">GestionnaireAffaire instance</param>
        /// <returns>A Boolean value indicating the result of ViewModelClass use in screen mode</returns>
        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            // Caution is dereferenced without a null check, so this checker assumes every file it
            // inspects has a guarantor object, active or not.
            if (!gestionnaireAffaire.Demande.Caution.EstActive)
            {
                return false;
            }

            // An active guarantor opens the unified third-party screen only when the file allows
            // it; the same rule applies to previous navigation.
            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Override MustOpenViewModelAsPreviousScreen Method
        /// </summary>
        /// <param name="gestionnaireAffaire">GestionnaireAffaire instance</param>
        /// <returns>A Boolean value indicating the result of ViewModelClass use in screen mode</returns>
        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            if (!gestionnaireAffaire.Demande.Caution.EstActive)
            {
                return false;
            }

            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
            {
                return true;
            }

            return false;
        }
    }
}
