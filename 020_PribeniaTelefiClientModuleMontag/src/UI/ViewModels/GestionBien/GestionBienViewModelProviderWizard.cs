/*
 * Supplies the checkers for the "Bien" screens of the wizard and is registered as a transient
 * IViewModelProvider. The constructor passes the service locator and the "Bien" key to the base
 * class. GetOpenableViewModelCheckers yields one checker per screen, each wrapped by
 * WithCustomChecker.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Auto;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Loisir;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien.Moto;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionBien
{
    /// <summary>
    /// Fournisseur de <see cref="IViewModel"/>s de l'écran de gestion du bien.
    /// </summary>
    [InversionOfControlComponent(
        ComponentLifeCycle.Transient, ComponentServiceType.AllInterfaces, typeof(IViewModelProvider))]
    public class GestionBienViewModelProviderWizard : ViewModelProviderWizardBase
    {
        #region Constructors

        /// <summary>
        /// Nothing is stored here; the service locator and the "Bien" key go straight to the base
        /// class.
        /// </summary>
        public GestionBienViewModelProviderWizard(IServiceLocator serviceLocator)
            : base(serviceLocator, "Bien")
        {
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            // Because of yield return, checkers are created lazily in the listed order, and again
            // on every new enumeration.
            yield return WithCustomChecker<Bien01AutoChecker>();
            yield return WithCustomChecker<Bien01MotoChecker>();
            yield return WithCustomChecker<Bien01LoisirChecker>();
            yield return WithCustomChecker<Bien02AutoChecker>();
            yield return WithCustomChecker<BienArgus01AutoChecker>();
            yield return WithCustomChecker<BienArgus02AutoChecker>();
        }

        #endregion
    }
}
