/*
 * Decides whether the Tarification01 screen opens when the wizard moves backward or forward
 * through a case. Going back, the only test is the StopBienCYSATIX setting read from the
 * referential repository. Going forward adds a second test: the screen must not already be marked
 * valid for Tarification01 in the GestionnaireAffaire's screen validation. The repository is
 * required and is checked at construction.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Hierarchy)]
    public class Tarification01Checker : MontageDossierCherckerBase<Tarification01ViewModel>
    {
        /// <summary>
        /// Source of the parameter container that holds the StopBienCYSATIX setting.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        public Tarification01Checker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext, IReferentielRepository referentielRepository)
            : base(serviceLocator, montageDossierContext)
        {
            // A null repository is rejected here, so PeutAfficherEcran can use the field without a
            // check.
            if (referentielRepository == null)
                throw new ArgumentNullException("referentielRepository");

            ReferentielRepository = referentielRepository;
        }

        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return PeutAfficherEcran(gestionnaireAffaire);
        }

        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            // Going forward, the screen opens only while Tarification01 is not yet marked valid
            // and the setting allows it. The && short-circuits, so once the screen is validated
            // the setting is not read at all. For example, validated plus setting false gives
            // false.
            return !gestionnaireAffaire.GestionValidationEcransEstEcranValide(EcranValidateurType.Tarification01) && PeutAfficherEcran(gestionnaireAffaire);
        }

        private bool PeutAfficherEcran(GestionnaireAffaire gestionnaireAffaire)
        {
            // The screen shows only when StopBienCYSATIX is false. When the setting cannot be
            // read as a boolean, false is the default, so the screen shows.
            return !ReferentielRepository.ParametreContainer
              .GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopBienCYSATIX, false); 
        }
    }
}
