/*
 * Drives the decision-management workflow screen for the current pricing case: it loads the case's
 * saved decisions into a list view model, keeps one new decision open for editing, and saves it
 * back through the decision service after client-side checks. _currentEditDecision is the shared
 * state that the Can* guards read, so every action that changes it re-raises those properties.
 * CompleteViewModel reloads the list and the allowed actions, and on its first run it opens a
 * blank decision through Add. When the latest saved decision is refused or without follow-up, the
 * shell asks, through GetQuestionText and GetPossibleAnswers, whether to transfer the case before
 * leaving. The printing, document and transfer actions each derive the case identifier from the
 * current user and bracket the service call with the shell's wait screen.
 */
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Decision;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Portefeuille;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.Services.Decision;
using Pribenia.Telefi.Client.Module.Decision.UI.Models;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;
using Pribenia.Telefi.Common;
using Pribenia.Telefi.Client.Module.Decision.Resources.LocalResource.Decision;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.Filters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{

   /// <summary>
   /// Le ViewModel de la gestion des décisions.
   /// </summary>
   [InversionOfControlComponent]
   public class GestionDecisionsViewModel : DecisionViewModelBase<GestionDecisionsModel>, ITelefiCanvasShellView, ITelefiSupportCustomShutdown
   {
      #region Fields
      /// <summary>
      /// Document-management context: started before the document screen opens, and used to reach
      /// the document tool.
      /// </summary>
      private readonly IGestionDocContext GestionDocContext;

      /// <summary>
      /// Portfolio context, used only to start mandate management before its screen opens.
      /// </summary>
      private readonly IPortefeuilleContext PortefeuilleContext;

      /// <summary>
      /// The new decision being edited, or null when none is open; CanAdd and CanSave read it, and
      /// ActiveTransfertEkip uses it to choose which list entry to inspect.
      /// </summary>
      private DecisionModel _currentEditDecision;

      private DecisionListViewModel _decisionListViewModel;

      /// <summary>
      /// True until the first CompleteViewModel call, which opens a blank decision once and then
      /// clears the flag so later reloads after Save do not add another one.
      /// </summary>
      private bool _firstRefresh;

      /// <summary>
      /// Guarantee-intention flag of the most recent saved decision; Add copies it into each new
      /// decision.
      /// </summary>
      private bool _intentionGarantieDerniereDecision;
      #endregion

      #region Cstor
      /// <summary>
      /// Only gestionDocContext is checked for null here; the list view model goes through its
      /// property setter, which dereferences it and wires the save and delete callbacks.
      /// </summary>
      public GestionDecisionsViewModel(IServiceLocator serviceLocator, DecisionService ServiceDecision, IShellViewModel ShellViewModel, ITelefiGlobalContext TelefiContext, DecisionListViewModel DecisionListViewModel, IReferentielRepository ReferentielRepository, ITelefiGeneralRescueProvider generalRescueProvider, IGestionAccordContext gestionAccordContext, IGestionDocContext gestionDocContext, IPortefeuilleContext portefeuilleContext, IServiceMetierTelefi serviceMetierTelefi)
         : base(serviceLocator, TelefiContext, ReferentielRepository, ShellViewModel, ServiceDecision, gestionAccordContext, generalRescueProvider, serviceMetierTelefi)
      {
         if (gestionDocContext == null)
         {
            throw new ArgumentNullException("gestionDocContext");
         }

         GestionDocContext = gestionDocContext;
         PortefeuilleContext = portefeuilleContext;
         this.DecisionListViewModel = DecisionListViewModel;
         _firstRefresh = true;
         _intentionGarantieDerniereDecision = false;

      }
      #endregion

      #region Properties
      /// <summary>
      /// Ajout d'une nouvelle décision possible 
      /// </summary>
      public bool CanAdd
      {
         // Adding is allowed only when no decision is open and the service allowed study of the
         // case when the actions were last loaded by CompleteViewModel.
         get
         {
            return (_currentEditDecision == null && PeutEtudierAffaire);
         }
      }

      /// <summary>
      /// Retour à la synthese EKIP possible
      /// </summary>
      public bool CanRetourSynthese
      {
         // Returns true when ActiveTransfertEkip finds no refused or no-follow-up decision;
         // otherwise it returns true only when the referential parameter under key OBLI_TR_EKIP
         // equals "NON" exactly, so any other value forces the transfer question path.
         get
         {
            //précedence: On retourne à la synthese
            if (!ActiveTransfertEkip())
            {
               return true;
            }
            //Sinon vérification de si on a le choix dans les paramètres
            if (string.Equals(ReferentielRepository.ParametreContainer.Get("OBLI_TR_EKIP").Value, "NON"))
            {
               return true;
            }

            return false;
         }
      }

      /// <summary>
      /// Sauvegarde d'une décision possible 
      /// </summary>
      public bool CanSave
      {
         get
         {
            return _currentEditDecision != null;
         }
      }

      /// <summary>
      /// Transfert à EKIP possible 
      /// </summary>
      public bool CanTransfert
      {
         get
         {
            // Transfer needs both the service's own permission and CanAdd, so it is off while a
            // decision is being edited.
            if (!ServiceDecision.CanTransfert)
            {
               return false;
            }

            return CanAdd;
         }
      }

      /// <summary>
      /// Le type du canvas.
      /// </summary>
      public TelefiCanvasViewModelType CanvasType
      {
         get { return TelefiCanvasViewModelType.Workflow; }
      }

      public DecisionListViewModel DecisionListViewModel
      {
         get { return _decisionListViewModel; }
         // The new list view model's DelegateSave and DelegateDelete point back to this view
         // model's Save and Delete, so the list's own commands act on _currentEditDecision.
         set
         {
            this._decisionListViewModel = value;
            this.NotifyOfPropertyChange(() => this.DecisionListViewModel);
            value.DelegateSave = this.Save;
            value.DelegateDelete = this.Delete;
         }
      }

      public bool IconContextuelEstVisible
      {
         get { return true; }
      }

      public bool MenuNavigationEstVisible
      {
         get { return false; }
      }

      public bool MenuPrincipalEstActif
      {
         get { return true; }
      }

      public bool MenuPrincipalEstVisible
      {
         get { return true; }
      }

      public bool MenuRosaceEstVisible
      {
         get { return false; }
      }

      public bool PeutImprimerAccordFinancement { get; set; }

      public bool PeutImprimerDocumentContractuel { get; set; }

      public bool PeutEtudierAffaire { get; set; }

      public IMarche RosaceIconeMarche
      {
         get { return null; }
      }
      #endregion

      #region Methods public

      /// <summary>
      /// Ajout d'une nouvelle décision 
      /// </summary>
      [Preview("CanAdd")]
      public void Add()
      {
         // The new decision is created, seeded with the last decision's guarantee intention, then
         // inserted into the list before the guards are re-raised so the buttons reflect the open
         // edit.
         _currentEditDecision = CreateDecisionModel();
         _currentEditDecision.FlgIntentionGarantir = _intentionGarantieDerniereDecision;     // contrôle sur la case intention de garantir de la dernière decision
         _decisionListViewModel.AddItem(_currentEditDecision, false, true);

         NotifyOfPropertyChange(() => CanSave);
         NotifyOfPropertyChange(() => CanAdd);
         NotifyOfPropertyChange(() => CanTransfert);
         NotifyOfPropertyChange(() => CanRetourSynthese);
      }

      /// <summary>
      /// Suppression d'une décision possible 
      /// </summary>
      [Preview("CanSave")]
      public void Delete()
      {
         // Removes the open decision from the list and clears it, which re-enables Add and
         // Transfert when the other conditions allow.
         DecisionListViewModel.Delete(_currentEditDecision);
         _currentEditDecision = null;
         NotifyOfPropertyChange(() => CanSave);
         NotifyOfPropertyChange(() => CanAdd);
         NotifyOfPropertyChange(() => CanTransfert);
         NotifyOfPropertyChange(() => CanRetourSynthese);
      }

      /// <summary>
      /// Retourne la liste de choix disponibles à l'utilisateur si besoin.
      /// </summary>
      /// <returns></returns>
      public IEnumerable<PossibleAnswer> GetPossibleAnswers()
      {
         // The three answers are built lazily as an iterator; only Yes continues navigation, and
         // only Yes performs work, transferring the case to EKIP.
         yield return new PossibleAnswer(Answer.Yes(
                                              () => DecisionMainResource.Answer_Yes_Content,
                                              () => DecisionMainResource.Answer_Yes_Tooltip),
                                          NavigationChoiceForAnswer.ContinueNavigation,
                                          true,
                                          () =>
                                          {
                                             // The result stays null on success; any exception
                                             // from the identifier lookup or the transfer is
                                             // turned into a result carrying the exception message
                                             // instead of escaping.
                                             AnswerResult answerResult = null;
                                             try
                                             {
                                                //la ligne qui fait le taf méthier... si ca foire, on sort en exception
                                                Utilisateur userAgent = TelefiContext.UtilisateurEnCours;
                                                TarifIdentifiant tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(userAgent);
                                                ServiceDecision.TransfertToEkip(tarifIdentifiant);
                                             }
                                             catch (Exception ex)
                                             {
                                                answerResult = new AnswerResult(ex.Message);
                                             }
                                             finally
                                             {
                                                // The notification zone and both information zones
                                                // are cleared whether or not the transfer succeeded.
                                                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                                                ShellViewModel.GestionZoneInformationsVideInformations1();
                                                ShellViewModel.GestionZoneInformationsVideInformations2();
                                             }

                                             // A result built without a message is returned when
                                             // nothing failed.
                                             if (answerResult == null)
                                             {
                                                return new AnswerResult();
                                             }

                                             return answerResult;
                                          });

         // No keeps the user in the workflow and only clears the notification and information
         // zones.
         yield return new PossibleAnswer(Answer.No(
                                              () => DecisionMainResource.Answer_No_Content,
                                              () => DecisionMainResource.Answer_No_Tooltip),
                                          NavigationChoiceForAnswer.StayInWorkflow,
                                          false,
                                          () =>
                                          {
                                             ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                                             ShellViewModel.GestionZoneInformationsVideInformations1();
                                             ShellViewModel.GestionZoneInformationsVideInformations2();
                                             return new AnswerResult();
                                          });

         // Cancel keeps the user in the workflow and leaves the zones untouched.
         yield return new PossibleAnswer(Answer.Cancel(
                                              () => DecisionMainResource.Answer_Cancel_Content,
                                              () => DecisionMainResource.Answer_Cancel_Tooltip),
                                          NavigationChoiceForAnswer.StayInWorkflow,
                                          false,
                                          () =>
                                          {
                                             return new AnswerResult();
                                          });
      }

      /// <summary>
      /// Retourne le texte à afficher à l'utilisateur si besoin.
      /// </summary>
      /// <returns></returns>
      public string GetQuestionText()
      {
         return DecisionMainResource.TransfertAutomatique;
      }

      /// <summary>
      /// Retourne le titre de la question : l'écran n'en donne pas, la question suffit.
      /// </summary>
      /// <returns></returns>
      public string GetDialogTitre()
      {
         return string.Empty;
      }

      /// <summary>
      /// Retourne le type de modèle de vue subordonné.
      /// </summary>
      /// <returns></returns>
      public Type GetSubordinateViewModelType()
      {
         // The subordinate view model type reported to the shell is DecisionViewModel.
         return typeof(DecisionViewModel);
      }

      /// <summary>
      /// Impressions des accords de financement
      /// </summary>
      [AsyncAction(BlockInteraction = true)]
      public void ImprimerAccordFinancement()
      {
         try
         {
            // The document context is started on its paper-list item and the agreement context on
            // the same case before the direct print is attempted, so the fallback screen opens
            // already tied to this case.
            ShellViewModel.EcranAttenteDemarrer();
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            Utilisateur userAgent = TelefiContext.UtilisateurEnCours;
            TarifIdentifiant tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(userAgent);
            GestionDocContext.DemarreGestionDoc(tarifIdentifiant, GestionDocNavigationItem.ListePapiers);
            GestionAccordContext.Demarrer(tarifIdentifiant);
            // When direct printing of the financing agreement for the current pricing does not
            // succeed, the user is sent to the document-management screen instead.
            if (!GestionAccordContext.TryImprimerAccordFinancementDirectSurTarificationEnCours())
            {
               //Redirige vers le modal des accords de financement
               ShellViewModel.OpenScreen("Dematerialisation", "GestionDoc", "GestionDoc");
            }
         }
         finally
         {
            ShellViewModel.EcranAttenteArreter();
         }
      }

      /// <summary>
      /// Impressions des docuements contractuels
      /// </summary>
      [AsyncAction(BlockInteraction = true)]
      public void ImprimerDocumentContractuel()
      {
         try
         {
            ShellViewModel.EcranAttenteDemarrer();
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            Utilisateur userAgent = TelefiContext.UtilisateurEnCours;
            TarifIdentifiant tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(userAgent);

            Personnalisation personnalisation = TelefiContext.PersonnalisationUtilisateur;
            // Duplex printing defaults to false when the user has no personalisation settings.
            bool estRectoVerso = false;
            if(personnalisation != null)
            {
               estRectoVerso = personnalisation.IsImpressionRectoVerso;
            }
            ServiceDecision.ImprimerDocumentsContractuels(tarifIdentifiant, estRectoVerso);
         }
         finally
         {
            ShellViewModel.EcranAttenteArreter();
         }
      }

      /// <summary>
      /// Impression des fiches DS
      /// </summary>
      [AsyncAction(BlockInteraction = true)]
      public void ImprimerFicheDS()
      {
         string[] messagesImpression;

         try
         {
            ShellViewModel.EcranAttenteDemarrer();
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            Utilisateur userAgent = TelefiContext.UtilisateurEnCours;
            TarifIdentifiant tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(userAgent);
            ServiceDecision.ImprimerFicheDS(tarifIdentifiant, out messagesImpression);

            // Messages returned by the print call are shown in the error slot; a null array leaves
            // the cleared notification zone empty.
            if (messagesImpression != null)
            {
               ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(messagesImpression, null, null);
            }
         }
         finally
         {
            ShellViewModel.EcranAttenteArreter();
         }
      }

      /// <summary>
      /// Initializes this instance.
      /// </summary>
      public override void Initialize()
      {
         // Base initialisation runs first; the decisions are then loaded, which on this first call
         // also opens a blank decision, and the left information zones are filled.
         base.Initialize();
         CompleteViewModel(Model);
         this.ShowInfoGauche();
      }

      /// <summary>
      /// Retourne vrai si l'action a besoin d'une question
      /// </summary>
      /// <param name="viewModelPathToGo"></param>
      /// <returns></returns>
      public bool NeedToAskQuestion(ViewModelPath viewModelPathToGo)
      {
         // A null destination never triggers the question; for any other path the question is
         // asked only when ActiveTransfertEkip returns true.
         if (viewModelPathToGo == null)
         {
            return false;
         }
         return ActiveTransfertEkip();
      }

      /// <summary>
      /// Ouverture de la synthese de la decision 
      /// </summary>
      [Preview("CanRetourSynthese")]
      public void OpenSynthese()
      {
         this.ShellViewModel.OpenScreen<DecisionMainViewModel>();
      }

      /// <summary>
      /// Sauvegarde d'une modification d'une decision
      /// </summary>
      [Preview("CanSave")]
      [AsyncAction(BlockInteraction = true)]
      public void Save()
      {
         try
         {
            // The wait screen is started first so that every early return below still reaches the
            // finally block that stops it.
            ShellViewModel.EcranAttenteDemarrer();
            string[] messages;
            // The edited model is converted into a business decision; the checks below read that
            // converted form, with its O/N flags.
            BoDecision decision = BuildDecision(_currentEditDecision);

            if (ReferentielRepository.TypesDecision.EstAccepter(decision.CodDecision))
            {
               // Gestion des contrôles liés au paramétrage d'un gage pris
               Tarif tarif = ServiceDecision.SyntheseDecision.Tarif;
               // For an accepted decision with the pledge-taken alert active, an intention flag of
               // exactly "N" blocks the save with OPV_GA02; a null flag does not match here.
               if (
                  decision.FlgIntentionGarantir == "N"
                  && tarif.TarificationAlertesManipulateur.GagePrisEstActive
                  )
               {
                  messages = new string[1] { ReferentielRepository.Erreurs.OPV_GA02.Text };
                  ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(messages, null, null);
                  return;
               }

               // With the pledge-taken alert active and the pledge recommendation set to
               // mandatory, an accepted decision is blocked with OPV_GA03 whatever its intention
               // flag. In both cases the decision stays open for correction.
               if (
                     tarif.TarificationAlertesManipulateur.PreconisationGageValeur == EPreconisationGage.Obligatoire
                     && tarif.TarificationAlertesManipulateur.GagePrisEstActive
                  )
               {
                  messages = new string[1] { ReferentielRepository.Erreurs.OPV_GA03.Text };
                  ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(messages, null, null);
                  return;
               }
            }

            if (ReferentielRepository.TypesDecision.EstAccepter(decision.CodDecision)
               || ReferentielRepository.TypesDecision.EstPremiereAcceptation(decision.CodDecision))
            {
               Tarif tarif = ServiceDecision.SyntheseDecision.Tarif;
               // The beneficial-owner check applies to accepted or first-acceptance decisions only
               // when the feature is active for the case's creation date; only an explicit false
               // blocks with TEL_148, while null (unknown) lets the save proceed.
               if (ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParDate.ValidationBeneficiairesEffectifs, tarif.DateCreation))
               {
                  bool? estBenfEffectifValide = tarif.Contractant.Tiers.EstBeneficiaireEffectifValide();
                  if (estBenfEffectifValide == false)
                  {
                     string message = ReferentielRepository.Erreurs.TEL_148.Text;
                     ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new[] { message }, null, null);
                     return;
                  }
               }
            }

            // On success the open decision leaves edit mode, is cleared, and the list and allowed
            // actions are reloaded from the service before the guards and the print flags are
            // re-raised.
            if (ServiceDecision.SaveDecision(decision, out messages))
            {
               ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
               // EndEdit must run before the field is cleared, since it receives the decision
               // instance that is being finished.
               _decisionListViewModel.EndEdit(_currentEditDecision);
               _currentEditDecision = null;
               // This reload does not add another blank decision, because _firstRefresh was
               // already cleared on the first load.
               this.CompleteViewModel(Model);

               this.NotifyOfPropertyChange(() => CanSave);
               this.NotifyOfPropertyChange(() => CanAdd);
               this.NotifyOfPropertyChange(() => CanRetourSynthese);
               this.NotifyOfPropertyChange(() => CanTransfert);
               this.NotifyOfPropertyChange(() => PeutImprimerAccordFinancement);
               this.NotifyOfPropertyChange(() => PeutImprimerDocumentContractuel);
               // The shell re-evaluates navigation, since the newly saved decision can change the
               // ActiveTransfertEkip result.
               ShellViewModel.NotifyNavigationPossibilityChange();
               ShowInfoGauche();

               // affichage message
               if ((ReferentielRepository.TypesDecision.EstTransfertDRI(decision.CodDecision) 
                  || ReferentielRepository.TypesDecision.EstTransfertSRC(decision.CodDecision))
                  && !ServiceDecision.SyntheseDecision.Tarif.TarificationAlertesManipulateur.EtudierRisqueEstActive)
               {
                  // After a saved DRI or SRC transfer decision, a warning (not an error) is shown
                  // when risk study is not active on the case.
                  var warns = new[] { ReferentielRepository.Erreurs.OPV_RI01.Text };
                  ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, warns, null);
               }
            }
            else
            {
               // When the service refuses the save, its messages are shown as errors and the
               // decision stays open for editing.
               ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(messages, null, null);
            }
         }
         finally
         {
            ShellViewModel.EcranAttenteArreter();
         }

      }

      /// <summary>
      /// Transfert la decision a ekip
      /// </summary>
      [AsyncAction(BlockInteraction = true)]
      public void Transfert()
      {
         // The identifier is obtained before the try block, so a failure there propagates without
         // the wait screen being started or stopped.
         Utilisateur userAgent = TelefiContext.UtilisateurEnCours;
         TarifIdentifiant tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(userAgent);
         try
         {
            ShellViewModel.EcranAttenteDemarrer();
            // After a successful transfer, notifications are cleared and the portfolio screen is
            // opened.
            ServiceDecision.TransfertToEkip(tarifIdentifiant);
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
            ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
         }
         catch (BusinessException exc)
         {
            // Only BusinessException is caught and shown as an error with an empty warning list;
            // other exceptions pass through after the finally block.
            ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new[] { exc.Message }, new string[0], null);
         }
         finally
         {
            ShellViewModel.EcranAttenteArreter();
         }
      }

      /// <summary>
      /// Transfert la decision a ekip avec code action étymologie
      /// </summary>
      [AsyncAction(BlockInteraction = true)]
      public void EtudeRisque()
      {
         try
         {
            ShellViewModel.EcranAttenteDemarrer();
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            Utilisateur userAgent = TelefiContext.UtilisateurEnCours;
            TarifIdentifiant tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(userAgent);
            // Risk study is requested with the current user and the case id; no exception is
            // caught here, so service failures propagate after the wait screen stops.
            ServiceDecision.EtudierRisque(TelefiContext.UtilisateurEnCours, tarifIdentifiant.Id);
         }
         finally
         {
            ShellViewModel.EcranAttenteArreter();
         }
      }

      /// <summary>
      /// Ouvre le gestionnaire documentaire
      /// </summary>
      [AsyncAction(BlockInteraction = false)]
      public void OuvrirOutilTherefore()
      {
         // Unlike the other asynchronous actions, this one does not block user interaction while
         // it runs.
         try
         {
            ShellViewModel.EcranAttenteDemarrer();
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            var tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(TelefiContext.UtilisateurEnCours);
            GestionDocContext.OuvrirOutilTherefore(tarifIdentifiant);
         }
         finally
         {
            ShellViewModel.EcranAttenteArreter();
         }
      }

      [AsyncAction(BlockInteraction = true)]
      public void GestionDoc()
      {
         try
         {
            ShellViewModel.EcranAttenteDemarrer();

            TarifIdentifiant tarifIdentifiant =
               ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(TelefiContext.UtilisateurEnCours);

            // The document context is started without a navigation item, unlike
            // ImprimerAccordFinancement, before the notifications are cleared and the document
            // screen is opened.
            GestionDocContext.DemarreGestionDoc(tarifIdentifiant);

            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
            ShellViewModel.OpenScreen("Dematerialisation", "GestionDoc", "GestionDoc");
         }
         finally
         {
            ShellViewModel.EcranAttenteArreter();
         }

      }

      /// <summary>
      /// Méthode pour tenter de récupérer l'affaire sur laquelle l'utilisateur travaille 
      /// </summary>
      /// <param name="tarifIdentifiant">Une référence sur l'identifiant de l'affaire travaillée.</param>
      /// <returns>vrai si il y eut réussite.</returns>
      private bool TryGetTarificationIdentifiantSelectionne(out TarifIdentifiant tarifIdentifiant)
      {
         tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(TelefiContext.UtilisateurEnCours);
         return tarifIdentifiant != null;
      }

      public void GererMandat()
      {
         try
         {
            ShellViewModel.EcranAttenteDemarrer();
            // The mandate context is started on the case before the portfolio's mandate screen
            // opens, so that screen finds its case already set.
            var tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(TelefiContext.UtilisateurEnCours);
            PortefeuilleContext.DemarreGestionMandat(tarifIdentifiant);
            ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "GestionMandat");
         }
         finally
         {
            ShellViewModel.EcranAttenteArreter();
         }
      }

      /// <summary>
      /// On regarde la precedence des conditions en favorisant le retour dans la synthèse ekip qu'il s'agisse de l'paramétrage ou du refus
      /// </summary>
      /// <returns></returns>
      private bool ActiveTransfertEkip()
      {
         // With no decision list loaded, no transfer question is needed.
         if (_decisionListViewModel.ListeDecisions == null)
         {
            return false;
         }

         // The entry checked depends on whether a new decision is open: without one, the first
         // list entry is used; with one, the second entry is used and the first is skipped.
         DecisionViewModel decisionAControlerActiveTransfertEkip = null;
         if (_currentEditDecision == null)
         {    //Choix correspondant à "il n'existe pas de nouvel choix d'affectation"
            decisionAControlerActiveTransfertEkip = _decisionListViewModel.ListeDecisions.FirstOrDefault();
         }
         else
         {
            // Example: while editing with a list of two entries, the second is checked; while
            // editing with one entry, nothing is checked and the method returns false.
            if (_decisionListViewModel.ListeDecisions.Count > 1)
            {
               //Choix correspondant à "il existe au moins un nouvel choix d'affectation"
               decisionAControlerActiveTransfertEkip = _decisionListViewModel.ListeDecisions[1];
            }
         }

         if (decisionAControlerActiveTransfertEkip != null)
         {
            // A refused or no-follow-up decision requires the transfer question; any other code,
            // or no entry to check, returns false.
            if (ReferentielRepository.TypesDecision.EstRefusee(decisionAControlerActiveTransfertEkip.Model.CodDecision))
            {
               return true;
            }

            if (ReferentielRepository.TypesDecision.EstSansSuite(decisionAControlerActiveTransfertEkip.Model.CodDecision))
            {
               return true;
            }
         }

         //Toutes les antres conditions on peut retourner dans la synthese sans besoin de demander à l'utilisateur
         return false;
      }

      private BoDecision BuildDecision(DecisionModel Model)
      {
         // Converts the edited model into the business decision sent to the service. The decision
         // code stays unset when the model has none.
         BoDecision decision = new BoDecision();
         if (Model.CodDecision != null)
         {
            decision.CodDecision = Model.CodDecision.Valeur;
         }

         decision.CodServiceDecideur = ServiceDecision.SyntheseDecision.Tarif.AffectationAffaire.CodeServiceGestion;
         decision.CodeOutilAppelant = "OTEA";
         decision.CodSecurite = Model.CodSecurite;
         decision.CodServiceDecideur = Model.CodServiceDecideur;
         decision.CommentaireForcage = Model.CommentaireForcage;
         decision.CommentaireRefus = Model.CommentaireRefus;
         decision.CommentaireSansSuite = Model.CommentaireSansSuite;
         decision.ConditionsAcception = Model.ConditionsAcception;
         decision.Decideur = Model.Decideur;
         decision.FlgDecisionAutomatique = Model.FlgDecisionAutomatique;
         // The tri-state intention flag maps true to "O", false to "N" and no value to null, which
         // the gage check in Save relies on when it compares against "N".
         if (Model.FlgIntentionGarantir.HasValue)
         {
            decision.FlgIntentionGarantir =
               Model.FlgIntentionGarantir.Value ? "O" : "N";
         }
         else
         {
            decision.FlgIntentionGarantir = null;
         }

         decision.IdAffaire = Model.IdAffaire;
         decision.IdentifiantSpot = Model.IdentifiantSpot;
         decision.LibDecideur = Model.LibDecideur;
         decision.MotifForcage = Model.MotifForcage;
         decision.MotifRefus = Model.MotifRefus;
         decision.MotifSansSuite = Model.MotifSansSuite;
         // Dematerialised and e-signature booleans always become "O" or "N".
         decision.FlagDossierDemat = Model.IsDossierDemat ? "O" : "N";
         decision.FlagDossierSignatureElectronique = Model.IsDossierSignatureElectronique ? "O" : "N";

         // Filtrage des BE invalides
         bool? estBenfEffectifValide = ServiceDecision.SyntheseDecision.Tarif.Contractant.Tiers.EstBeneficiaireEffectifValide();
         // The beneficial-owner flag is sent only when the dated feature is active and validity is
         // known; otherwise it is null, even though the validity check has already run.
         if (ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParDate.ValidationBeneficiairesEffectifs,
                                                                                              ServiceDecision.SyntheseDecision.Tarif.DateCreation)
             && estBenfEffectifValide.HasValue)
         {
            decision.FlagBeneficiaireEffectifValide = estBenfEffectifValide.Value ? "O" : "N";
         }
         else
         {
            decision.FlagBeneficiaireEffectifValide = null;
         }
         // Filtrage des BE invalides = fin

         return decision;
      }

      private DecisionModel BuildDecisionModel(BoDecision Data)
      {
         DecisionModel Model = new DecisionModel();
         // The decision code is resolved to a referential type from the stored code string.
         Model.CodDecision = ReferentielRepository.TypesDecision.Get(Data.CodDecision);
         Model.CodSecurite = Data.CodSecurite;
         Model.CodServiceDecideur = Data.CodServiceDecideur;
         Model.CommentaireForcage = Data.CommentaireForcage;
         Model.CommentaireRefus = Data.CommentaireRefus;
         Model.CommentaireSansSuite = Data.CommentaireSansSuite;
         Model.ConditionsAcception = Data.ConditionsAcception;
         Model.Decideur = Data.Decideur;
         Model.FlgDecisionAutomatique = Data.FlgDecisionAutomatique;

         if (Data.FlgIntentionGarantir == null)
         {
            Model.FlgIntentionGarantir = null;
         }
         else
         {
            // Any non-null flag becomes true only when it equals "O" ignoring case; every other
            // value becomes false.
            Model.FlgIntentionGarantir = (Data.FlgIntentionGarantir.ToUpper() == "O");
         }

         Model.IdAffaire = Data.IdAffaire;
         Model.IdentifiantSpot = Data.IdentifiantSpot;
         Model.LibDecideur = Data.LibDecideur;
         Model.MotifForcage = Data.MotifForcage;
         Model.MotifRefus = Data.MotifRefus;
         Model.MotifSansSuite = Data.MotifSansSuite;
         Model.DateDecision = Data.DatDecision;
         // Gestion des comptes
         Model.NumeroAffaireEkipCompensee = Data.NumeroAffaireEkipCompensee;
         // A null or empty flag reads as false; otherwise only "O" in any case reads as true.
         Model.IsDossierDemat = !string.IsNullOrEmpty(Data.FlagDossierDemat) && Data.FlagDossierDemat.ToUpper() == "O";
         Model.IsDossierSignatureElectronique = !string.IsNullOrEmpty(Data.FlagDossierSignatureElectronique) && Data.FlagDossierSignatureElectronique.ToUpper() == "O";


         return Model;
      }

      protected void CompleteViewModel(GestionDecisionsModel Model)
      {
         // Loads the saved decisions for the case, records the latest guarantee intention,
         // refreshes the list, opens a blank decision on the first load only, and then reloads the
         // allowed actions.
         string tarifId = ServiceDecision.SyntheseDecision.Tarif.IdTarification.ToString();
         List<BoDecision> decisions = ServiceDecision.GetListDecision(tarifId);
         List<DecisionModel> modelDecisions = new List<DecisionModel>();
         BoDecision intentionGarantieDecisionDecroissante = new BoDecision();  // contrôle sur la case intention de garantir de la dernière decision
         List<BoDecision> decisionsDecroissante = new List<BoDecision>();
         if (decisions != null && decisions.Count > 0)
         {
            // contrôle sur la case intention de garantir de la dernière decision
            decisionsDecroissante = decisions.OrderByDescending(d => d.DatDecision).ToList();
            // The decisions are sorted by date, newest first, so this takes the most recent one.
            // Example: decisions dated earlier with "N" and later with "O" give true.
            intentionGarantieDecisionDecroissante = decisionsDecroissante.FirstOrDefault();
            if (intentionGarantieDecisionDecroissante != null && !string.IsNullOrEmpty(intentionGarantieDecisionDecroissante.FlgIntentionGarantir))
            {
               // The comparison with "O" is case-sensitive; an empty or null flag on the latest
               // decision leaves the previous field value unchanged.
               _intentionGarantieDerniereDecision = string.Equals(intentionGarantieDecisionDecroissante.FlgIntentionGarantir,
                                                                "O");
            }
         }

         // Both branches refresh the list, so an empty or null result from the service clears the
         // displayed decisions.
         if (decisions != null && decisions.Any())
         {
            foreach (BoDecision dec in decisions)
            {
               modelDecisions.Add(BuildDecisionModel(dec));
            }
            _decisionListViewModel.RafraichirDecision(modelDecisions);
         }
         else
         {
            //Aucune decision alors nouvelle decision
            _decisionListViewModel.RafraichirDecision(modelDecisions);
         }

         // Add runs before the allowed actions below are reloaded, so on the first load CanAdd is
         // re-raised while PeutEtudierAffaire still holds its earlier value.
         if (_firstRefresh)
         {
            Add();
            _firstRefresh = false;
         }

         // The three print and study permissions are copied from the service's allowed actions;
         // only Save re-raises the two print properties afterwards.
         ActionsPossibles actionsPossibles = ServiceDecision.GetActionPossible();
         PeutImprimerAccordFinancement = actionsPossibles.ImprimerAccordFinancement;
         PeutImprimerDocumentContractuel = actionsPossibles.ImprimerDocumentContractuel;
         PeutEtudierAffaire = actionsPossibles.EtudierAffaire;
      }

      private DecisionModel CreateDecisionModel()
      {
         // Builds a blank decision for the current user and case, prefilled from the service's
         // synthesis and the case's assignment.
         DecisionModel modelDecision = new DecisionModel();
         // When the service flags a definitive yes, the decision code is preset to the referential
         // accept type; both branches set the decider label as name then first name.
         if (ServiceDecision.AjoutDecisionOuiDefinif)
         {
            modelDecision.LibDecideur = string.Format("{0} {1}", TelefiContext.UtilisateurEnCours.Nom,
                                                      TelefiContext.UtilisateurEnCours.Prenom);
            modelDecision.CodDecision = ReferentielRepository.TypesDecision.Get(ReferentielRepository.TypesDecision.Accepter.Code);
         }
         else
         {
            modelDecision.LibDecideur = string.Format("{0} {1}", TelefiContext.UtilisateurEnCours.Nom, TelefiContext.UtilisateurEnCours.Prenom);
         }

         modelDecision.Decideur = TelefiContext.UtilisateurEnCours.Login;
         modelDecision.IdAffaire = ServiceDecision.SyntheseDecision.Tarif.IdTarification.ToString();
         // A decision created here is always marked as not automatic with "N".
         modelDecision.FlgDecisionAutomatique = "N";

         // Acceptance possibility and the power type used are copied only when the whole chain
         // down to the complement is present and the possibility has a value; otherwise the model
         // keeps its defaults.
         if (ServiceDecision.SyntheseDecision != null && ServiceDecision.SyntheseDecision.PrecoComplete != null
            && ServiceDecision.SyntheseDecision.PrecoComplete.ComplementPreconisation != null)
         {
            if (ServiceDecision.SyntheseDecision.PrecoComplete.ComplementPreconisation.IsAcceptationPossible != null)
            {
               modelDecision.IsAcceptationPossible = ServiceDecision.SyntheseDecision.PrecoComplete.ComplementPreconisation.IsAcceptationPossible.Value;
               modelDecision.TypePouvoirUtilise = ServiceDecision.SyntheseDecision.PrecoComplete.ComplementPreconisation.TypePouvoirUtilise;
            }
         }
         // The SPOT identifier is copied only when a complete recommendation is present.
         if (ServiceDecision.SyntheseDecision.PrecoComplete != null)
         {
            modelDecision.IdentifiantSpot = ServiceDecision.SyntheseDecision.PrecoComplete.IdentifiantSpot;
         }

         modelDecision.CodServiceDecideur = ServiceDecision.SyntheseDecision.Tarif.AffectationAffaire.CodeServiceGestion;

         modelDecision.IsDossierDemat = ServiceDecision.SyntheseDecision.Tarif.IsAffaireDematerialisee;
         modelDecision.IsDossierSignatureElectronique = ServiceDecision.SyntheseDecision.Tarif.IsOffreElectroniqueSignee;

         return modelDecision;
      }

      protected override GestionDecisionsModel GetInitialModel()
      {
         return new GestionDecisionsModel();
      }

      void ShowInfoGauche()
      {
         //Information à gauche en bas
         ShellViewModel.GestionZoneInformationsVideInformations1();
         // Each left information zone is cleared before being filled with the matching message
         // from the decision service; OnShutdown and the Yes and No answers clear the same two
         // zones.
         ShellViewModel.GestionZoneInformations1(ServiceDecision.GetMessageHautGauche());

         //Information à gauche en haut
         ShellViewModel.GestionZoneInformationsVideInformations2();
         ShellViewModel.GestionZoneInformations2(ServiceDecision.GetMessageBasGauche());
      }

      /// <summary>
      /// Property changes raised by the model are deliberately ignored by this view model.
      /// </summary>
      protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
      {

      }

      protected override void OnShutdown()
      {
         // The two information zones filled by ShowInfoGauche are cleared before the base shutdown
         // runs, so their text does not remain on the next screen.
         ShellViewModel.GestionZoneInformationsVideInformations1();
         ShellViewModel.GestionZoneInformationsVideInformations2();
         base.OnShutdown();
      }
      #endregion
   }
}
