/*
 * Answers both openability checks for the step-3 view model with true and ignores the context. The
 * tunnel navigation may therefore open step 3 whenever it asks for a next or a previous screen.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;

    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.IsImplementationOf)]
    public class SEModeTunnelEtape3Checker : SEModeTunnellCheckerBase<SEModeTunnelEtape3ViewModel>
    {
        public SEModeTunnelEtape3Checker(IServiceLocator serviceLocator) : base(serviceLocator)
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
