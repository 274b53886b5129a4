using System;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto
{
    /// <summary>
    /// Ecran de saisie du montage de dossier : Bien/CYSATIX/Auto
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.NotSpecified)]
    public class Bien02AutoChecker : MontageDossierCherckerBase<Bien02AutoViewModel>
    {
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Constructeur du composant
        /// </summary>
        /// <param name="serviceLocator">proxy vers les services telefi</param>
        /// <param name="montageDossierContext">contexte de saisie du dossier</param>
        /// <param name="referentielRepository">Le référentiel</param>
        public Bien02AutoChecker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext, IReferentielRepository referentielRepository)
            : base(serviceLocator, montageDossierContext)
        {
            // The repository is needed on every navigation decision, so a missing one fails here
            // at construction rather than later during navigation.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            ReferentielRepository = referentielRepository;
        }

        /// <summary>
        /// Renvoie true si le ViewModel doit être affiché depuis l'écran précédent.
        /// </summary>
        /// <param name="gestionnaireAffaire">Le gestionnaire d'affaire</param>
        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            // The screen opens going forward only when the shared rule holds and the asset is
            // already configured. The same rule is used going back, so both directions stay
            // consistent.
            return PeutAfficherEcran(gestionnaireAffaire) && gestionnaireAffaire.Demande.MetaDonneesConfigurationBien.EstConfigure;
        }

        /// <summary>
        /// Renvoie true si le ViewModel doit être affiché depuis l'écran suivant.
        /// </summary>
        /// <param name="gestionnaireAffaire">Le gestionnaire d'affaire</param>
        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return PeutAfficherEcran(gestionnaireAffaire) && gestionnaireAffaire.Demande.MetaDonneesConfigurationBien.EstConfigure;
        }

        private bool PeutAfficherEcran(GestionnaireAffaire gestionnaireAffaire)
        {
            // The switch is read again on every call, so a change in the reference data applies on
            // the next navigation. If the parameter is absent, it counts as false and the screen
            // stays allowed.
            var stopBienCYSATIX = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopBienCYSATIX, false);

            // All three conditions must hold: an automotive market, a model on the asset, and the
            // switch off. The model check runs before the configuration check in the callers, so
            // an asset without a model never has its configuration metadata read.
            return ReferentielRepository.Marches.EstAutomobile(gestionnaireAffaire.Demande.Marche) && gestionnaireAffaire.Demande.Bien.Modele != null && !stopBienCYSATIX;
        }
    }
}
