/*
 * Adds the Documents view model provider to view model management under the "Documents" key,
 * resolving the provider from the service locator each time the providers are enumerated.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.Documents.UI.ViewModels.Documents;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.ProfessionFM.UI
{
  [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Closed, typeof(IViewModelManagementContributor))]
  public class DocumentsViewModelManagementContributor : ViewModelManagementContributorBase
  {

    #region Constructeur


    public DocumentsViewModelManagementContributor(IServiceLocator serviceLocator)
        : base(serviceLocator, "Documents")
    {
      
    }




    #endregion

    protected override IEnumerable<IViewModelProvider> GetViewModelProviders()
    {
      // Because the provider is registered as a singleton, each enumeration yields the same
      // instance.
      yield return ServiceLocator.GetInstance<DocumentsViewModelProviderStatic>();
    }



  }
}
