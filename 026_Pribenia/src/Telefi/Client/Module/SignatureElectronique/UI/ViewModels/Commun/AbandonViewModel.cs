/*
 * Supplies the view model behind the abandon confirmation question, registered as a single shared
 * instance and resolved as its own type. It starts from a fresh empty AbandonModel and does
 * nothing when that model's properties change. It always reports itself valid, so a dialog that
 * checks its validity before acting on the answer is never held back by it. Both wizard directions
 * are refused while it is active, so the user can leave only through the dialog's answers.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Module.SignatureElectronique.Services;
using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.Models.Commun;
using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.SEEnLigne;
using System.ComponentModel;

namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.Commun
{
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.Self)]
    public class AbandonViewModel
        : SEEnLigneViewModelBase<AbandonModel>
        , ITelefiSubordinateForQuestionDialog
    {
        public AbandonViewModel(
            IReferentielRepository referentielRepository
            , IShellViewModel shellviewModel
            , SignatureElectroniqueContext signatureElectroniqueContext
            , ITelefiGeneralRescueProvider generalRescueProvider)
            : base(
              signatureElectroniqueContext
              , referentielRepository
              , shellviewModel
              , generalRescueProvider)
        {
        }

        /// <summary>
        /// Left empty because the abandon model has no field whose change needs to update other
        /// state.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override AbandonModel GetInitialModel()
        {
            return new AbandonModel();
        }

        #region ITelefiSubordinateForQuestionDialog

        /// <summary>
        /// Answering true lets the Yes answer, which checks subordinate validity, go straight to
        /// its action.
        /// </summary>
        public bool IsSubordinateValid()
        {
            return true;
        }

        #endregion ITelefiSubordinateForQuestionDialog

        /// <summary>
        /// Both overrides return false, so the base CanOpenPreviousScreen and CanOpenNextScreen
        /// report false for this screen.
        /// </summary>
        protected override bool PeutPasserAEtapePrecedente()
        {
            return false;
        }

        protected override bool PeutPasserAEtapeSuivante()
        {
            return false;
        }
    }
}
