/*
 * Registers the view model providers for the "Decision" screen with the view-model management
 * infrastructure; the base class receives the screen name, and GetViewModelProviders supplies the
 * providers.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.ScreenSpecific, typeof(IViewModelManagementContributor))]
    public class DecisionViewModelManagementContributor : ViewModelManagementContributorBase
    {
        public DecisionViewModelManagementContributor(IServiceLocator serviceLocator)
            : base(serviceLocator, "Decision")
        { }

        protected override IEnumerable<IViewModelProvider> GetViewModelProviders()
        {
            // Yields a single provider, resolved from the service locator each time the sequence
            // is enumerated.
            yield return ServiceLocator.GetInstance<DecisionViewModelProviderStatic>();
        }
    }
}
