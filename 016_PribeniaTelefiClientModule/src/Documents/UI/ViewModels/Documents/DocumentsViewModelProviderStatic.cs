/*
 * Registers the Document01 screen with view model management as the only view model of the
 * "Documents" provider. It is held as a singleton under IViewModelProvider.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Events;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Module.Documents.Resources;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.Documents.UI.ViewModels.Documents
{
  [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Closed, typeof(IViewModelProvider))]
  public class DocumentsViewModelProviderStatic : ViewModelProviderStaticBase
  { 

    /// <summary>
    /// The same "Documents" string is the first argument of the menu item's OpenScreen command.
    /// </summary>
    public DocumentsViewModelProviderStatic(IServiceLocator serviceLocator)
      : base(serviceLocator, "Documents")
    {
      
    }

    #region Surcharge
    protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
    {
      // A single checker is yielded, one that always allows Document01ViewModel to open.
      yield return this.WithAlwaysOpenChecker<Document01ViewModel>();
    }
    #endregion
  }
}
