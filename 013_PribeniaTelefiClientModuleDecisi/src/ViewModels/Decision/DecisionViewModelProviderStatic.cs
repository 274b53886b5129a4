/*
 * Registers the decision module's screens with the shared view model provider under the name
 * "Decision". The base class obtains from GetOpenableViewModelCheckers the list of screens it may
 * open. All eight screens listed use an always-open checker, so none depends on a condition.
 */
namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;

    /// <summary>
    /// Classe gérant l'ouverture des viewModel du module de decision
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Default, ComponentServiceType.LoadedAnyServicesTask, typeof(IViewModelProvider))]
    public class DecisionViewModelProviderStatic : ViewModelProviderStaticBase
    {
        #region Constructors

        /// <summary>
        /// The module name "Decision" is passed to the base class together with the service
        /// locator.
        /// </summary>
        public DecisionViewModelProviderStatic(IServiceLocator serviceLocator)
            : base(serviceLocator, "Decision")
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Being an iterator, this builds the checkers only when the base enumerates it, and builds
        /// fresh ones on each enumeration.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            yield return this.WithAlwaysOpenChecker<DecisionMainViewModel>();
            yield return this.WithAlwaysOpenChecker<DecisionDetailsAnterioriteViewModel>();
            yield return this.WithAlwaysOpenChecker<DecisionDetailsCotationViewModel>();
            yield return this.WithAlwaysOpenChecker<GestionEnquetesViewModel>();
            yield return this.WithAlwaysOpenChecker<GestionDecisionsViewModel>();
            yield return this.WithAlwaysOpenChecker<ValidationBeneficiairesEffectifsViewModel>();
            yield return this.WithAlwaysOpenChecker<DecisionCommentaireAgenceViewModel>();
            yield return this.WithAlwaysOpenChecker<GestionNotesViewModel>();
        }

        #endregion Methods
    }
}
