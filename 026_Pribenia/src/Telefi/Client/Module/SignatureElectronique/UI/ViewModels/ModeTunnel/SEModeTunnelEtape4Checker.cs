/*
 * Opens the step-4 signature view model whether it is reached as the next screen or the previous
 * one, since both checks return true for any context.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel;

    #region Using

    #endregion

    [InversionOfControlComponent(ComponentLifeCycle.Session)]
    public class SEModeTunnelEtape4Checker : SEModeTunnellCheckerBase<SEModeTunnelEtape4ViewModel>
    {
        public SEModeTunnelEtape4Checker(IServiceLocator serviceLocator)
            : base(serviceLocator)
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
