/*
 * Handles the user actions of the document-management screen and rebuilds its tab models from a
 * freshly loaded demat dossier. The actions cover the apporteur notification mail, the client
 * reminder mail, client access creation and the SE unlock request. Most actions follow one
 * pattern: start the shell wait screen, clear the notification zone, call GestionDocContext, post
 * an information or error message, refresh the related history, and stop the wait screen in a
 * finally block. RafraichisModels reloads the dossier on a tab change while
 * DoitRafrichirOngletsLorsDUnChangementDOnglet is set, stores its ActionsPossibles, then passes
 * each tab model to its Rafraichis method. The GetInitialModel methods call those same Rafraichis
 * methods on a new model.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc
{
	using System.Collections.Generic;
	using System.Linq;

	using Caliburn.Core;
	using Caliburn.PresentationFramework;
	using Caliburn.PresentationFramework.Actions;
	using Caliburn.PresentationFramework.ApplicationModel;
	
	using Pribenia.Telefi.Bo;
	using Pribenia.Telefi.Bo.Dematerialisation;
	using Pribenia.Telefi.Bo.Habilitation;
	using Pribenia.Telefi.Bo.Tarification;
	using Pribenia.Telefi.Client.Infrastructure;
	using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
	using Pribenia.Telefi.Client.Infrastructure.Extensions;
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.UI;
	using Pribenia.Telefi.Client.Interfaces.Modules.Decision.Services;
	using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation;
	using Pribenia.Telefi.Client.Module.Dematerialisation.Resources.LocalResource;
	using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc;
	using Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionAccord;
	using System.Linq;
	using System;
	using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionAccord;

	using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
	using System.Windows;

	public partial class GestionDocViewModel : GestionDocViewModelBase<GestionDocModel>
    {
		/// <summary>
		/// Builds the apporteur mail from the form, runs the pre-send checks, and sends only when
		/// they pass. The wait screen is stopped in the finally block even if building or sending
		/// throws.
		/// </summary>
		[AsyncAction(BlockInteraction = true)]
        public void NotificationApporteurEnvoyerMail()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                // The sender label stays empty when there is no current user. Otherwise it is
                // "initial. Nom": Prenom "Abc" with Nom "Xyz" gives "A. Xyz". Login is used only
                // when both Nom and Prenom are empty.
                string utilisateur = string.Empty;
                if (TelefiGlobalContext.AUtilisateurEnCours)
                {
                    utilisateur = TelefiGlobalContext.UtilisateurEnCours.Nom ?? string.Empty;
                    if (!string.IsNullOrEmpty(TelefiGlobalContext.UtilisateurEnCours.Prenom))
                    {
                        // Substring(0, 1) cannot fail here because the check above guarantees
                        // Prenom has at least one character. If Nom is null, the result is still
                        // non-empty ("A. "), so Login is not used.
                        utilisateur = TelefiGlobalContext.UtilisateurEnCours.Prenom.Substring(0, 1) + ". " + utilisateur;
                    }
                    if (string.IsNullOrEmpty(utilisateur))
                    {
                        utilisateur = TelefiGlobalContext.UtilisateurEnCours.Login;
                    }
                }

                // The whole email, including the ToArray copy of the expected pieces, is built
                // before the error check, so a missing TarificationEnCours.TarifIdentifiant fails
                // here even when the checks would have blocked sending. NombrePiecesAttendues is
                // the same count as the PiecesAttendues array.
                var email = new EmailNotificationApporteur()
                {
                    DateCreation = this.ApplicationDateTime.Now,

                    PiecesAttendues = this.Model.NotificationApporteurModel.PiecesAttendues.Select(piece => new NotificationApporteurPieceAttendue
                                                                                              {
                                                                                                  Commentaire = piece.Commentaire,
                                                                                                  Type = piece.Type,
                                                                                                  Statut = piece.Statut,
                                                                                                  Tiers = piece.TiersLibelle
                                                                                              }).ToArray(),

                    Destinataires = this.Model.NotificationApporteurModel.AdressesDestinataires,
                    DestinatairesCopie = string.Empty,
                    EnteteMail = this.Model.NotificationApporteurModel.Entete,
                    Expediteur = this.Model.NotificationApporteurModel.AdresseExpediteur,
                    IdTarification = TarificationEnCours.TarifIdentifiant.Id,
                    Objet = this.Model.NotificationApporteurModel.Objet,
                    PiedMail = this.Model.NotificationApporteurModel.Pied,
                    Utilisateur = utilisateur,
                    NombrePiecesAttendues = this.Model.NotificationApporteurModel.PiecesAttendues.Count
                };

                // When the checks report errors, nothing is sent and the history is not refreshed.
                if (!this.NotificationApporteurAErreursAvantEnvoi())
                {
                    var erreur = GestionDocContext.EnvoyerMailNotificationApporteur(email);
                    // A null result, or a result with an empty MessageErreur, counts as success.
                    // Only a non-empty message is shown as an error.
                    if (erreur != null && !string.IsNullOrEmpty(erreur.MessageErreur))
                    {
                        var messagesErreurs = new List<string> { erreur.MessageErreur };

                        ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(messagesErreurs, null, null);
                    }
                    else
                    {
                        var messageInformation = new List<string>
                                                 {
                                                     NotificationApporteurResource.EnvoiMailSucces
                                                 };

                        ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, messageInformation);
                    }

                    // The history is reloaded after both the error and the success branch, so any
                    // entry the send produced is listed either way.
                    this.NotificationApporteurRafraichirHistorique();
                }
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Recomputes whether a row of the apporteur history is selected.
        /// EnablePropertyChangedNotification is switched off for the update and switched back on
        /// afterwards. With no model there is nothing to evaluate, so the method returns at once.
        /// </summary>
        public void NotificationApporteurNotifyOfActionsPossiblesChanged()
        {
            if (this.Model == null)
            {
                return;
            }

            this.Model.EnablePropertyChangedNotification = false;

            // The result is null when no history row has EstSelectionnee set; when several rows
            // are selected, the first one wins.
            var notificationSelectionnee = this.Model.NotificationApporteurModel.NotificationApporteurHistoriqueListModel.Where(notif => notif.EstSelectionnee).FirstOrDefault();
            this.NotificationApporteurASelectionneUneNotification = notificationSelectionnee != null;

            this.Model.EnablePropertyChangedNotification = true;
        }

        [AsyncAction(BlockInteraction = true)]
        public void NotificationApporteurRetour()
        {
            this.RetourEcranAvecGestionHistorique();
        }

        /// <summary>
        /// Shows the reminder preview, then lets NotificationClientGestionVisibiliteZones recompute
        /// the zones, since they depend on this flag.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void NotificationClientAfficherPrevisualisationMailRelance()
        {
			this.Model.NotificationClientModel.PrevisualisationMailRelanceEstVisible = true;
			this.NotificationClientGestionVisibiliteZones(this.Model.NotificationClientModel);
		}

        /// <summary>
        /// Mirror of the action above: hides the preview and recomputes the zone visibility from
        /// the same flag.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void NotificationClientCacherPrevisualisationMailRelance()
        {
			this.Model.NotificationClientModel.PrevisualisationMailRelanceEstVisible = false;
			this.NotificationClientGestionVisibiliteZones(this.Model.NotificationClientModel);
		}

        /// <summary>
        /// Sends the client reminder mail for the current tarification with the typed comment. The
        /// method returns before the wait screen starts when there is no model.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void NotificationClientEnvoyerMailRelance()
        {
            if (this.Model == null)
            {
                return;
            }

			try
			{
				ShellViewModel.EcranAttenteDemarrer();

				ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

				// A missing NotificationClientModel or a null comment sends an empty comment
				// instead of blocking the send.
				string commentaire = string.Empty;
				if (this.Model.NotificationClientModel != null)
				{
					commentaire = this.Model.NotificationClientModel.MailRelanceCommentaire ?? string.Empty;
				}
				// The form is reset only after this call returns. If it throws, the comment and
				// the preview stay as they were, and only the wait screen is stopped by the
				// finally block.
				this.GestionDocContext.EnvoyerMailRelanceClientPourTarificationEnCours(commentaire);

				if (this.Model.NotificationClientModel != null)
				{
					// Clearing the comment and hiding the preview means the next reminder starts
					// from an empty form.
					this.Model.NotificationClientModel.MailRelanceCommentaire = string.Empty;
					this.Model.NotificationClientModel.PrevisualisationMailRelanceEstVisible = false;
				}
				// Posts the referential message OPV_DMTCLI06 as information, then reloads the
				// client history so the sent mail is listed.
				ShellViewModel.GestionZoneNotificationAjouteInformation(ReferentielRepository.Erreurs.OPV_DMTCLI06);

				this.NotificationClientRafraichisHistorique();
			}
			finally
			{
				ShellViewModel.EcranAttenteArreter();
			}
		}

        /// <summary>
        /// Creates or renews the client deposit access for the current tarification, posts the
        /// referential message OPV_DMTCLI01, and reloads the client history.
        /// </summary>
        [AsyncAction(BlockInteraction = true)]
        public void NotificationClientGenererEspaceClient()
        {
			try
			{
				ShellViewModel.EcranAttenteDemarrer();

				ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

				this.GestionDocContext.CreerRenouvelerAccesClientPourTarificationEnCours();

				ShellViewModel.GestionZoneNotificationAjouteInformation(ReferentielRepository.Erreurs.OPV_DMTCLI01);

				this.NotificationClientRafraichisHistorique();
			}
			finally
			{
				ShellViewModel.EcranAttenteArreter();
			}
		}

        /// <summary>
        /// Derives zone visibility from the email selection. With PeutEnvoyerMailRelance true and
        /// no email selected, both zones are visible; once one email is selected, both are hidden.
        /// With PeutEnvoyerMailRelance false, the reminder zone stays hidden regardless of
        /// selection.
        /// </summary>
        public void NotificationClientNotifyOfActionsPossiblesChanged()
        {
            if (this.Model == null)
            {
                return;
            }

            this.Model.EnablePropertyChangedNotification = false;

            NotificationClientModel notificationClientModel = this.Model.NotificationClientModel;

            bool notificationSelectionnee = notificationClientModel.Emails.FirstOrDefault(e => e.EstSelectionne) != null;
            this.NotificationClientASelectionneUneNotification = notificationSelectionnee;
			notificationClientModel.ZoneGenererAccesDepotClientEstVisible = !this.NotificationClientASelectionneUneNotification;
            notificationClientModel.ZoneMailRelanceClientEstVisible = notificationClientModel.PeutEnvoyerMailRelance && !this.NotificationClientASelectionneUneNotification;

            this.Model.EnablePropertyChangedNotification = true;
        }

        [AsyncAction(BlockInteraction = true)]
        public void NotificationClientRetour()
        {
			this.RetourEcranAvecGestionHistorique();
		}

		/// <summary>
		/// Runs on tab change without blocking interaction. A call whose current tab equals the
		/// previous tab does nothing.
		/// </summary>
		[AsyncAction(BlockInteraction = false)]
		public void RafraichisModels()
		{
		    if (this.Model == null || this.Model.TabIndexCourant == this.Model.TabIndexPrecedent)
		    {
		        return;
		    }

		    // The new tab is recorded before deciding whether to reload, so a second call for the
		    // same tab returns at the first check, even when the reload below throws.
		    this.Model.TabIndexPrecedent = this.Model.TabIndexCourant;

			// While the reload flag is off, only the information zones are recomputed and the
			// dossier is not fetched again.
			if (this.Model == null || !this.Model.DoitRafrichirOngletsLorsDUnChangementDOnglet)
			{
				this.ReactualiseZonesInformations();
				return;
			}

			ShellViewModel.EcranAttenteDemarrer();

			try
			{
				// All five sections are requested so that every tab refreshed below gets its data
				// from this single call.
				bool estInclusGestionDossierDemat = true;
                bool estInclusValidationsDocuments = true;
			    bool inclureMessagesTelefi = true;
			    bool inclureCommunicationsBailleurSocial = true;
                bool inclureEvenementsAccesClient = true;

                var dossierDematTelefi = this.GestionDocContext.ObtenirDossierDematPourTarificationEnCours(estInclusGestionDossierDemat,
                                                                                                            estInclusValidationsDocuments,
                                                                                                            inclureMessagesTelefi,
                                                                                                            inclureCommunicationsBailleurSocial,
                                                                                                            inclureEvenementsAccesClient);

                // This must run before the refreshers because AccordRafraichisModel reads
                // ActionsPossibles.ImprimerAccordFinancement to set its visibility.
                this.ActionsPossibles = dossierDematTelefi.ActionsPossibles;

				// Properties cannot be passed by ref, so each tab model is copied to a local
				// first. The refreshers shown set members on that instance, so the changes reach
				// Model through the shared reference; a reassignment of the ref parameter would
				// only change the local.
				ArchivageRejetModel archivageRejetFormulaireModel = this.Model.ArchivageRejetModel;
				DemandeDocumentsGestionListeModel demandeDocumentsGestionListeFormulaireModel = this.Model.DemandeDocumentsGestionListeModel;
				DemandeDocumentsLectureListeModel demandeDocumentsLectureListeModel = this.Model.DemandeDocumentsLectureListeModel;
				FilDiscussionModel filDiscussionModel = this.Model.FilDiscussionModel;
				NotificationApporteurModel notificationApporteurFormulaireModel = this.Model.NotificationApporteurModel;
				NotificationClientModel notificationClientModel = this.Model.NotificationClientModel;
				AccordModel accordModel = this.Model.AccordModel;
				ArchivageRejetRafraichisModel(ref archivageRejetFormulaireModel, dossierDematTelefi);
				DemandeDocumentsGestionListeRafraichisModel(ref demandeDocumentsGestionListeFormulaireModel, dossierDematTelefi);
				DemandeDocumentsLectureListeRafraichisModel(ref demandeDocumentsLectureListeModel, dossierDematTelefi);
				FilDiscussionRafraichisModel(ref filDiscussionModel, dossierDematTelefi);
				NotificationApporteurRafraichisModel(ref notificationApporteurFormulaireModel, dossierDematTelefi);
				NotificationClientRafraichisModel(ref notificationClientModel, dossierDematTelefi);
				AccordRafraichisModel(ref accordModel, dossierDematTelefi);

				// The flag is cleared after a successful reload, so later tab switches only
				// recompute the information zones until something sets it again. If a refresher
				// throws, the flag stays set and the next tab change retries.
				this.Model.DoitRafrichirOngletsLorsDUnChangementDOnglet = false;

				this.ReactualiseZonesInformations();
			}
			finally
			{
				ShellViewModel.EcranAttenteArreter();
			}
		}
		/// <summary>
		/// Sends the unlock request by setting the alert flag to true, then replaces the
		/// notification zone with a fixed information message. If the request throws, the zone is
		/// not cleared and only the wait screen is stopped.
		/// </summary>
		[AsyncAction(BlockInteraction = true)]
		public void SEDebloquerPI()
		{
			try
			{
				ShellViewModel.EcranAttenteDemarrer();

				this.GestionDocContext.SEFlagAlerteDeblocagePI(true);

				ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

				var messagesInformations = new List<string>
				{
					  "Votre demande de déblocage de la SE a bien été prise en compte"
				};
				
				ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, messagesInformations);
			}
			finally
			{
				ShellViewModel.EcranAttenteArreter();
			}
        }

		/// <summary>
		/// Builds the accord tab model by running the refresher on a new instance, so first load
		/// and later refreshes share one code path.
		/// </summary>
		private AccordModel AccordGetInitialModel(DossierDematTelefi dossierDematTelefi)
		{
			var accordModel = new AccordModel();
			this.AccordRafraichisModel(ref accordModel, dossierDematTelefi);

			return accordModel;
		}

		/// <summary>
		/// PiecesAttendues and visibility are reset on every refresh. The default recipients are
		/// filled in only while the recipient list is empty, so a refresh does not overwrite
		/// recipients the user already set.
		/// </summary>
		private void AccordRafraichisModel(ref AccordModel model, DossierDematTelefi dossierDematTelefi)
		{
			model.PiecesAttendues = dossierDematTelefi.GestionDocCategories.ToPiecesAttendues();
			model.PeutAccederAGestionDoc = false;

			model.EstVisible = this.ActionsPossibles.ImprimerAccordFinancement;

			var tarifWrapper = dossierDematTelefi.TarifBOWrapper;
			//----------| Valeurs par defaut de l'accord de financement |----------\\
			if (model.DestinatairesAccord.Count == 0)
			{
				// Without a loaded tarif, no default recipient is added, but the button states
				// below are still updated.
				if (tarifWrapper != null && tarifWrapper.ATarifBO)
				{
					var tarif = tarifWrapper.TarifBO;

					var destinataireEnCours = GestionAccordCommun.ConstruitDestinatairesParDefaut(tarif);
					foreach (var destinataire in destinataireEnCours)
					{
						// Defaults beyond NB_DESTINATAIRES_MAXIMUM are dropped in order. If the
						// constant were 3 and five defaults were built, only the first three would
						// be kept.
						if (model.DestinatairesAccord.Count < GestionAccordCommun.NB_DESTINATAIRES_MAXIMUM)
						{
							model.DestinatairesAccord.Add(destinataire);
						}
					}
				}

				GestionAccordCommun.MiseAJourEtatBoutons(model);
				// Only the first recipient is examined: sending is allowed when it has e-mail or
				// fax checked. An empty list gives false.
				model.PeutEnvoyerAccord = model.DestinatairesAccord.Count > 0
					&& (model.DestinatairesAccord[0].EMailEstCoche || model.DestinatairesAccord[0].NumeroFaxEstCoche);
			}
		}

		/// <summary>
		/// Builds the archive-rejection model through the same refresher used on reload.
		/// </summary>
		private ArchivageRejetModel ArchivageRejetGetInitialModel(DossierDematTelefi dossierDematTelefi)
		{
			var archivageRejetModel = new ArchivageRejetModel();
			this.ArchivageRejetRafraichisModel(ref archivageRejetModel, dossierDematTelefi);

			return archivageRejetModel;
		}

		private void ArchivageRejetRafraichisModel(ref ArchivageRejetModel model, DossierDematTelefi dossierDematTelefi)
		{
			// All five conditions must hold, and && stops at the first false one. The ATarifBO
			// test therefore comes before any read of TarifBO, and StatutArchivageExiste comes
			// before StatutArchivageValeur is compared with REJETE.
			model.EstVisible =
				TelefiGlobalContext.AUtilisateurEnCours
				&& TelefiGlobalContext.UtilisateurEnCours.IsActif_GestionDocSuiviDocumentModification
				&& dossierDematTelefi.TarifBOWrapper.ATarifBO
				&& dossierDematTelefi.TarifBOWrapper.TarifBO.TarificationAlertesManipulateur.StatutArchivageExiste
				&& dossierDematTelefi.TarifBOWrapper.TarifBO.TarificationAlertesManipulateur.StatutArchivageValeur == EStatutArchivage.REJETE;

			model.EstActif = model.EstVisible;

			// Motifs are shown only when the zone is active and the dossier lists at least one.
			// Otherwise the list is replaced by a new empty collection, so motifs from an earlier
			// refresh do not linger.
			if (model.EstActif && !dossierDematTelefi.ArchivageMotifsRejet.IsNullOrEmpty())
			{
				model.MotifsRejet = dossierDematTelefi.ArchivageMotifsRejet.ToBindableCollection(s => s);
				model.AMotifRejet = true;
			}
			else
			{
				model.MotifsRejet = new BindableCollection<string>();
				model.AMotifRejet = false;
			}
		}

		private void ArchivageRejetReactualiseZonesInformations(ref ArchivageRejetModel archivageRejetModel)
		{
		}

		/// <summary>
		/// Premium-renewal handler for the main borrower: the false argument selects the main
		/// borrower, while the co-borrower handler below passes true. The statuses of the selected
		/// pieces and the discussion thread are then refreshed so they reflect the change.
		/// </summary>
		[AsyncAction(BlockInteraction = true)]
        private void ChangeRenouvelantPremium(DemandeDocumentPiecesJustificativesGroupeModel model)
        {
			this.DecisionService.ModifierRenouvelantPremium(TarificationEnCours.TarifBO.IdTarification, false, model.EstRenouvelantPremium);
			this.DemandeDocumentsChangeStatutPiecesSelectionnees();
			this.FilDiscussionRafraichir();
		}

		/// <summary>
		/// Same sequence as ChangeRenouvelantPremium, with true as the second argument of
		/// ModifierRenouvelantPremium.
		/// </summary>
		[AsyncAction(BlockInteraction = true)]
        private void ChangeRenouvelantPremiumCoEmprunteur(DemandeDocumentPiecesJustificativesGroupeModel model)
        {
			this.DecisionService.ModifierRenouvelantPremium(TarificationEnCours.TarifBO.IdTarification, true, model.EstRenouvelantPremium);
			this.DemandeDocumentsChangeStatutPiecesSelectionnees();
			this.FilDiscussionRafraichir();
		}
		
		/// <summary>
		/// Creates one group model per entry of EnumerateGroupeDePiecesDefinitions, in that order,
		/// each with empty piece lists.
		/// </summary>
		private BindableCollection<DemandeDocumentPiecesJustificativesGroupeModel> DemandeDocumentPiecesJustificativesGetGroupes(bool peutModifierListePiece, bool modeToogleStatutVisible, bool modeCheckboxStatutVisible, GridColumnDefinitionModel statutModifRapideColonneDefinition, GridColumnDefinitionModel boutonsModificationColonneDefinition)
		{
			var groupes = new BindableCollection<DemandeDocumentPiecesJustificativesGroupeModel>();

			foreach (var groupeDePiecesDefinition in GroupeDePiecesDefinition.EnumerateGroupeDePiecesDefinitions)
			{
				bool estRenouvelantPremium = false;
				// Groups other than "Contractant" and "CoContractant" keep a do-nothing handler
				// and EstRenouvelantPremium false, so the group model never holds a null action.
				Action<DemandeDocumentPiecesJustificativesGroupeModel> renouvelantPremiumChangedAction = (o) => { };
				if (groupeDePiecesDefinition.Nom == "Contractant")
				{
					estRenouvelantPremium = TarificationEnCours.ATarifBO && TarificationEnCours.TarifBO.TarificationAlertesManipulateur.EstRenouvelantPremium;
					renouvelantPremiumChangedAction = this.ChangeRenouvelantPremium;
				}
				if (groupeDePiecesDefinition.Nom == "CoContractant")
				{
					estRenouvelantPremium = TarificationEnCours.ATarifBO && TarificationEnCours.TarifBO.TarificationAlertesManipulateur.EstRenouvelantPremiumCoEmprunteur;
					renouvelantPremiumChangedAction = this.ChangeRenouvelantPremiumCoEmprunteur;
				}
				// Each group gets its own copies of the two column definitions rather than the
				// shared instances. The toggle and checkbox are shown only when their mode and the
				// edit permission are both true.
				var demandeDocumentPiecesJustificativesGroupeModel = new DemandeDocumentPiecesJustificativesGroupeModel
				{
					Nom = groupeDePiecesDefinition.Nom,
					Type = groupeDePiecesDefinition.Type,
					EstGroupeUniquementAgence = groupeDePiecesDefinition.EstGroupeUniquementAgence,

					NonAbandonnees = new BindableCollection<DemandeDocumentPieceJustificativeModel>(),
					NonAbandonneesEstVisible = false,

					Abandonnees = new BindableCollection<DemandeDocumentPieceJustificativeModel>(),
					AbandonneesEstVisible = false,

                    TiersCode = groupeDePiecesDefinition.TiersCode,

					ToggleStatut = new DemandeDocumentsToggleStatutModel
					{
						EstVisible = modeToogleStatutVisible && peutModifierListePiece,
						EstActif = modeToogleStatutVisible && peutModifierListePiece,
						RequisEtat = DemandeDocumentPieceRequisEtat.RAS
					},

					CheckboxStatut = new EtatBoutonModel
					{
						EstVisible = modeCheckboxStatutVisible && peutModifierListePiece,
						EstActif = modeCheckboxStatutVisible && peutModifierListePiece
					},

					StatutModifRapideColonneDefinition = new GridColumnDefinitionModel
					{
						Width = statutModifRapideColonneDefinition.Width,
						MinWidth = statutModifRapideColonneDefinition.MinWidth,
						MaxWidth = statutModifRapideColonneDefinition.MaxWidth
					},

					BoutonsModificationColonneDefinition = new GridColumnDefinitionModel
					{
						Width = boutonsModificationColonneDefinition.Width,
						MinWidth = boutonsModificationColonneDefinition.MinWidth,
						MaxWidth = boutonsModificationColonneDefinition.MaxWidth
					},

					EstRenouvelantPremium = estRenouvelantPremium,
					RenouvelantPremiumChangedAction = renouvelantPremiumChangedAction,
					EstRenouvelantPremiumVisible = TelefiGlobalContext.UtilisateurEnCours.IsActif_RenouvelantPremium,
					EstRenouvelantPremiumModifiable = TarificationEnCours.ATarifBO && string.IsNullOrEmpty(TarificationEnCours.TarifBO.NoAffaire)
				};
				
				groupes.Add(demandeDocumentPiecesJustificativesGroupeModel);
			}

			return groupes;
		}

		/// <summary>
		/// Builds the pieces-justificatives model. Column sizes, the new-piece button and the group
		/// toggles all derive from peutModifierListePiece.
		/// </summary>
		private DemandeDocumentPiecesJustificativesModel DemandeDocumentPiecesJustificativesGetInitialModel(DossierDematTelefi dossierDematTelefi, bool peutModifierListePiece)
		{
			// Each flag is false when no tarif is loaded, because && skips the CoContractant or
			// Caution read.
			bool affairePossedeUnCoContractant = dossierDematTelefi.TarifBOWrapper.ATarifBO && dossierDematTelefi.TarifBOWrapper.TarifBO.CoContractant != null;
			bool affairePossedeUneCaution = dossierDematTelefi.TarifBOWrapper.ATarifBO && dossierDematTelefi.TarifBOWrapper.TarifBO.Caution != null;

			var statutModifRapideColonneDefinition = new GridColumnDefinitionModel();
			var boutonsModificationColonneDefinition = new GridColumnDefinitionModel();

			if (peutModifierListePiece)
			{
				// When editing is allowed, the status column uses Auto with MinWidth and MaxWidth
				// both 80, so WPF sizes it to 80. The buttons column sizes to content between 30
				// and 120.
				var boutonStatutTailleColonne = 80d;
				var boutonsModificationTailleColonne = 80d;

				//Autoriser la modification de la liste des pièces, donc ajouer les deux colonnes avec leurs contrôles de modifications
				statutModifRapideColonneDefinition.Width = GridLength.Auto;
				statutModifRapideColonneDefinition.MinWidth = boutonStatutTailleColonne;
				statutModifRapideColonneDefinition.MaxWidth = boutonsModificationTailleColonne;

				boutonsModificationColonneDefinition.Width = GridLength.Auto;
				boutonsModificationColonneDefinition.MinWidth = 30;
				boutonsModificationColonneDefinition.MaxWidth = 120;
			}
			else
			{
				//Ne pas autoriser la modification de la liste des pièces, ne pas ajouter les colonnes des pièces de modification, boutons statut raz/attendu/reçu
				statutModifRapideColonneDefinition.Width = new GridLength(0);
				// A zero width with zero bounds collapses both edit columns, which hides their
				// controls from the grid.
				statutModifRapideColonneDefinition.MinWidth = 0;
				statutModifRapideColonneDefinition.MaxWidth = 0;

				boutonsModificationColonneDefinition.Width = new GridLength(0);
				boutonsModificationColonneDefinition.MinWidth = 0;
				boutonsModificationColonneDefinition.MaxWidth = 0;
			}
			
			// ModeToggleStatutVisible true and ModeCheckboxStatutVisible false match the true and
			// false passed to DemandeDocumentPiecesJustificativesGetGroupes, so the groups start
			// in toggle mode. Abandoned pieces can be viewed only by an agency user.
			var demandeDocumentPiecesJustificativesModel = new DemandeDocumentPiecesJustificativesModel
			{
				ModeToggleStatutVisible = true,
				ModeCheckboxStatutVisible = false,
                AffairePossedeUnCoContractant = affairePossedeUnCoContractant,
                AffairePossedeUneCaution = affairePossedeUneCaution,

				PieceEnCoursDEdition = false,
				PeutInitialiserNouvellePieceAttendue = peutModifierListePiece,
				PeutVisualiserListePiecesAbandonnees = TelefiGlobalContext.AUtilisateurEnCours && TelefiGlobalContext.UtilisateurEnCours.EstAgence(),

				PeutModifierListePieces = peutModifierListePiece,

				GroupesDePieces = DemandeDocumentPiecesJustificativesGetGroupes(peutModifierListePiece, true, false, statutModifRapideColonneDefinition, boutonsModificationColonneDefinition),

				BoutonPiecesJustificativesValiderLesStatuts = new EtatBoutonModel
				{
					EstVisible = false,
					EstActif = false
				},

				BoutonNouvellePieceAttendue = new EtatBoutonModel
				{
					EstVisible = peutModifierListePiece,
					EstActif = peutModifierListePiece
				},

				StatutModifRapideColonneDefinition = statutModifRapideColonneDefinition,
				BoutonsModificationColonneDefinition = boutonsModificationColonneDefinition
			};

			// The edit form receives the parent model in its constructor and starts hidden, with
			// all four buttons invisible and inactive, until a piece is edited.
			demandeDocumentPiecesJustificativesModel.FormulairePieceJustificative = new DemandeDocumentPieceJustificativeModel(demandeDocumentPiecesJustificativesModel)
			{
				EstEnCoursDEdition = false,

				BoutonModifier = new EtatBoutonModel
				{
					EstVisible = false,
					EstActif = false
				},

				BoutonAbandonner = new EtatBoutonModel
				{
					EstVisible = false,
					EstActif = false
				},

				BoutonValider = new EtatBoutonModel
				{
					EstVisible = false,
					EstActif = false
				},

				BoutonAnnuler = new EtatBoutonModel
				{
					EstVisible = false,
					EstActif = false
				}
			};

			// SelectMany flattens every category's PiecesAttendues into one sequence. The sequence
			// is lazy and is enumerated inside DemandeDocumentsAlimenteListesParGroupe, which
			// receives the model by ref to fill the groups' lists.
			var gestionDocPieceAttendues = dossierDematTelefi.GestionDocCategories.Where(gdc => dossierDematTelefi.GestionDocCategories != null).SelectMany(gdc => gdc.PiecesAttendues);
			DemandeDocumentsAlimenteListesParGroupe(gestionDocPieceAttendues, ref demandeDocumentPiecesJustificativesModel);

			return demandeDocumentPiecesJustificativesModel;
		}
	}
}
