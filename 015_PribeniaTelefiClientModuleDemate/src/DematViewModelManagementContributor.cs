/*
 * Registers the Dematerialisation module's view-model providers with the client's view-model
 * management. The attribute exposes one shared instance under IViewModelManagementContributor. The
 * constructor hands the service locator and the module key "Dematerialisation" to the base class.
 * GetViewModelProviders resolves two provider types from that locator.
 */
using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionAccord;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI
{
    [InversionOfControlComponent(
        ComponentLifeCycle.SingleInstance
        , ComponentServiceType.Specified
        , typeof(IViewModelManagementContributor)
    )]
    public class DematViewModelManagementContributor
        : ViewModelManagementContributorBase
    {
        public DematViewModelManagementContributor(
            IServiceLocator serviceLocator
        ) : base(
            serviceLocator
            , "Dematerialisation"
        )
        {
        }

        protected override IEnumerable<IViewModelProvider> GetViewModelProviders()
        {
            // The method is an iterator, so each provider is resolved only when the sequence is
            // enumerated, document providers first and then accord providers.
            yield return ServiceLocator.GetInstance<GestionDocViewModelProviderStatic>();
            yield return ServiceLocator.GetInstance<GestionAccordViewModelProviderStatic>();
        }
    }
}
