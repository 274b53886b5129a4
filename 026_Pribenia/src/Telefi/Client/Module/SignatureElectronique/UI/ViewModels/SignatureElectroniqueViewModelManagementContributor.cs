namespace Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels
{
    using System.Collections.Generic;

    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.ModeTunnel;
    using Pribenia.Telefi.Client.Module.SignatureElectronique.UI.ViewModels.SEEnLigne;

    /// <summary>
    /// This class is the Signature Electronique management contributor for the view models that must be openend when needed by the modules manager notification service.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.IsExtensionOf, typeof(IViewModelManagementContributor))]
    public class SignatureElectroniqueViewModelManagementContributor : ViewModelManagementContributorBase
    {
        #region Constructors

        /// <summary>
        /// Create a new intance of <see cref="SignatureElectroniqueViewModelManagementContributor"/>.
        /// </summary>
        /// <param name="serviceLocator">Services locator.</param>
        public SignatureElectroniqueViewModelManagementContributor(IServiceLocator serviceLocator)
            : base(serviceLocator, "SignatureElectronique")
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the view model providers.
        /// </summary>
        /// <returns>The providers.</returns>
        protected override IEnumerable<IViewModelProvider> GetViewModelProviders()
        {
            // Yields lazily, so each provider is resolved from the service locator only when the
            // base class enumerates it. The tunnel wizard provider comes before the online one,
            // and the order of the yields is the order in which they are offered.
            yield return ServiceLocator.GetInstance<SEModeTunnelViewModelProviderWizard>();
            // Both wizards are registered under the "SignatureElectronique" module name passed to
            // the base constructor.
            yield return ServiceLocator.GetInstance<SEEnLigneViewModelProviderWizard>();
        }

        #endregion
    }
}
