/*
 * Registers the tunnel-mode wizard as one shared IViewModelProvider under the key "ModeTunnel".
 * The base class uses the service locator to resolve steps. It asks this provider for one
 * openability checker per step, yielded lazily in step order one to four.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel
{
    [InversionOfControlComponent(
        ComponentLifeCycle.Singleton,
        ComponentServiceType.SpecificInterface,
        typeof(IViewModelProvider))]
    public class SEModeTunnelViewModelProviderWizard : ViewModelProviderWizardBase
    {
        #region Constructeur

        public SEModeTunnelViewModelProviderWizard(IServiceLocator serviceLocator)
            : base(serviceLocator, "ModeTunnel")
        {
        }

        #endregion Constructeur

        /// <summary>
        /// Order matters here because the checkers are listed from the first wizard step to the
        /// last.
        /// </summary>
        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            yield return WithCustomChecker<SEModeTunnelEtape1Checker>();
            yield return WithCustomChecker<SEModeTunnelEtape2Checker>();
            yield return WithCustomChecker<SEModeTunnelEtape3Checker>();
            yield return WithCustomChecker<SEModeTunnelEtape4Checker>();
        }
    }
}
