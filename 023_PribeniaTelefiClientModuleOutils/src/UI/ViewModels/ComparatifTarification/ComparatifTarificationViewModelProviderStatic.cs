/*
 * Registers the comparison screen under the name "ComparatifTarification" so that it can be opened
 * by name; the screen can be opened at any time.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.OutilsAideVente.ViewModels;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.ComparatifTarification
{
    /// <summary>
    /// Registered as a named singleton IViewModelProvider.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.NamedServices, ServiceTypes = typeof(IViewModelProvider))]
    public class ComparatifTarificationViewModelProviderStatic : ViewModelProviderStaticBase
    {
        public ComparatifTarificationViewModelProviderStatic(IServiceLocator serviceLocator)
            : base(serviceLocator, "ComparatifTarification")
        {
        }

        /// <summary>
        /// Returns a single checker that lets ComparatifTarificationViewModel always open, whatever
        /// the state.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            // Vue
            yield return WithAlwaysOpenChecker<ComparatifTarificationViewModel>();
        }
    }
}
