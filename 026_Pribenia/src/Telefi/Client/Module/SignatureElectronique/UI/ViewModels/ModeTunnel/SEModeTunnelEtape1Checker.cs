/*
 * Answers both of the tunnel navigation's openability checks for the step-1 view model with false,
 * whatever context is passed. By these checks, step 1 is never opened as a next screen or as a
 * previous screen.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.IsImplementationOf)]
    public class SEModeTunnelEtape1Checker : SEModeTunnellCheckerBase<SEModeTunnelEtape1ViewModel>
    {
        /// <summary>
        /// Registered per request. The service locator is only passed on to the base class.
        /// </summary>
        public SEModeTunnelEtape1Checker(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        protected override bool MustOpenViewModelAsNextScreen(object context)
        {
            return false;
        }

        protected override bool MustOpenViewModelAsPreviousScreen(object context)
        {
            return false;
        }
    }
}
