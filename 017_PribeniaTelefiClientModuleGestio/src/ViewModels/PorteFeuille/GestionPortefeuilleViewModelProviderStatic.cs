/*
 * Registers the view-model provider for the module named "GestionPortefeuille" and lists the seven
 * portfolio screens it can open. Each screen gets an always-open checker, so none is gated by a
 * condition here. The container creates one provider per usage. The module name also matters in
 * PortefeuilleCustomShutDownViewModel.NeedToAskQuestion, which never asks its question for a
 * target inside this module.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;

using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    [InversionOfControlComponent(ComponentLifeCycle.OneInstancePerUsage, ComponentServiceType.ViewModelProvider, typeof(IViewModelProvider))]
    public class GestionPortefeuilleViewModelProviderStatic : ViewModelProviderStaticBase
    {
        /// <summary>
        /// The module name passed to the base must match the literal that NeedToAskQuestion
        /// compares against. Otherwise moves between these screens would be checked as if they left
        /// the module.
        /// </summary>
        public GestionPortefeuilleViewModelProviderStatic(IServiceLocator serviceLocator) : base(serviceLocator, "GestionPortefeuille")
        {

        }

        /// <summary>
        /// The checkers are yielded lazily, one per screen type. Adding a screen to the module
        /// means adding a line here.
        /// </summary>
        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            yield return WithAlwaysOpenChecker<Portefeuille01ViewModel>();
            yield return WithAlwaysOpenChecker<PorteFeuilleModifierGestionViewModel>();
            yield return WithAlwaysOpenChecker<Portefeuille02ViewModel>();
            yield return WithAlwaysOpenChecker<GestionEvenementsViewModel>();
            yield return WithAlwaysOpenChecker<GestionEnvoiDevisViewModel>();
            yield return WithAlwaysOpenChecker<GestionNotesViewModel>();
            yield return WithAlwaysOpenChecker<GestionMandatViewModel>();
        }
    }
}
