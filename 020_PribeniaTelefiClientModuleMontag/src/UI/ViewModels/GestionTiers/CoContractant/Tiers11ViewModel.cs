/*
 * Decides whether the co-contractor health-declaration screen takes part in the forward and
 * backward navigation of the file-building flow, and drives that screen. The checker and the view
 * model's setup and action each test the same three-part condition: the user's health-declaration
 * switch, a co-contractor being present and the questionnaire metadata requiring a declaration for
 * it. When the condition holds, the view model shows the declaration section with a title naming
 * the co-contractor, maps two model properties to the request, and on demand raises a warning if
 * the declaration is not certified.
 */
#region

using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.CoContractant;

#endregion

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTiers.CoContractant
{
    [InversionOfControlComponent(ComponentLifeCycle.PerInterface, ComponentServiceType.Service)]
    public class Tiers11Checker : MontageDossierCherckerBase<Tiers11ViewModel>
    {
        private readonly IReferentielRepository ReferentielRepository;

        public Tiers11Checker(IServiceLocator serviceLocator, MontageDossierContext montageDossierContext, IReferentielRepository referentielRepository)
            : base(serviceLocator, montageDossierContext)
        {
            // A missing repository is rejected at construction rather than surfacing later as a
            // null dereference.
            if (referentielRepository == null)
                throw new ArgumentNullException("referentielRepository");

            ReferentielRepository = referentielRepository;
        }

        /// <summary>
        /// The tests short-circuit in order: with the user's switch off the result is false at
        /// once, and the metadata flag is read only once a co-contractor exists.
        /// </summary>
        private static bool EstDeclarationEtatDeSanteRequise(GestionnaireAffaire gestionnaireAffaire)
        {
            if (!gestionnaireAffaire.Demande.Utilisateur.IsActif_DeclarationEtatDeSante)
                return false;

            // controle coContractant
            if (gestionnaireAffaire.Demande.CoContractant != null && gestionnaireAffaire.Demande.MetaDonneesQuestionnaireSante.EstDeclarationEtatSanteRequiseCoContractant)
                return true;

            return false;
        }

        /// <summary>
        /// The same rule serves both directions, so the screen is either in the path both ways or
        /// skipped both ways.
        /// </summary>
        protected override bool MustOpenViewModelAsNextScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return EstDeclarationEtatDeSanteRequise(gestionnaireAffaire);
        }

        protected override bool MustOpenViewModelAsPreviousScreen(GestionnaireAffaire gestionnaireAffaire)
        {
            return EstDeclarationEtatDeSanteRequise(gestionnaireAffaire);
        }
    }

    [InversionOfControlComponent(ComponentLifeCycle.PerInterface, ComponentServiceType.Service)]
    public class Tiers11ViewModel : TiersDeclarationEtatSanteViewModelBase<Tiers11Model>
    {
        public Tiers11ViewModel(ITelefiGlobalContext telefiGlobalContext, ITelefiGeneralRescueProvider generalRescueProvider, IReferentielRepository referentielRepository, IShellViewModel shellviewModel, MontageDossierContext montageDossierContext, ConverterServices converterServices, MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown)
            : base(telefiGlobalContext, generalRescueProvider, referentielRepository, shellviewModel, montageDossierContext, converterServices, montageDossierViewModelCustomShutdown)
        {
        }

        #region Properties

        public string Titre { get; set; }

        protected override EcranValidateurType EcranValidateurType
        {
            get { return EcranValidateurType.Tiers11; }
        }

        #endregion

        #region Methods

        protected override void CompleteViewModelCustom(Interfaces.Modules.OrchestrationTarification.Objects.IDemande demande, Tiers11Model model)
        {
            // Matches the checker's rule, so the section is visible exactly when the checker puts
            // this screen in the navigation path.
            model.EstVisibleDeclarationEtatSante = demande.Utilisateur.IsActif_DeclarationEtatDeSante && demande.CoContractant != null && demande.MetaDonneesQuestionnaireSante.EstDeclarationEtatSanteRequiseCoContractant;

            if (model.EstVisibleDeclarationEtatSante)
            {
                // With civility "C", surname "N" and first name "P" the title is "C N P"; with no
                // civility it is "N P". When the section is hidden, Titre is left at whatever
                // value it already had.
                Titre = demande.CoContractant.Civilite == null ? demande.CoContractant.Nom + " " + demande.CoContractant.Prenom : demande.CoContractant.Civilite.Libelle + " " + demande.CoContractant.Nom + " " + demande.CoContractant.Prenom;
            }
        }

        protected override IEnumerable<PropertyMapping> GetMapping()
        {
            // Each mapping pairs a model property with the request value it reflects; the second
            // reads through CoContractant, which the request may lack when the section is hidden.
            yield return MapProperty(m => m.EstSeniorDeclarationEtatSante, d => d.MetaDonneesPolitiquePrestation.ASelectionnerPrestationAssuranceDePersonneSeniorPourCoContractant);

            yield return MapProperty(m => m.DeclarationEtatSanteNonCertifiee, d => d.CoContractant.DeclarationEtatSanteNonCertifiee);
        }

        #endregion

        #region Actions

        [Caliburn.PresentationFramework.Actions.AsyncAction(BlockInteraction = true)]
        public void TesterSelectionDES()
        {
            try
            {
                // Starting the wait screen inside the try means the finally block dismisses it
                // even if a check or notification throws.
                ShellViewModel.EcranAttenteDemarrer();

                if (GestionnaireAffaireEnCours.Demande.Utilisateur.IsActif_DeclarationEtatDeSante && GestionnaireAffaireEnCours.Demande.CoContractant != null && GestionnaireAffaireEnCours.Demande.MetaDonneesQuestionnaireSante.EstDeclarationEtatSanteRequiseCoContractant)
                {
                    var messagesAvertissement = new List<string>();

                    // GetValueOrDefault treats an unset flag as false, so the warning appears only
                    // when the declaration is explicitly marked non-certified.
                    if (GestionnaireAffaireEnCours.Demande.CoContractant.DeclarationEtatSanteNonCertifiee.GetValueOrDefault())
                    {
                        messagesAvertissement.Add("Attention, un questionnaire de santé devra être rempli par le client.");
                    }

                    // Null is passed for errors and information, and the warning list is empty
                    // when the declaration is certified.
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, messagesAvertissement);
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
