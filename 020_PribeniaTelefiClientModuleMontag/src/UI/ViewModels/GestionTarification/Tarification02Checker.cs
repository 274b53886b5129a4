using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using GestionValidationEcrans = Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    /// <summary>
    /// Checker de la vue <see cref="Tarification02ViewModel"/>.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient)]
    public class Tarification02Checker : MontageDossierCherckerBase<Tarification02ViewModel>
    {
        #region Constructors

        /// <summary>
        /// Both directions apply the same rule: this pricing step is offered, forward or back, only
        /// once the business manager reports its Tarification02 validation as valid, so an
        /// unvalidated step is never reached by navigation.
        /// </summary>
        public Tarification02Checker(
            IServiceLocator serviceLocator, MontageDossierContext montageDossierContext)
            : base(serviceLocator, montageDossierContext)
        {
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        protected override bool MustOpenViewModelAsPreviousScreen(
            GestionnaireAffaire gestionnaireAffaire)
        {
            // Ecran avant : on s'attend à recevoir cet écran s'il est valide
            return gestionnaireAffaire.GestionValidationEcransEstEcranValide(
                GestionValidationEcrans.EcranValidateurType.Tarification02);
        }

        /// <inheritdoc />
        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            // Ecran suivant : on s'attend à recevoir cet écran s'il est valide
            return gestionnaireAffaire.GestionValidationEcransEstEcranValide(
                GestionValidationEcrans.EcranValidateurType.Tarification02);
        }

        #endregion
    }
}
