/*
 * Registers the agreement screens with view-model management under the key "GestionAccord",
 * offering AccordViewModel as a screen that can always be opened.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionAccord
{
    using System.Collections.Generic;

    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;

    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Service, typeof(IViewModelProvider))]
    public class GestionAccordViewModelProviderStatic : ViewModelProviderStaticBase
    {
        public GestionAccordViewModelProviderStatic(IServiceLocator serviceLocator)
            : base(serviceLocator, "GestionAccord")
        {
        }

        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            // This is the only screen offered, and its always-open checker places no condition on
            // opening it.
            yield return this.WithAlwaysOpenChecker<AccordViewModel>();
        }
    }
}
