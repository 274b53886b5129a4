/*
 * Registers, through the inversion-of-control attribute, one shared instance exposed as
 * IViewModelProvider, whose base class receives the service locator and the key "Tiers". Its only
 * logic is the list of openability checkers: each entry comes from the base's WithCustomChecker
 * for one checker type, grouped under Client, Co Contractant, Caution and financial information.
 */
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM.ViewModelsManagement;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Caution;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.CoContractant;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.InformationsFinancieres;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers
{
    /// <summary>
    /// Provider of GestionTiers view models
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Service, typeof(IViewModelProvider))]
    public class GestionTiersViewModelProviderWizard : ViewModelProviderWizardBase
    {
        #region Constructor

        /// <summary>
        /// Constructor with dependency injection
        /// </summary>
        /// <param name="serviceLocator">Services locator</param>
        public GestionTiersViewModelProviderWizard(IServiceLocator serviceLocator)
            : base(serviceLocator, "Tiers")
        {
        }

        #endregion
        #region methode
        /// <summary>
        /// As an iterator, the sequence is built lazily and afresh on each enumeration, so no
        /// checker is made until a caller walks it; the fourteen entries come out exactly in the
        /// order written.
        /// </summary>
        protected override IEnumerable<IViewModelOpenableChecker> GetOpenableViewModelCheckers()
        {
            // Client
            yield return WithCustomChecker<Tiers13Checker>();
            // Within each group the checker numbered 13, 14 or 15 is yielded before the
            // lower-numbered ones, so yield order is not numeric order.
            yield return WithCustomChecker<Tiers01Checker>();
            yield return WithCustomChecker<Tiers02Checker>();
            yield return WithCustomChecker<Tiers10Checker>();
            yield return WithCustomChecker<Tiers03Checker>();

            // Co Contractant
            yield return WithCustomChecker<Tiers14Checker>();
            yield return WithCustomChecker<Tiers04Checker>();
            yield return WithCustomChecker<Tiers05Checker>();
            yield return WithCustomChecker<Tiers11Checker>();

            // Caution
            yield return WithCustomChecker<Tiers15Checker>();
            yield return WithCustomChecker<Tiers06Checker>();
            yield return WithCustomChecker<Tiers07Checker>();
            yield return WithCustomChecker<Tiers12Checker>();

            // informations financieres
            yield return WithCustomChecker<Tiers08Checker>();

        }
        #endregion methode
    }
}
