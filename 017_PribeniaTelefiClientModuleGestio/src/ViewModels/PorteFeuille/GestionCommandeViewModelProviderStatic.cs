/*
 * Registers a view model provider under the name "Commande". Its only openable-view-model checker
 * is an always-open checker for CommandeViewModel, built by a helper on the base class.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.Commande;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    [InversionOfControlComponent( ComponentLifeCycle.Transient, ComponentServiceType.AsSpecified, typeof( IViewModelProvider ) )]
    public class GestionCommandeViewModelProviderStatic : ViewModelProviderStaticBase
    {
        #region constructor

        public GestionCommandeViewModelProviderStatic( IServiceLocator serviceLocator ) : base( serviceLocator, "Commande" )
        { }

        #endregion

        #region methods

        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            // The iterator yields a single element, so this provider reports exactly one checker.
            yield return WithAlwaysOpenChecker<CommandeViewModel>();
        }

        #endregion
    }
}
