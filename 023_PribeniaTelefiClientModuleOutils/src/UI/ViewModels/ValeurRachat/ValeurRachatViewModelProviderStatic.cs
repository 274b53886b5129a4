/*
 * Makes ValeurRachatViewModel openable under the "ValeurRachat" key: the base class gets the
 * service locator and that key, and the single checker yielded below lets the view model open in
 * every case.
 */
namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ValeurRachat
{
  using System.Collections.Generic;

  using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
  using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
  using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;

  [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.VisibilityChecker, typeof(IViewModelProvider))]
  public class ValeurRachatViewModelProviderStatic : ViewModelProviderStaticBase
  {
    #region Constructors and Destructors

    public ValeurRachatViewModelProviderStatic(IServiceLocator serviceLocator)
      : base(serviceLocator, "ValeurRachat")
    {
    }

    #endregion

    protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
    {
      yield return this.WithAlwaysOpenChecker<ValeurRachatViewModel>();
    }
  }
}
