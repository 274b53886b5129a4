/*
 * Declares which view models of the "Commun" group, the key passed to the base class, may be
 * opened. Each of the three listed view models is paired with the checker that
 * WithAlwaysOpenChecker returns for it.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun
{
    /// <summary>
    /// A new provider is built per dependency and registered only as IViewModelProvider, not under
    /// its concrete type.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.InstancePerDependency, ComponentServiceType.SpecificService, typeof(IViewModelProvider))]
    public class CommunViewModelProviderStatic : ViewModelProviderStaticBase
    {
        public CommunViewModelProviderStatic(IServiceLocator serviceLocator)
            : base(serviceLocator, "Commun")
        {
        }

        /// <summary>
        /// The checkers are produced lazily, in this order, each time the sequence is enumerated,
        /// so adding a view model to the group means adding a yield line here.
        /// </summary>
        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            yield return WithAlwaysOpenChecker<ImpressionViewModel>();
            yield return WithAlwaysOpenChecker<SauvegardeViewModel>();
            yield return WithAlwaysOpenChecker<GestionNotesViewModel>();
        }
    }
}
