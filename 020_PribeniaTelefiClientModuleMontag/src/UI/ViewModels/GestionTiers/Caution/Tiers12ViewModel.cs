/*
 * Drives the guarantor health-declaration screen. CompleteViewModelCustom makes the declaration
 * block visible under the same three conditions that Tiers12Checker uses to decide whether to open
 * this screen, and builds a heading from the guarantor's identity. GetMapping binds two model
 * flags to data in the request. TesterSelectionDES shows a waiting screen while it checks the live
 * request again. When the guarantor's declaration is not certified, it posts an informational
 * notice through the shell.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Caution
{
    using System.Collections.Generic;
    using Caliburn.PresentationFramework.Actions;
    using Pribenia.Telefi.Client.Infrastructure.Converter;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.MontageDossier.Services;
    using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Caution;

    /// <summary>
    /// Tiers12ViewModel View Model
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.ServiceLocationComponent)]
    public class Tiers12ViewModel : TiersDeclarationEtatSanteViewModelBase<Tiers12Model>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Tiers12ViewModel"/> class.
        /// </summary>
        /// <param name="telefiGlobalContext">ITelefiGlobalContext injected by Unity</param>
        /// <param name="generalRescueProvider">ITelefiGeneralRescueProvider injected by Unity</param>
        /// <param name="referentielRepository">IReferentielRepository injected by Unity</param>
        /// <param name="shellviewModel">IShellViewModel injected by Unity</param>
        /// <param name="montageDossierContext">MontageDossierContext injected by Unity</param>
        /// <param name="converterServices">ConverterServices injected by Unity</param>
        /// <param name="montageDossierViewModelCustomShutdown">MontageDossierViewModelCustomShutdown injected by Unity</param>
        public Tiers12ViewModel(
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

        /// <summary>
        /// Title property
        /// </summary>
        public string Titre { get; set; }

        /// <summary>
        /// Doit renvoyer la valeur de l'énumération afférente à l'écran
        /// </summary>
        protected override EcranValidateurType EcranValidateurType => EcranValidateurType.Tiers12;

        /// <summary>
        /// CompleteViewModelCustom legacy method
        /// </summary>
        /// <param name="demande">IDemande instance</param>
        /// <param name="model">Tiers12Model instance</param>
        protected override void CompleteViewModelCustom(IDemande demande, Tiers12Model model)
        {
            // The && chain short-circuits, so a missing guarantor stops evaluation before the
            // questionnaire metadata is read. Demande.Utilisateur must not be null, because it is
            // read first.
            model.EstVisibleDeclarationEtatSante = demande.Utilisateur.IsActif_DeclarationEtatDeSante
                                                   &&
                                                   demande.Caution != null
                                                   &&
                                                   demande.MetaDonneesQuestionnaireSante.
                                                   EstDeclarationEtatSanteRequiseCaution;

            // When the block is hidden, Titre is not assigned and keeps whatever value it already
            // had.
            if (model.EstVisibleDeclarationEtatSante)
            {
                // The civility label is optional, and with it the heading has three parts instead
                // of two.
                if (demande.Caution.Civilite != null)
                {
                    // For example, a civility label L, surname N and first name P give "L N P", in
                    // that order.
                    Titre = string.Format(
                        "{0} {1} {2}",
                        demande.Caution.Civilite.Libelle,
                        demande.Caution.Nom,
                        demande.Caution.Prenom);
                }
                else
                {
                    // Without a civility label, surname N and first name P give "N P".
                    Titre = string.Format(
                        "{0} {1}", demande.Caution.Nom, demande.Caution.Prenom);
                }
            }
        }

        /// <summary>
        /// GetMapping method
        /// </summary>
        /// <returns>IEnumerable of TelefiWithContextExtractionViewModelBase PropertyMapping</returns>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            // The senior flag is read from the prestation policy metadata for the guarantor, not
            // from the guarantor record itself.
            yield return
                this.MapProperty(m => m.EstSeniorDeclarationEtatSante,
                    d => d.MetaDonneesPolitiquePrestation
                        .ASelectionnerPrestationAssuranceDePersonneSeniorPourCaution);

            // The non-certified flag comes straight from the guarantor, so this mapping relies on
            // Demande.Caution being present.
            yield return
                this.MapProperty(m => m.DeclarationEtatSanteNonCertifiee,
                    d => d.Caution.DeclarationEtatSanteNonCertifiee);
        }

        /// <summary>
        /// TesterSelectionDES method
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void TesterSelectionDES()
        {
            // The try/finally closes the waiting screen even when a check or the notification call
            // throws, so the interface is not left blocked.
            try
            {
                // The waiting screen opens before any check, so it also opens and closes when the
                // conditions fail and nothing is posted.
                ShellViewModel.EcranAttenteDemarrer();


                // Like the visibility rule, this test uses the guarantor flag
                // EstDeclarationEtatSanteRequiseCaution.
                if (this.GestionnaireAffaireEnCours.Demande.Utilisateur.IsActif_DeclarationEtatDeSante
                    &&
                    this.GestionnaireAffaireEnCours.Demande.Caution != null
                    &&
                    this.GestionnaireAffaireEnCours.Demande.MetaDonneesQuestionnaireSante.
                        EstDeclarationEtatSanteRequiseCaution)
                {
                    // The list starts empty and gets at most one message.
                    List<string> informations = new List<string>();

                    // GetValueOrDefault treats an unset flag as false, so a null flag posts no
                    // message, just like a certified declaration.
                    if (this.GestionnaireAffaireEnCours.Demande.Caution.DeclarationEtatSanteNonCertifiee.GetValueOrDefault())
                    {
                        // The text warns that the client will have to fill in a health
                        // questionnaire.
                        informations.Add("Attention, un questionnaire de santé devra être rempli par le client.");
                    }

                    // Nulls are passed for errors and warnings, and the list goes in as
                    // information. The list is passed even when it is empty, which happens when
                    // the declaration is certified.
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, informations);
                }
            }
            finally
            {
                // This runs on every path and matches the EcranAttenteDemarrer call at the top of
                // the try block.
                ShellViewModel.EcranAttenteArreter();
            }
        }
    }
}
