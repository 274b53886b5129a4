/*
 * Fills and drives the Tiers10 screen, where the contractant's health declaration is shown.
 * CompleteViewModelCustom takes the demande and the model and decides visibility with the same
 * three conditions as Tiers10Checker. It then builds the Titre heading and posts a warning when
 * the declaration is uncertified. GetMapping pairs two model flags with demande properties, and
 * TesterSelectionDES repeats the check on the current business file, posting the same text as
 * information. Each path that starts the wait screen stops it in a finally block.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.Client
{
    #region Using Directives

    using System.Collections.Generic;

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
    using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client;

    using Caliburn.PresentationFramework.Actions;

    #endregion

    #region Imported Types

    using EcranValidateurType = Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans.EcranValidateurType;

    #endregion

    /// <summary>
    /// Encapsule les informations de tiers 10 d'une affaire (détenues par un
    /// Gestionnaire d'Affaire).
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.ViewModel)]
    public class Tiers10ViewModel : TiersDeclarationEtatSanteViewModelBase<Tiers10Model>
    {
        /// <summary>
        /// Heading built from the contractant's civility, surname and first name. It is written
        /// only when the declaration section is visible, so otherwise this singleton keeps whatever
        /// value an earlier call set.
        /// </summary>
        public string Titre { get; set; }

        #region Constructeurs

        public Tiers10ViewModel(
            ITelefiGlobalContext telefiGlobalContext,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IReferentielRepository referentielRepository,
            IShellViewModel shellviewModel,
            MontageDossierContext montageDossierContext,
            ConverterServices converterServices,
            MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown)
            : base(
                  telefiGlobalContext,
                  generalRescueProvider,
                  referentielRepository,
                  shellviewModel,
                  montageDossierContext,
                  converterServices,
                  montageDossierViewModelCustomShutdown)
        {
        }

        #endregion

        /// <summary>
        /// Identifies this screen as Tiers10 to the screen-validation member the base class
        /// declares.
        /// </summary>
        protected override EcranValidateurType EcranValidateurType => EcranValidateurType.Tiers10;

        #region Méthodes Protegées

        [AsyncAction(BlockInteraction = true)]
        protected override void CompleteViewModelCustom(IDemande demande, Tiers10Model model)
        {
            // Started before the try, so the finally block runs only once the wait screen has
            // actually been started.
            ShellViewModel.EcranAttenteDemarrer();
            try
            {
                // The short-circuit order checks Contractant for null before the branch below uses
                // it. A false result leaves Titre and the notification zone as they are.
                model.EstVisibleDeclarationEtatSante = demande.Utilisateur.IsActif_DeclarationEtatDeSante && demande.Contractant != null && demande.MetaDonneesQuestionnaireSante.EstDeclarationEtatSanteRequiseContractant;
                if (model.EstVisibleDeclarationEtatSante)
                {
                    // Civility is optional: with it the heading reads "Libelle Nom Prenom",
                    // without it just "Nom Prenom", with no leading space.
                    if (demande.Contractant.Civilite != null)
                    {
                        Titre = $"{demande.Contractant.Civilite.Libelle} {demande.Contractant.Nom} {demande.Contractant.Prenom}";
                    }
                    else
                    {
                        Titre = $"{demande.Contractant.Nom} {demande.Contractant.Prenom}";
                    }

                    var messageAffichageDeclarationNonCertifiee = new List<string>();
                    // A null flag counts as certified, so the list passed on stays empty.
                    if (demande.Contractant.DeclarationEtatSanteNonCertifiee ?? false)
                    {
                        messageAffichageDeclarationNonCertifiee.Add("Attention, un questionnaire de santé devra être rempli par le client.");
                    }

                    // Here the text goes in as a warning, whereas TesterSelectionDES sends the
                    // same text as information.
                    this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(avertissements: messageAffichageDeclarationNonCertifiee);
                }
            }

            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Lazily yields two pairings between Tiers10Model properties and paths in the demande. The
        /// first takes the senior flag from the benefit-policy metadata, and the second takes the
        /// uncertified flag from the contractant, the same value that triggers the warning message.
        /// </summary>
        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            yield return this.MapProperty(m => m.EstSeniorDeclarationEtatSante, d => d.MetaDonneesPolitiquePrestation.ASelectionnerPrestationAssuranceDePersonneSeniorPourContractant);
            yield return this.MapProperty(m => m.DeclarationEtatSanteNonCertifiee, d => d.Contractant.DeclarationEtatSanteNonCertifiee);
        }

        [AsyncAction(BlockInteraction = true)]
        public void TesterSelectionDES()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                if (GestionnaireAffaireEnCours.Demande.Utilisateur.IsActif_DeclarationEtatDeSante && GestionnaireAffaireEnCours.Demande.Contractant != null && GestionnaireAffaireEnCours.Demande.MetaDonneesQuestionnaireSante.EstDeclarationEtatSanteRequiseContractant)
                {
                    var messageAffichageDeclarationNonCertifiee = new List<string>();
                    if (GestionnaireAffaireEnCours.Demande.Contractant.DeclarationEtatSanteNonCertifiee ?? false)
                    {
                        messageAffichageDeclarationNonCertifiee.Add("Attention, un questionnaire de santé devra être rempli par le client.");
                    }

                    this.ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(informations: messageAffichageDeclarationNonCertifiee);
                }
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }
        #endregion
    }
}
