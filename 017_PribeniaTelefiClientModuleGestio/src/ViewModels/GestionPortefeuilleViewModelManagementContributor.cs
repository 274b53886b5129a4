/*
 * Contributes view model providers to the view-model management infrastructure under the key
 * "GestionPortefeuille", which is passed to the base constructor. The overridden
 * GetViewModelProviders yields the portfolio provider and then the order provider, both resolved
 * from the service locator.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.AsSpecified, typeof(IViewModelManagementContributor))]
    public class GestionPortefeuilleViewModelManagementContributor : ViewModelManagementContributorBase
    {
        #region constructor

        public GestionPortefeuilleViewModelManagementContributor( IServiceLocator serviceLocator ) : base( serviceLocator, "GestionPortefeuille" )
        { }

        #endregion

        #region methods

        protected override IEnumerable<IViewModelProvider> GetViewModelProviders()
        {
            // This is an iterator, so each provider is resolved only when enumeration reaches it,
            // and it is resolved again on every new enumeration.
            yield return ServiceLocator.GetInstance<GestionPortefeuilleViewModelProviderStatic>();
            yield return ServiceLocator.GetInstance<GestionCommandeViewModelProviderStatic>();
        }

        #endregion
    }
}
