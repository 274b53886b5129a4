/*
 * Exposes the waiting screen to view-model management under the name "FenetreAttente". Its single
 * checker is built by WithAlwaysOpenChecker for FenetreAttenteViewModel.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;

namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.FenetreAttente
{
    [InversionOfControlComponent(ComponentLifeCycle.Permanent, ComponentServiceType.Self, typeof (IViewModelProvider))]
    public class FenetreAttenteViewModelProviderStatic : ViewModelProviderStaticBase
    {
        public FenetreAttenteViewModelProviderStatic(IServiceLocator serviceLocator) : base(serviceLocator, "FenetreAttente")
        {
        }

        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            // This is the only checker, so this provider offers FenetreAttenteViewModel alone.
            yield return WithAlwaysOpenChecker<FenetreAttenteViewModel>();
        }
    }
}
