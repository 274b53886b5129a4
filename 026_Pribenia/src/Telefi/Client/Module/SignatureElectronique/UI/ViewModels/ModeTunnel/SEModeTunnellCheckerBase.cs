/*
 * Common base for the tunnel step checkers. The generic parameter binds each checker to its step's
 * view model type, and the service locator is passed on to ViewModelOpenableCheckerBase.
 * Subclasses override the next-screen and previous-screen checks.
 */
namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel
{
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.Services;

    public abstract class SEModeTunnellCheckerBase<TViewModel> : ViewModelOpenableCheckerBase<TViewModel>
        where TViewModel : IViewModel
    {
        private readonly SignatureElectroniqueContext Context;

        protected SEModeTunnellCheckerBase(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }
    }
}
