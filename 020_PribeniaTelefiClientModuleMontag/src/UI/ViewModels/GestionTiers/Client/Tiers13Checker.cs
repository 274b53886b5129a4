/*
 * Puts the Tiers13 screen in the flow, for both forward and backward navigation, exactly when the
 * business file's GestionTiersPeutUtiliserEcranUnifie returns true. Unlike Tiers10Checker, it
 * needs no repository and reads nothing from the demande directly.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client
{
    #region Using Directives

    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Module.MontageDossier.Services;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client;

    #endregion

    /// <summary>
    /// Détermine si l'écran de tiers 13 doit être ouvert.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ViewModel)]
    public class Tiers13Checker : MontageDossierCherckerBase<Tiers13ViewModel>
    {
        public Tiers13Checker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext)
            : base(serviceLocator, montageDossierContext)
        {
        }

        /// <summary>
        /// Equivalent to returning GestionTiersPeutUtiliserEcranUnifie() directly; no other
        /// condition takes part.
        /// </summary>
        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Kept identical to the next-screen rule, so reaching the screen by going back passes the
        /// same test as going forward.
        /// </summary>
        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
            {
                return true;
            }

            return false;
        }
    }
}
