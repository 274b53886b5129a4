/*
 * Supplies the home screen's view-model provider. It passes the service locator and the string
 * "Accueil" to ViewModelProviderStaticBase and yields one openable-checker, for
 * AccueilHostViewModel.
 */
namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil
{
    using System.Collections.Generic;

    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;

    /// <summary>
    /// The attribute registers the class as a singleton exposed through IViewModelProvider, so one
    /// provider instance serves every resolution.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.PublicWithInterface, typeof(IViewModelProvider))]
    public class AccueilViewModelProviderStatic : ViewModelProviderStaticBase
    {
        #region Constructors and Destructors

        /// <inheritdoc/>
        public AccueilViewModelProviderStatic(IServiceLocator serviceLocator)
            : base(serviceLocator, "Accueil")
        {
        }

        #endregion

        #region Methods

        /// <inheritdoc/>
        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            // The yield makes this an iterator that returns exactly one element, built by the base
            // class's WithAlwaysOpenChecker. The sequence is produced afresh each time it is
            // enumerated.
            yield return this.WithAlwaysOpenChecker<AccueilHostViewModel>();
        }

        #endregion
    }
}
