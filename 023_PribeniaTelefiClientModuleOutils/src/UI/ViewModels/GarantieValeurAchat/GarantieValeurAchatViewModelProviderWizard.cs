/*
 * Supplies the "GarantieValeurAchat" screen as a wizard step flagged Mandatory, with one custom
 * checker deciding whether it can open.
 */
namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.GarantieValeurAchat
{
    #region namespace

    using System.Collections.Generic;

    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
    using Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels.AssuranceAntiDecote;

    #endregion

    /// <summary>
    /// Registered with a transient life cycle as a single service under IViewModelProvider.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Single, typeof(IViewModelProvider))]
    public class GarantieValeurAchatViewModelProviderWizard : ViewModelProviderWizardBase
    {
        /// <summary>
        /// The screen key and wizard behaviour are fixed here, so callers pass only the service
        /// locator.
        /// </summary>
        public GarantieValeurAchatViewModelProviderWizard(IServiceLocator serviceLocator)
            : base(serviceLocator, "GarantieValeurAchat", ViewModelWizardBehavior.Mandatory)
        {
        }

        /// <summary>
        /// Retourne les contrôleurs d'ouverture du view model
        /// </summary>
        /// <returns> Un enumerator qui permet de parcourir la collection </returns>
        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            // This is the only checker this override yields, so GarantieValeurAchatChecker alone
            // decides whether the screen opens.
            yield return base.WithCustomChecker<GarantieValeurAchatChecker>();
        }
    }
}
