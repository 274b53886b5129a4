/*
 * Drives a document-management screen for the pricing record held in TarificationEnCours, whose
 * TarifIdentifiant is the key for most GestionDocContext calls. OnModelPropertyChanged reacts to
 * model edits according to the active tab: it recomputes enablement flags and can re-run the
 * contract-piece control. The public action methods pass user commands to GestionDocContext,
 * GestionAccordContext and GestionAccordCommun. These commands send a financing agreement, change
 * or abandon expected pieces, request archiving, flip the dematerialised flag and open external
 * tools. Long calls show the shell's waiting screen and stop it in a finally block. The control
 * result can be cached on GestionDocContext.ResultatControleContrat, and
 * ControlerPiecesContractuelles reuses it when present.
 */
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.Actions;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Bo.Editique;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.Decision.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionDematerialisation;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Dematerialisation.Resources.LocalResource.GestionAccord;
using Pribenia.Telefi.Client.Module.Dematerialisation.Services;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionAccord;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionAccord;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Exclusif)]
    public partial class GestionDocViewModel : GestionDocViewModelBase<GestionDocModel>
    {
        /// <summary>
        /// Backing field for EtatsControlesApporteurVisible; like the other visibility flags, it
        /// only changes through its property setter, which raises a change notification.
        /// </summary>
        private bool _etatsControlesApporteurVisible;

        private readonly IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Backing field for DoitOuvrirControlePieces, a one-shot request consumed by
        /// OnModelPropertyChanged for users whose IsActif_InterdictionQrLot2 is set.
        /// </summary>
        private bool _doitOuvrirControlePiece;

        private bool _etatsControlesAgenceSeScanVisible;

        private bool _etatsControlesJustificatifsVisible;

        private readonly IDecisionService DecisionService;

        private bool _estLignePair;

        private readonly GestionAccordCommun GestionAccordCommun;

        private readonly IGestionAccordContext GestionAccordContext;

        private bool _notificationApporteurASelectionneUneNotification;

        private bool _notificationClientASelectionneUneNotification;

        /// <summary>
        /// Backing fields for the three lists of control states, one per category (contributor,
        /// agency scan, supporting documents); the constructor gives each an empty collection, so
        /// bindings start on an empty list.
        /// </summary>
        private BindableCollection<EtatPieceContractuelleModel> _etatsControleApporteur;
        private BindableCollection<EtatPieceContractuelleModel> _etatsControleAgenceSeScan;
        private BindableCollection<EtatPieceContractuelleModel> _etatsControleJustificatifs;

        private BitmapImage _imageEtatOk;
        private BitmapImage _imageEtatWarn;
        private BitmapImage _imageEtatko;

        /// <summary>
        /// Only three dependencies are null-checked here; the first five arguments go to the base
        /// class, and applicationDateTime is stored as given.
        /// </summary>
        public GestionDocViewModel(GestionDocContext gestionDocContext,
                                   ITelefiGlobalContext telefiGlobalContext,
                                   IReferentielRepository referentielRepository,
                                   IGestionAccordContext gestionAccordContext,
                                   GestionAccordCommun gestionAccordCommun,
                                   IDecisionService decisionService,
                                   IShellViewModel shellViewModel,
                                   ITelefiGeneralRescueProvider generalRescueProvider,
                                   IApplicationDateTime applicationDateTime)
            : base(gestionDocContext,
                  telefiGlobalContext,
                  referentielRepository,
                  shellViewModel,
                  generalRescueProvider)
        {
            // Each throw expression raises ArgumentNullException before anything is stored, so a
            // missing agreement context, common agreement helper or decision service stops
            // construction.
            GestionAccordContext = gestionAccordContext ?? throw new ArgumentNullException(nameof(gestionAccordContext));
            GestionAccordCommun = gestionAccordCommun ?? throw new ArgumentNullException(nameof(gestionAccordCommun));
            DecisionService = decisionService ?? throw new ArgumentNullException(nameof(decisionService));


            GestionAccordContext = gestionAccordContext;
            GestionAccordCommun = gestionAccordCommun;
            DecisionService = decisionService;

            ApplicationDateTime = applicationDateTime;
            // Assigning through the properties rather than the fields also raises the change
            // notification for each collection.
            EtatsControleApporteur = new BindableCollection<EtatPieceContractuelleModel>();
            EtatsControleAgenceSeScan = new BindableCollection<EtatPieceContractuelleModel>();
            EtatsControleJustificatifs = new BindableCollection<EtatPieceContractuelleModel>();

        }

        /// <summary>
        /// Runs on model property changes. Notification is switched off while derived flags are
        /// written and switched back on at the end of the handler.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            Model.EnablePropertyChangedNotification = false;

            // Only one branch runs, checked in this order: document list tab, control tab,
            // discussion tab, contributor notification tab; any other tab changes nothing here.
            if (Model.OngletDemandeDocumentGestionListeActif)
            {
                var pjs = Model.DemandeDocumentsGestionListeModel.PiecesJustificatives;
                var pj = pjs.FormulairePieceJustificative;

                // A new piece being edited in the form takes precedence over an existing piece
                // being modified; if neither is in progress, nothing is refreshed.
                if (pj.EstEnCoursDEdition)
                {
                    DemandeDocumentsFormulaireRafraichisPourAjoutPiece(pjs, pj);
                }
                else if (pjs.PieceEnCoursDEdition)
                {
                    DemandeDocumentsFormulaireRafraichisPourModificationPiece(pjs);
                }
            }
            else if (Model.OngletControleActif)
            {
                // Users without IsActif_InterdictionQrLot2 re-run the control on every model
                // change while the control tab is active. Because ControlerPiecesContractuelles
                // reuses a cached result when one exists, repeated runs then just redisplay that
                // result.
                if (!TelefiGlobalContext.UtilisateurEnCours.IsActif_InterdictionQrLot2)
                {
                    ControlerPiecesContractuelles();
                }
                else if (DoitOuvrirControlePieces == true)
                {
                    // The request flag is cleared before the control runs, so the control runs
                    // once per request rather than on each later model change.
                    DoitOuvrirControlePieces = false;
                    ControlerPiecesContractuelles();
                }
            }
            else if (Model.OngletFilDiscussionActif)
            {
                // A note can be added only when its text is non-empty and at most 255 characters:
                // 255 characters gives true, 256 gives false, and empty or null gives false.
                Model.FilDiscussionModel.ItemSaisi.PeutAjouterNote = !string.IsNullOrEmpty(Model.FilDiscussionModel.ItemSaisi.NoteText)
                                                                   && Model.FilDiscussionModel.ItemSaisi.NoteText.Length <= 255;
            }
            else if (Model.OngletNotificationApporteurActif)
            {
                // Sending is enabled only when sender, recipients, footer and header are all
                // non-empty and at least one expected piece is listed; any single gap disables it.
                Model.NotificationApporteurModel.PeutEnvoyerMail = !string.IsNullOrEmpty(Model.NotificationApporteurModel.AdresseExpediteur)
                                                                && !string.IsNullOrEmpty(Model.NotificationApporteurModel.AdressesDestinataires)
                                                                && Model.NotificationApporteurModel.PiecesAttendues.Count > 0
                                                                && !string.IsNullOrEmpty(Model.NotificationApporteurModel.Pied)
                                                                && !string.IsNullOrEmpty(Model.NotificationApporteurModel.Entete);
            }

            Model.EnablePropertyChangedNotification = true;
        }

        public ActionsPossibles ActionsPossibles { get; private set; }

        /// <summary>
        /// Read from the current user on every access, not cached.
        /// </summary>
        public bool EstAgence => TelefiGlobalContext.UtilisateurEnCours.EstAgence();

        /// <summary>
        /// This setter, like the other setters below, raises the notification even when the new
        /// value equals the old one.
        /// </summary>
        public bool NotificationApporteurASelectionneUneNotification
        {
            get => _notificationApporteurASelectionneUneNotification;
            set
            {
                _notificationApporteurASelectionneUneNotification = value;
                NotifyOfPropertyChange(() => NotificationApporteurASelectionneUneNotification);
            }
        }

        public bool NotificationClientASelectionneUneNotification
        {
            get => _notificationClientASelectionneUneNotification;
            set
            {
                _notificationClientASelectionneUneNotification = value;
                NotifyOfPropertyChange(() => NotificationClientASelectionneUneNotification);
            }
        }

        public BindableCollection<EtatPieceContractuelleModel> EtatsControleApporteur
        {

            get => _etatsControleApporteur;
            set
            {
                _etatsControleApporteur = value;
                NotifyOfPropertyChange(() => EtatsControleApporteur);
            }
        }
        public BindableCollection<EtatPieceContractuelleModel> EtatsControleAgenceSeScan
        {

            get => _etatsControleAgenceSeScan;
            set
            {
                _etatsControleAgenceSeScan = value;
                NotifyOfPropertyChange(() => EtatsControleAgenceSeScan);
            }
        }

        public BindableCollection<EtatPieceContractuelleModel> EtatsControleJustificatifs
        {

            get => _etatsControleJustificatifs;
            set
            {
                _etatsControleJustificatifs = value;
                NotifyOfPropertyChange(() => EtatsControleJustificatifs);
            }
        }

        public bool EtatsControlesApporteurVisible
        {
            get => _etatsControlesApporteurVisible;
            set
            {
                _etatsControlesApporteurVisible = value;
                NotifyOfPropertyChange(() => EtatsControlesApporteurVisible);
            }
        }
        /// <summary>
        /// Set to true to ask OnModelPropertyChanged to run the piece control once on the next
        /// model change while the control tab is active.
        /// </summary>
        public bool DoitOuvrirControlePieces
        {
            get => _doitOuvrirControlePiece;
            set
            {
                _doitOuvrirControlePiece = value;
                NotifyOfPropertyChange(() => DoitOuvrirControlePieces);
            }
        }
        public bool EtatsControlesAgenceSeScanVisible
        {
            get => _etatsControlesAgenceSeScanVisible;
            set
            {
                _etatsControlesAgenceSeScanVisible = value;
                NotifyOfPropertyChange(() => EtatsControlesAgenceSeScanVisible);
            }
        }
        public bool EtatsControlesJustificatifsVisible
        {
            get => _etatsControlesJustificatifsVisible;
            set
            {
                _etatsControlesJustificatifsVisible = value;
                NotifyOfPropertyChange(() => EtatsControlesJustificatifsVisible);
            }
        }
        /// <summary>
        /// Supplies the TarifIdentifiant passed to the context calls below;
        /// DemandeDocumentsInversionFlagDematerialisee replaces it with the wrapper returned by the
        /// context.
        /// </summary>
        private TarifBOWrapper TarificationEnCours { get; set; }

        

        /// <summary>
        /// Adding, ticking and removing agreement recipients are delegated to GestionAccordCommun,
        /// which works directly on Model.AccordModel.
        /// </summary>
        public void AccordAjouterDestinataireAccord()
        {
            GestionAccordCommun.AjouterDestinataireAccord(Model.AccordModel);
        }

        public void AccordCocheDecocheDestinataire()
        {
            GestionAccordCommun.CocheDecocheDestinataire(Model.AccordModel);
        }

        [AsyncAction(BlockInteraction = true)]
        public void AccordEnvoyerAccordFinancement()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                // Expected pieces and recipients are mapped to business objects before the
                // agreement context is involved, so a mapping failure sends nothing.
                var piecesAttendues = Model.AccordModel.PiecesAttendues.ToBo();
                var destinataires = AccordExt.MapDestinatairesModelToDestinataireBo(Model.AccordModel);
                // Demarrer is called with the current pricing identifier immediately before the
                // send, so the agreement goes out for the record this screen is showing.
                GestionAccordContext.Demarrer(GestionDocContext.TarificationIdentifiantEnCours);
                GestionAccordContext.EnvoyerAccordFinancement(piecesAttendues, destinataires, out string[] erreurs);

                // A non-null error array is shown as errors, even if it is empty; a null array is
                // taken as success and shows the single success message as information.
                if (erreurs != null)
                {
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurs, null, null);
                }
                else
                {
                    var message = new List<string>();
                    message.Add(AccordResource.EnvoiAccordSucces);
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, message);
                }
            }
            finally
            {
                // Stops the waiting screen whether the send succeeded, returned errors or threw.
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// This return action and ArchivageRetour go back through the same history-aware navigation
        /// as the other return actions.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void AccordRetour()
        {
            RetourEcranAvecGestionHistorique();
        }

        public void AccordSupprimerDestinataireAccord(DestinataireAccordModel destinataire)
        {
            GestionAccordCommun.SupprimerDestinataireAccord(Model.AccordModel, destinataire);
        }

        [AsyncAction(BlockInteraction = true)]
        public void ArchivageRetour()
        {
            RetourEcranAvecGestionHistorique();
        }

        /// <summary>
        /// Contrôler si le dossier est complet
        /// </summary>
        public void ControlerPiecesContractuelles()
        {
            // Existing errors, warnings and information are cleared first, so only the outcome of
            // this control is displayed.
            try
            {
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

                ShellViewModel.EcranAttenteDemarrer();

                // The cached result is reused when present. Otherwise the control is computed with
                // false as second argument, and the result is displayed without being stored in
                // the cache.
                var resultatControle = GestionDocContext.ResultatControleContrat ?? GestionDocContext.ControlerPiecesContractuelles(TarificationEnCours.TarifIdentifiant, false);


                AfficherResultatControleContrat(resultatControle);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Always recomputes and overwrites the cached result, so later
        /// ControlerPiecesContractuelles calls display this fresh result; no waiting screen is
        /// shown here.
        /// </summary>
        public void ControlePiecesContractuellesBoutton()
        {
            GestionDocContext.ResultatControleContrat = GestionDocContext.ControlerPiecesContractuelles(TarificationEnCours.TarifIdentifiant, false);
            AfficherResultatControleContrat(GestionDocContext.ResultatControleContrat);
        }


        /// <summary>
        /// Sets the matching expected piece to the Abandonne status code from the reference
        /// repository and sends that single modification.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsAbandonnerPiece(DemandeDocumentPieceJustificativeModel demandeDocumentPieceJustificativeModel)
        {
            var pjs = Model.DemandeDocumentsGestionListeModel.PiecesJustificatives;
            var gestionDocPieceAttendue = DemandeDocumentsObtientGestionDocPieceAttendue(demandeDocumentPieceJustificativeModel);

            gestionDocPieceAttendue.Statut = ReferentielRepository.StatutsPiece.Abandonne.Code;

            DemandeDocumentsEnvoyerModification(pjs, gestionDocPieceAttendue);
        }

        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsAfficherPopupQRCodeOutilVivaContact(string resourceKey)
        {
            ShellViewModel.PopupAfficher(resourceKey);
        }

        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsChangeStatutPiecesSelectionnees()
        {
            // Does nothing if the model is not loaded yet.
            if (Model == null)
                return;
            var pjs = Model.DemandeDocumentsGestionListeModel.PiecesJustificatives;
            // Only pieces whose EstSelectionnee is true are kept, each mapped to its expected
            // piece; a piece with no match gives null in the list.
            var piecesJustificatives
                = DemandeDocumentsObtientListePieceJustificativeModel(pjs).Where(p => p.EstSelectionnee)
                                                                          .Select(DemandeDocumentsObtientGestionDocPieceAttendue)
                                                                          .ToList();
            // Every selected piece is moved to the Conforme status, whatever its current status.
            var statutPieceCible = ReferentielRepository.StatutsPiece.Conforme;

            foreach (var piece in piecesJustificatives)
            {
                // Null entries are skipped when setting the status but stay in the list passed on.
                if (piece != null)
                    piece.Statut = statutPieceCible.Code;
            }

            // All changed pieces are sent in one call rather than one call per piece.
            DemandeDocumentsEnvoyerModifications(pjs, piecesJustificatives);
        }

        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsCocheDecochePiecesPourGroupe(DemandeDocumentPiecesJustificativesGroupeModel groupeModel)
        {
            //Il faut récupérer l'action de la case à cocher
            var etat = groupeModel.ToutSelectionner;
            //Si il y a au moins une pièce non abandonnée dans le groupe
            if (!groupeModel.NonAbandonnees.IsNullOrEmpty())
            {
                // Abandoned and non-abandoned pieces both receive the same ToutSelectionner value,
                // so the group checkbox selects or clears every piece in the group.
                foreach (var piece in groupeModel.NonAbandonnees)
                {
                    piece.EstSelectionnee = etat;
                }
            }
            //Si il y a au moins une pièce abandonnée dans le groupe
            if (!groupeModel.Abandonnees.IsNullOrEmpty())
            {
                foreach (var omitted in groupeModel.Abandonnees)
                {
                    omitted.EstSelectionnee = etat;
                }
            }
        }

        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsDemanderArchivage()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                // D'abort on calcul automatiquement le controle contrat
                var resultatControle = GestionDocContext.DemanderArchivage(TarificationEnCours.TarifIdentifiant);
                // On affiche le résulat de controle-contrat

                AfficherResultatControleContrat(resultatControle);

                // On teste le profil d'utilisateur
                var estProfilAgent = TelefiGlobalContext.UtilisateurEnCours.IsActif_ReconnaissanceQR;
                // Starts empty and is set only in the branches that open the traceability sheet.
                string message = string.Empty;
                if (resultatControle.Statut == ResultatControleContrat.StatutControle.Complet)
                {

                    // Si Complet ==> archivage auto. + affichage fiche tracabilité
                    message = "Votre dossier est complet, il sera archivé automatiquement";
                    // For a complete file the traceability sheet opens right away with the control
                    // result's own sheet and presence flag.
                    OuvrirFicheTracabilite(resultatControle.PresenceFicheTracabilite,
                                            resultatControle.FicheTracabilite,
                                            message);
                }
                else if (resultatControle.Statut == ResultatControleContrat.StatutControle.IncompletOuInvalideAgent && estProfilAgent)
                {
                    // Si pas complet avec agent  ==> demande de validation. Si validation = Oui alors archivage  + affichage fiche
                    var messageBox = MessageBox.Show("Etes vous sûr de vouloir archiver ?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    // Yes accepts archiving; No, or closing the box, is treated as refusal.
                    var archivageAccepte = messageBox == MessageBoxResult.Yes;

                    message = string.Empty;

                    if (archivageAccepte)
                    {
                        message = "Votre demande d'archivage a été validé, elle sera traité automatiquement";
                    }
                    else
                    {
                        message = "Votre demande d'archivage a été annulé";
                    }

                    // ValiderArchivage is called for both answers, with the user's choice passed
                    // as a flag, and the sheet shown comes from this validation result rather than
                    // from the first control.
                    var resultatValidationArchivage = GestionDocContext.ValiderArchivage(TarificationEnCours.TarifIdentifiant,
                                                                                         archivageAccepte);

                    OuvrirFicheTracabilite(resultatValidationArchivage.PresenceFicheTracabilite,
                                           resultatValidationArchivage.FicheTracabilite,
                                           message);

                }
                else if (resultatControle.Statut == ResultatControleContrat.StatutControle.IncompletOuInvalideAgent ||
                         resultatControle.Statut == ResultatControleContrat.StatutControle.IncompletOuInvalideBO)
                {
                    // Si pas agent ==> Affichage d'un message bloquant
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null,
                                                                                                      new List<string>()
                                                                                                      {
                                                                                                          "Votre dossier ne peut pas être archivé, il contient au moins une anonomalie bloquante"
                                                                                                      },
                                                                                                      null);
                }

                // Reached after every branch, including a status matched by none of them, unless a
                // call threw.
                RafraichirZonesInformations(TarificationEnCours);
            }

            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsGestionListeRetour()
        {
            RetourEcranAvecGestionHistorique();
        }

        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsInversionFlagDematerialisee()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();

                // The returned wrapper replaces the current one, so later calls use the updated
                // pricing and identifier.
                TarificationEnCours = GestionDocContext.InversionFlagDematerialisee(TarificationEnCours.TarifIdentifiant);
                // The list model mirrors the new dematerialised flag from the returned business
                // object.
                Model.DemandeDocumentsGestionListeModel.EstAffaireDematerialisee = TarificationEnCours.TarifBO.IsAffaireDematerialisee;

                // Flags the other tabs to reload on the next tab change, since their content
                // depends on the dematerialised flag.
                Model.DoitRafrichirOngletsLorsDUnChangementDOnglet = true;
                RafraichirZonesInformations(TarificationEnCours);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsLectureListeRetour()
        {
            RetourEcranAvecGestionHistorique();
        }
        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsMasquerPopupQRCodeOutilVivaContact()
        {
            ShellViewModel.PopupMasquer();
        }

        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsObtenirUrlOutilVivaContact()
        {
            ShellViewModel.EcranAttenteDemarrer();
            try
            {
                // The loading flag stays true only during the call and is reset in finally, even
                // if the request throws.
                Model.DemandeDocumentsLectureListeModel.EstEnCoursChargementUrlOutilVivaContact = true;
                // The returned URL is stored on the reading-list model; the QR code out value is
                // not used here.
                Model.DemandeDocumentsLectureListeModel.UrlOutilVivaContact = GestionDocContext.ObtenirUrlOutilVivaContact(TarificationEnCours.TarifIdentifiant, out string qrCode);
            }
            finally
            {
                Model.DemandeDocumentsLectureListeModel.EstEnCoursChargementUrlOutilVivaContact = false;
                ShellViewModel.EcranAttenteArreter();
            }
        }

        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsOuvrirFicheControle()
        {
            // The context call runs under the waiting screen, which stops even on failure.
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                GestionDocContext.OuvrirFicheControle(TarificationEnCours.TarifIdentifiant);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsControleContrat()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }
        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsOuvrirOutilVivaContact(BrowserInfo browserInfo)
        {
            // A URL is fetched first only when none is stored yet.
            if (string.IsNullOrEmpty(Model.DemandeDocumentsLectureListeModel.UrlOutilVivaContact))
            {
                DemandeDocumentsObtenirUrlOutilVivaContact();
            }            
            GestionDocContext.OuvrirOutilVivaContact(browserInfo, Model.DemandeDocumentsLectureListeModel.UrlOutilVivaContact);

            // After opening, the URL is cleared and a new one fetched, so the next open uses a
            // fresh URL. If that fetch throws, the URL stays null and the next open fetches again
            // before opening.
            Model.DemandeDocumentsLectureListeModel.UrlOutilVivaContact = null;
            DemandeDocumentsObtenirUrlOutilVivaContact();
        }

        [AsyncAction(BlockInteraction = true)]
        public void DemandeDocumentsOuvrirOutilVivaContactAvecNavigateurParDefaut()
        {
            // Same flow as the method above with the default browser.
            DemandeDocumentsOuvrirOutilVivaContact(Browsers.Default);
        }

        public void DemandeDocumentsOuvrirTherefore()
        {
            // Clears the notification zone before the context opens the document viewer for the
            // current pricing record.
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
            GestionDocContext.OuvrirThereforeSurTarificationEnCours();
        }

    }
}
