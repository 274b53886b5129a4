/*
 * Decides whether the BienArgus02AutoViewModel screen opens when the dossier workflow moves
 * forward or backward. Both directions apply the same test. The market must be automobile and the
 * good must have a model. A boolean parameter read from the referentiel repository must be true,
 * and the good's configuration metadata must report it as configured.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient)]
    public class BienArgus02AutoChecker : MontageDossierCherckerBase<BienArgus02AutoViewModel>
    {
        private readonly IReferentielRepository ReferentielRepository;
        public BienArgus02AutoChecker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext, IReferentielRepository referentielRepository) : base(serviceLocator, montageDossierContext)
        {
            // A null repository is rejected here, so PeutAfficherEcran can use
            // ReferentielRepository without its own null check.
            if (referentielRepository == null)
            {
                throw new System.ArgumentNullException("referentielRepository");
            }

            ReferentielRepository = referentielRepository;
        }

        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            // The forward and backward conditions are identical, so the screen is reachable in
            // both directions or in neither.
            return PeutAfficherEcran(gestionnaireAffaire) && gestionnaireAffaire.Demande.MetaDonneesConfigurationBien.EstConfigure ;
        }
        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return PeutAfficherEcran(gestionnaireAffaire) && gestionnaireAffaire.Demande.MetaDonneesConfigurationBien.EstConfigure;
        }

        private bool PeutAfficherEcran(GestionnaireAffaire gestionnaireAffaire)
        {
            // False is passed as the fallback value, so the screen stays hidden when the parameter
            // yields no value.
            var isStoperModelArgus = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopBienCYSATIX, false);
            // All conditions must hold. For example, an automobile market with a null Modele
            // returns false whatever the parameter says.
            return (ReferentielRepository.Marches.EstAutomobile(gestionnaireAffaire.Demande.Marche) && gestionnaireAffaire.Demande.Bien.Modele != null) && isStoperModelArgus;

        }

    }
}
