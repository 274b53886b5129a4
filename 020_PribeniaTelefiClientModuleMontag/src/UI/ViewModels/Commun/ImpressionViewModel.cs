/*
 * View model for a print screen that decides whether a quote can be printed, collects option
 * values for price-tag printing and returns to the screen that opened it. CompleteViewModelCustom
 * sets PeutImprimer and the default validity duration from the demande's contractant and the
 * referential. ImprimerDevis and ImprimerPrix read that state and the option dictionary, then hand
 * the work to GestionnaireAffaireEnCours behind a waiting screen. SetPresenterAppelant must be
 * called before Fermer or FermerImpressionDevis, because both navigate using the stored caller
 * path.
 */
using System;
using System.Collections.Generic;
using Caliburn.PresentationFramework.ApplicationModel;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services.GestionValidationEcrans;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.Commun
  {
    [InversionOfControlComponent( ComponentLifeCycle.PerResolve, ComponentServiceType.ImplementedInterfaces )]
    public class ImpressionViewModel : MontageDossierViewModelBase<ImpressionModel>
      {
        #region attribut
        private readonly ITelefiGlobalContext TelefiGlobalContext;
        private bool                          _estUnContractantEntreprise;
        /// <summary>
        /// Set by CompleteViewModelCustom and checked by ImprimerDevis before any quote is printed.
        /// </summary>
        private bool _PeutImprimer;
        #endregion

        #region Constructeur
        public ImpressionViewModel( ITelefiGlobalContext           telefiGlobalContext,
                                    ITelefiGeneralRescueProvider   generalRescueProvider,
                                    IReferentielRepository         referentielRepository,
                                    IShellViewModel                shellviewModel,
                                    MontageDossierContext          montageDossierContext,
                                    ConverterServices              converterServices,
                                    MontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown) :
          base( telefiGlobalContext, generalRescueProvider, referentielRepository,shellviewModel, montageDossierContext,
              converterServices,montageDossierViewModelCustomShutdown)
          {
            // The base constructor has already received this argument, so a null value is rejected
            // only after the base constructor has run.
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException(nameof(telefiGlobalContext));
            }

            TelefiGlobalContext     = telefiGlobalContext;
            MenuNavigationEstVisible = false;
          }
        #endregion

        #region Propriétés
        public bool EstUnContractantEntreprise
          {
            get { return _estUnContractantEntreprise; }
            // Equal values are ignored, so no change notification is raised when the contractant
            // kind stays the same.
            private set
              {
                if (_estUnContractantEntreprise == value)
                    return;
                _estUnContractantEntreprise = value;
                NotifyOfPropertyChange( () => EstUnContractantEntreprise );
              }
          }

        public Dictionary<string,string> Options { get; set; }
        /// <summary>
        /// Both properties short-circuit, so GestionnaireAffaireEnCours is only dereferenced when
        /// AGestionnaireAffaireEnCours is true.
        /// </summary>
        public bool PeutEditerDevis => AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.Demande.Utilisateur.IsActif_EditerDevis;
        public bool PeutEditerPortePrix => AGestionnaireAffaireEnCours && GestionnaireAffaireEnCours.Demande.Utilisateur.IsActif_EditerPortePrix;
        public bool PeutImprimer
          {
            get { return _PeutImprimer; }
            // Unlike EstUnContractantEntreprise, every assignment raises a notification, even when
            // the value is unchanged.
            set
              { _PeutImprimer = value;
                NotifyOfPropertyChange(() => PeutImprimer);
              }
          }

        #endregion

        #region Propriétés protégées
        protected override EcranValidateurType EcranValidateurType => EcranValidateurType.Impression;
        #endregion

        #region Propriétés privées
        private ViewModelPath ViewModelPathAppelant { get; set; }
        #endregion

        #region Méthodes publiques
        /// <summary>
        /// Creates the dictionary on first use, then adds or overwrites. For example,
        /// AddOption("a","1") followed by AddOption("a","2") leaves one entry with value "2". A
        /// null name throws ArgumentNullException from the dictionary.
        /// </summary>
        public void AddOption(string name, string value)
        {
            if (Options == null)
                Options = new Dictionary<string, string>();

            if(!Options.ContainsKey(name))
            { 
                Options.Add(name, value);
            }
            else
            {
                Options[name] = value;
            }
        }

        public void Fermer()
          {
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
            // Throws if SetPresenterAppelant was never called, since ViewModelPathAppelant is then
            // null.
            ShellViewModel.OpenScreen( ViewModelPathAppelant.ModuleName, ViewModelPathAppelant.DomainName, ViewModelPathAppelant.ViewModelName );
          }

        public void FermerImpressionDevis()
        {
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
            ShellViewModel.OpenScreen(ViewModelPathAppelant.ModuleName, ViewModelPathAppelant.DomainName, ViewModelPathAppelant.ViewModelName);
        }

        [AsyncAction( BlockInteraction = true )]
        public void ImprimerDevis() 
          {
            // Nothing is printed when the contractant's name fields were found empty or the
            // contractant type matched neither branch in CompleteViewModelCustom.
            if (PeutImprimer)
            {
                try
                {
                    ShellViewModel.EcranAttenteDemarrer();         
                    // Uses the validity duration that CompleteViewModelCustom initialised from the
                    // referential default.
                    GestionnaireAffaireEnCours.EditerDevisTarificationEnCours(Model.DureeValidite);
                    // Notifications are cleared only after a successful print. The finally block
                    // still stops the waiting screen if printing throws, and the exception
                    // propagates.
                    ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                }
                finally
                {
                    ShellViewModel.EcranAttenteArreter();
                }
            }
          }

        [AsyncAction(BlockInteraction = true)]
        public void ImprimerPrix()
          {
            try
              {
                ShellViewModel.EcranAttenteDemarrer();

                // Only the dictionary values are sent, and option names are ignored. With null or
                // empty Options an empty list is passed. Unlike ImprimerDevis, PeutImprimer is not
                // checked here.
                List<string> listOfIds = new List<string>();
                if ( Options != null )
                  {
                    foreach(var item in Options)
                      {
                        listOfIds.Add( item.Value );
                      }
                  }
                GestionnaireAffaireEnCours.EditerPortePrixTarificationEnCours(listOfIds);
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                }
              finally
                {
                ShellViewModel.EcranAttenteArreter();
              }
           }

        /// <summary>
        /// Méthode appellé depuis le presenter pour conserver le paramètre de retour
        /// </summary>
        public void SetPresenterAppelant(ViewModelPath viewModelPath)
        {
            ViewModelPathAppelant = viewModelPath;
        }
        #endregion

        #region Méthodes protégées
        protected override void CompleteViewModelCustom(IDemande demande, ImpressionModel model)
          {
            // The two checks are independent. If both matched, the individual branch would run
            // last and overwrite both flags. If neither matches, PeutImprimer keeps its previous
            // value.
            if( ReferentielRepository.TypesContractant.EstEntreprise( demande.Contractant.TypeContractant ) )
              {
                // A company can be printed only with a non-empty RaisonSociale.
                PeutImprimer = !string.IsNullOrEmpty(demande.Contractant.RaisonSociale);
                EstUnContractantEntreprise = true;
              }

            if( ReferentielRepository.TypesContractant.EstParticulier( demande.Contractant.TypeContractant )
            ||  ReferentielRepository.TypesContractant.EstPersonnePhysiqueNonSalarie( demande.Contractant.TypeContractant ) )
            {
                // An individual needs both Nom and Prenom to be non-empty.
                PeutImprimer = !string.IsNullOrEmpty(demande.Contractant.Nom) && !string.IsNullOrEmpty(demande.Contractant.Prenom);
                EstUnContractantEntreprise = false;
            }
            // int.Parse throws FormatException if the referential value is not an integer, and
            // ArgumentNullException if it is null.
            model.DureeValidite = int.Parse(ReferentielRepository.ParametreContainer.DureeValiditeDefautDevis.Value);
          }

        protected override IEnumerable<PropertyMapping> GetMapping()
          {
            // Each yield pairs a model property with the matching contractant field of the
            // demande. As an iterator, the mappings are produced only when the caller enumerates
            // them.
            yield return MapProperty( m => m.NomContractant   , d => d.Contractant.Nom );
            yield return MapProperty( m => m.PrenomContractant, d => 	d.Contractant.Prenom );
            yield return MapProperty( m => m.RaisonSociale    , d => d.Contractant.RaisonSociale );
          }
        #endregion
      }
  }
