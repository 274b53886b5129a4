/*
 * Decides whether the automobile property screen is shown in the dossier-assembly navigation,
 * using the same test for moving forward and moving back. The screen appears when the request's
 * market is automobile, the property metadata is not yet configured and the StopBienCYSATIX
 * parameter is not set.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using System;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.None)]
    public class Bien01AutoChecker : MontageDossierCherckerBase<Bien01AutoViewModel>
    {
        private readonly IReferentielRepository ReferentielRepository;

        public Bien01AutoChecker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext, IReferentielRepository referentielRepository)
            : base(serviceLocator, montageDossierContext)
        {
            // Fails at construction so a missing repository is never first noticed during
            // navigation.
            if (referentielRepository == null) throw new ArgumentNullException(nameof(referentielRepository));
            ReferentielRepository = referentielRepository;
        }

        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return PeutAfficherEcran(gestionnaireAffaire);
        }

        /// <summary>
        /// Backward navigation uses the same rule as forward, so the screen is skipped the same way
        /// in both directions.
        /// </summary>
        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return PeutAfficherEcran(gestionnaireAffaire);
        }

        private bool PeutAfficherEcran(GestionnaireAffaire gestionnaireAffaire)
        {
            // Defaults to false, so an absent parameter does not hide the screen.
            bool stopBienCYSATIX = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopBienCYSATIX, false);
            // All three must hold: an automobile market whose property is already configured
            // returns false, and the screen is skipped.
            return ReferentielRepository.Marches.EstAutomobile(gestionnaireAffaire.Demande.Marche)
                   && !gestionnaireAffaire.Demande.MetaDonneesConfigurationBien.EstConfigure
                   && !stopBienCYSATIX;
        }
    }
}
