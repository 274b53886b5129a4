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
    public class BienArgus01AutoChecker : MontageDossierCherckerBase<BienArgus01AutoViewModel>
    {
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Constructeur du composant
        /// </summary>
        /// <param name="serviceLocator">proxy vers les services telefi</param>
        /// <param name="montageDossierContext">contexte de saisie du dossier</param>
        /// <param name="referentielRepository">Le référentiel</param>
        public BienArgus01AutoChecker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext, IReferentielRepository referentielRepository)
            : base(serviceLocator, montageDossierContext)
        {
            // Construction fails if the repository is missing, because every visibility decision
            // depends on it.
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
            // Forward and backward navigation share one rule, so the screen is reachable in both
            // directions under the same conditions.
            return PeutAfficherEcran(gestionnaireAffaire);
        }

        /// <summary>
        /// Renvoie true si le ViewModel doit être affiché depuis l'écran suivant.
        /// </summary>
        /// <param name="gestionnaireAffaire">Le gestionnaire d'affaire</param>
        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return PeutAfficherEcran(gestionnaireAffaire);
        }

        private bool PeutAfficherEcran(GestionnaireAffaire gestionnaireAffaire)
        {
            // If the parameter is absent, it reads as false, and with that default this screen
            // never opens.
            var stopBienCYSATIX = ReferentielRepository.ParametreContainer.GetParametreValueAsBoolean(ReferentielRepository.ParametreContainer.StopBienCYSATIX, false);

            // This screen opens only when the market is automotive, the asset is not yet
            // configured, and the switch is on. Unlike the configured-asset screen, it does not
            // require a model.
            return (ReferentielRepository.Marches.EstAutomobile(gestionnaireAffaire.Demande.Marche) && !gestionnaireAffaire.Demande.MetaDonneesConfigurationBien.EstConfigure) && stopBienCYSATIX;
        }
    }
}
