/*
 * Decides whether the Tiers06 guarantor screen belongs in the screen sequence when moving forward
 * or back. Both overrides apply the same rule: the answer is false whenever
 * GestionTiersPeutUtiliserEcranUnifie returns true, and otherwise it follows
 * Demande.Caution.EstActive. The class is registered as a singleton for the inversion-of-control
 * container.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Caution
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Implementation)]
    public class Tiers06Checker : MontageDossierCherckerBase<Tiers06ViewModel>
    {
        public Tiers06Checker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext) : base(serviceLocator, montageDossierContext)
        {
        }

        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            // When the unified screen may be used, this screen is skipped whatever the guarantor's
            // state.
            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
            {
                return false;
            }

            return gestionnaireAffaire.Demande.Caution.EstActive;
        }

        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
            {
                return false;
            }

            return gestionnaireAffaire.Demande.Caution.EstActive;
        }
    }
}
