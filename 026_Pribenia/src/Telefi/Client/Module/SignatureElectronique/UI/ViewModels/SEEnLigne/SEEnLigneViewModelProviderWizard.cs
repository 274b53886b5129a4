/*
 * Registers the online-signature wizard as one shared IViewModelProvider under the key
 * "SEEnLigne", with checkers for two steps in order. It also defines a common checker base tied to
 * a view model type, and the checker for the first step. That checker is registered as its own
 * type and is resolved through WithCustomChecker.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.SEEnLigne
{
    [InversionOfControlComponent(
       ComponentLifeCycle.Singleton,
       ComponentServiceType.SpecificInterface,
       typeof(IViewModelProvider))]
    public class SEEnLigneViewModelProviderWizard : ViewModelProviderWizardBase
    {
        #region Constructeur

        public SEEnLigneViewModelProviderWizard(IServiceLocator serviceLocator)
            : base(serviceLocator, "SEEnLigne")
        {
        }

        #endregion Constructeur

        /// <summary>
        /// Only two steps take part in this wizard, first then second.
        /// </summary>
        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            yield return WithCustomChecker<SEEnLigneEtape1Checker>();
            yield return WithCustomChecker<SEEnLigneEtape2Checker>();
        }
    }

    /// <summary>
    /// Adds no behaviour of its own; it gives the online-signature checkers one common ancestor
    /// that takes the service locator.
    /// </summary>
    public abstract class SEEnLigneCheckerBase<TViewModel>
        : ViewModelOpenableCheckerBase<TViewModel>
        where TViewModel : IViewModel
    {
        protected SEEnLigneCheckerBase(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }
    }

    [InversionOfControlComponent(
         ComponentLifeCycle.Singleton,
         ComponentServiceType.Self)]
    public class SEEnLigneEtape1Checker
        : SEEnLigneCheckerBase<SEEnLigneEtape1ViewModel>
    {
        public SEEnLigneEtape1Checker(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        /// <summary>
        /// The context is ignored, so this checker always answers yes for opening the first step as
        /// the next screen and as the previous screen.
        /// </summary>
        protected override bool MustOpenViewModelAsNextScreen(object context)
        {
            return true;
        }

        protected override bool MustOpenViewModelAsPreviousScreen(object context)
        {
            return true;
        }
    }
}
