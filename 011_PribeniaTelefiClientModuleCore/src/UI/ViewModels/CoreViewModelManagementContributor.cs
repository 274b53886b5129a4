/*
 * Registers the Core module's view-model providers under the name "Core". The waiting-screen,
 * authentication and home providers are resolved from the service locator.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Authentification;
using Pribenia.Telefi.Client.Module.Core.UI.ViewModels.FenetreAttente;

namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels
{
    [InversionOfControlComponent (ComponentLifeCycle.Permanent, ComponentServiceType.Self, typeof(IViewModelManagementContributor))]
    public class CoreViewModelManagementContributor : ViewModelManagementContributorBase
    {

        public CoreViewModelManagementContributor(IServiceLocator serviceLocator) : base(serviceLocator, "Core")
        {
        }

        /// <summary>
        /// Providers are resolved lazily, as the sequence is enumerated, in this order: waiting
        /// screen, authentication, home. Each new enumeration calls GetInstance again.
        /// </summary>
        protected override IEnumerable<IViewModelProvider> GetViewModelProviders()
        {
            yield return ServiceLocator.GetInstance<FenetreAttenteViewModelProviderStatic>();
            yield return ServiceLocator.GetInstance<AuthenticationViewModelProviderStatic>();
            yield return ServiceLocator.GetInstance<AccueilViewModelProviderStatic>();
        }
    }
}
