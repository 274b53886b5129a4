/*
 * Decides whether the Bien01MotoViewModel screen opens when the wizard moves forward or back. Both
 * directions use one private test that asks the referentiel's market list whether the request's
 * market is moto.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Moto
{
    /// <summary>
    /// Checker de la vue <see cref="Bien01MotoViewModel"/>.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient)]
    public class Bien01MotoChecker : MontageDossierCherckerBase<Bien01MotoViewModel>
    {
        #region Fields

        /// <summary>
        /// Injected once and kept for the checker's lifetime; only PeutAfficherEcran reads it.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        #endregion

        #region Constructors

        public Bien01MotoChecker(
            IServiceLocator serviceLocator,
            MontageDossierContext montageDossierContext,
            IReferentielRepository referentielRepository)
            : base(serviceLocator, montageDossierContext)
        {
            // Rejecting null here makes a missing repository fail at construction instead of
            // failing later during navigation.
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            this.ReferentielRepository = referentielRepository;
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        protected override bool MustOpenViewModelAsNextScreen(
            GestionnaireAffaire gestionnaireAffaire)
        {
            // Forward and backward use the same rule, so a moto market shows this screen in either
            // direction.
            return this.PeutAfficherEcran(gestionnaireAffaire);
        }

        /// <inheritdoc />
        protected override bool MustOpenViewModelAsPreviousScreen(
            GestionnaireAffaire gestionnaireAffaire)
        {
            return this.PeutAfficherEcran(gestionnaireAffaire);
        }

        private bool PeutAfficherEcran(
            GestionnaireAffaire gestionnaireAffaire)
        {
            // Neither gestionnaireAffaire nor its Demande is checked, so a null one throws here.
            return this.ReferentielRepository.Marches.EstMoto(
                gestionnaireAffaire.Demande.Marche);
        }

        #endregion
    }
}
