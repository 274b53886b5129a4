/*
 * Registers the provider for the "PertePecuniere" wizard as an IViewModelProvider service. It
 * passes the base class the service locator, that name and the MustBeInSpecificConfiguration
 * behavior, and supplies one custom checker to decide whether the screen can be opened.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.AssuranceAntiDecote;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.PertePecuniere
{
    [InversionOfControlComponent(componentServiceType: ComponentServiceType.ManagedService, serviceInterface: typeof(IViewModelProvider))]
    public class PertePecuniereViewModelProviderWizard : ViewModelProviderWizardBase
    {
        public PertePecuniereViewModelProviderWizard(IServiceLocator serviceLocator)
            : base(serviceLocator, "PertePecuniere", ViewModelWizardBehavior.MustBeInSpecificConfiguration)
        {
        }

        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            // Yields one checker, built by the base class from PertePecuniereChecker; as an
            // iterator, this body runs only when the sequence is enumerated.
            yield return this.WithCustomChecker<PertePecuniereChecker>();
        }
    }
}
