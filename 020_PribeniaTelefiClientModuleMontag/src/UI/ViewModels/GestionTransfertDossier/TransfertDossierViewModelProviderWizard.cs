using System.Collections.Generic;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTransfertDossier
{
    /// <summary>
    /// Both methods read only IsUserDau and IsActif_BloquageSignatureElectroniqueTelefi3, so a null
    /// user fails on the first property access.
    /// </summary>
    public static class TransfertSeExtensions
    {
        /// <summary>
        /// Returns true for a DAU user or when the Telefi3 electronic-signature block is off; only
        /// a non-DAU user with the block active gets false.
        /// </summary>
        public static bool IsOkSe(this Utilisateur user)
        {
            // je suis DAU => l'utilisateur peut se connecter
            if (user.IsUserDau)
            {
                return true;
            }
            // on bloque si SignatureElectroniqueTelefi3 est activee
            if (user.IsActif_BloquageSignatureElectroniqueTelefi3)
            {
                return false;
            }
            // sinon on lui permet de se connecter
            return true;
        }

        /// <summary>
        /// Differs from IsOkSe only for DAU users, who get false here; the two methods agree for
        /// everyone else.
        /// </summary>
        public static bool IsOkOldSe(this Utilisateur user)
        {
            // je suis DAU => l'ancien systeme ne s'applique pas
            if (user.IsUserDau)
            {
                // A DAU user is excluded before the block flag is read, so the flag has no effect
                // on the result for DAU users.
                return false;
            }
            // on bloque si SignatureElectroniqueTelefi3 est activee
            if (user.IsActif_BloquageSignatureElectroniqueTelefi3)
            {
                return false;
            }
            // sinon on lui permet de se connecter
            return true;
        }
    }
    /// <summary>
    /// Provider of TransfertDossier view models
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service, typeof(IViewModelProvider))]
    public class TransfertDossierViewModelProviderWizard : ViewModelProviderWizardBase
    {
        #region Constructor
        /// <summary>
        /// Constructor with dependency injection
        /// </summary>
        /// <param name="serviceLocator">Services locator</param>
        public TransfertDossierViewModelProviderWizard(IServiceLocator serviceLocator)
            : base(serviceLocator, "Transfert")
        {
        }

        #endregion
        #region methode
        /// <summary>
        /// The two transfer steps are yielded in this order, 01 before 02; adding a step means
        /// adding its checker here.
        /// </summary>
        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            yield return WithCustomChecker<TransfertDossier01Checker>();
            yield return WithCustomChecker<TransfertDossier02Checker>();
        }
        #endregion methode
    }
}
