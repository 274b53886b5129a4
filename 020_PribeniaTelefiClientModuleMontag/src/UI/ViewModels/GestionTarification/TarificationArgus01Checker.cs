/*
 * Decides whether the Argus variant of the first tariff screen opens when the wizard moves
 * backward or forward. It reads the same StopBienCYSATIX setting as Tarification01Checker with the
 * same false default, but without negating it. For any value of the setting, exactly one of the
 * two screens can pass the display test. Going forward also requires that Tarification01 is not
 * yet marked valid.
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
    public class TarificationArgus01Checker : MontageDossierCherckerBase<TarificationArgus01ViewModel>
    {
        /// <summary>
        /// Source of the parameter container that holds the StopBienCYSATIX setting.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        public TarificationArgus01Checker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext, IReferentielRepository referentielRepository)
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
            // The validation test uses EcranValidateurType.Tarification01, the same entry
            // Tarification01Checker reads. Validating that entry therefore stops both screens from
            // opening going forward.
            return !gestionnaireAffaire.GestionValidationEcransEstEcranValide(EcranValidateurType.Tarification01) && PeutAfficherEcran(gestionnaireAffaire);
        }

        private bool PeutAfficherEcran(GestionnaireAffaire gestionnaireAffaire)
        {
            // The screen shows only when StopBienCYSATIX is true. When the setting cannot be read
            // as a boolean, false is the default, so the screen stays hidden.
            return  ReferentielRepository.ParametreContainer
               .GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopBienCYSATIX, false);
        }
    }
}
