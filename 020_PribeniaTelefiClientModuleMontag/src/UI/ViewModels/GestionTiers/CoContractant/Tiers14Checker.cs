/*
 * Puts the co-contractor's unified screen in the navigation path, forward and backward alike, only
 * when the co-contractor is active and the request reports that the unified tiers screen can be
 * used.
 */
#region

using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;

#endregion

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.CoContractant
{
    [InversionOfControlComponent(ComponentLifeCycle.PerInterface, ComponentServiceType.Service)]
    public class Tiers14Checker : MontageDossierCherckerBase<Tiers14ViewModel>
    {
        public Tiers14Checker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext)
            : base(serviceLocator, montageDossierContext)
        {
        }

        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            // An inactive co-contractor excludes the screen before the unified-screen test is
            // consulted; both directions repeat this identical sequence.
            if (!gestionnaireAffaire.Demande.CoContractant.EstActive)
                return false;

            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
                return true;

            return false;
        }

        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            if (!gestionnaireAffaire.Demande.CoContractant.EstActive)
                return false;

            if (gestionnaireAffaire.GestionTiersPeutUtiliserEcranUnifie())
                return true;

            return false;
        }
    }
}
