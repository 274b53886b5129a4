/*
 * Answers both openability checks for the step-2 view model with true, whatever context is passed.
 * The tunnel navigation may therefore open step 2 both as a next screen and as a previous screen.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.IsImplementationOf)]
    public class SEModeTunnelEtape2Checker : SEModeTunnellCheckerBase<SEModeTunnelEtape2ViewModel>
    {
        public SEModeTunnelEtape2Checker(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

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
