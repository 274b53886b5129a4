/*
 * Registers a tariff wizard provider as an IViewModelProvider with hierarchy lifetime, built on
 * the wizard base with the key "Tarification" and the service locator it receives.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    [InversionOfControlComponent(
        ComponentLifeCycle.Hierarchy, ComponentServiceType.Interface, typeof (IViewModelProvider))]
    public class GestionTarificationViewModelProviderWizard : ViewModelProviderWizardBase
    {
        public GestionTarificationViewModelProviderWizard(IServiceLocator serviceLocator)
            : base(serviceLocator, "Tarification")
        {
        }

        /// <summary>
        /// The checkers are produced lazily, each wrapped by WithCustomChecker, in a fixed order:
        /// Tarification01, then TarificationArgus01, then Tarification02.
        /// </summary>
        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            yield return WithCustomChecker<Tarification01Checker>();
            yield return WithCustomChecker<TarificationArgus01Checker>();
            yield return WithCustomChecker<Tarification02Checker>();
        }
    }
}
