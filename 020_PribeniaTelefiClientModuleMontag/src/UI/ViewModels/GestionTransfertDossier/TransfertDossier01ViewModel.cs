/*
 * Declares the view model of the first Transfert screen; it adds nothing to
 * MontageDossierViewModelBase, typed on TransfertDossier01Model, except the validator type it
 * reports. The attribute registers it as a transient component under the services it implements.
 * The constructor forwards its seven dependencies unchanged to the base.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTransfertDossier
{
    using Pribenia.Telefi.Client.Infrastructure.Converter;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

    using MontageDossier.Services;
    using Services.GestionValidationEcrans;

    using MontageDossier.UI.Models.GestionTransfertDossier;

    /// <summary>
    /// Premier écran de l'assistant Transfert : ouvert par <see cref="TransfertDossier01Checker"/> une fois la
    /// tarification, le bien et les tiers valides, avant l'écran de transfert vers l'agence (TransfertDossier02).
    /// </summary>
    [InversionOfControlComponent(
        ComponentLifeCycle.Transient,
        ComponentServiceType.ComponentImplementsItsServices)]
    public class TransfertDossier01ViewModel
        : MontageDossierViewModelBase<TransfertDossier01Model>
    {
        #region Constructors (1)

        /// <summary>
        /// The base constructor receives every dependency in the same order. This class keeps no
        /// field of its own and adds no null check.
        /// </summary>
        public TransfertDossier01ViewModel(
            ITelefiGlobalContext telefiGlobalContext,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IReferentielRepository referentielRepository,
            IShellViewModel shellviewModel,
            MontageDossierContext montageDossierContext,
            ConverterServices converterServices,
            MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown)
            : base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel, montageDossierContext, converterServices, montageDossierViewModelCustomShutdown)
        {
        }

        #endregion Constructors

        /// <summary>
        /// This value is the only thing that sets this view model apart from its base. Whatever the
        /// base does with EcranValidateurType uses Transfert01 for this screen.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType { get { return EcranValidateurType.Transfert01; } }
    }
}
