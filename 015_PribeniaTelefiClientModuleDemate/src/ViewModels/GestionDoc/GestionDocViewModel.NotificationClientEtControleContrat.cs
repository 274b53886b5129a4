/*
 * Builds the view state for the client-notification, contract-control and traceability parts of
 * the document-management screen from a loaded dossier and tariff. The client-notification model
 * is refreshed from a dossier: visibility and permission flags come from the user's rights and the
 * tariff's alert flags, then the emails are reloaded. Contract-control results are split by
 * provenance into three display lists, with row shading alternating across all three. Other
 * helpers map the outstanding pieces for the referrer notification, rebuild the notification zone
 * for whichever tab is active, and return to the previous screen behind a wait screen.
 */
namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc
{
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Dematerialisation;
    using Pribenia.Telefi.Bo.Messagerie;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
    using Pribenia.Telefi.Client.Interfaces.Modules.Decision.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
    using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc;
    using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Views.Ressources.LocalResources.GestionDoc;
    using Caliburn.PresentationFramework;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media.Imaging;

    public partial class GestionDocViewModel : GestionDocViewModelBase<GestionDocModel>
    {
        #region Private member
        private BindableCollection<NotificationApporteurPieceAttendueModel> NotificationApporteurToPiecesAttendues(List<GestionDocCategorie> gestionDocCategories)
        {
            // A null category list is treated as empty. Pieces in agency-only categories are
            // dropped, as are pieces whose status is abandoned or compliant; each remaining piece
            // becomes a model that keeps the category's tiers code for grouping.
            var piecesAttendues = (gestionDocCategories ?? new List<GestionDocCategorie>())
                .SelectMany(
                    cat => cat.PiecesAttendues,
                    (cat, piece) => new { cat, piece })
                .Where(b => !b.cat.EstUniquementPourAgence && !ReferentielRepository.StatutsPiece.EstAbandonne(b.piece.Statut) && !ReferentielRepository.StatutsPiece.EstConforme(b.piece.Statut))
                .Select(b => new NotificationApporteurPieceAttendueModel { Commentaire = b.piece.Commentaire, Statut = NotificationApporteurStatutPieceSpieToStatutPieceLibelle(b.piece.Statut), TiersLibelle = NotificationApporteurFormatLibelleTiers(b.cat.Tiers), Type = b.piece.Libelle, TiersCode = b.cat.Tiers });

            // Each group is a lazy filter over the same query, so the projection runs again for
            // every group when the list is filled.
            var piecesContractant = piecesAttendues.Where(p => p.TiersCode == ReferentielRepository.RolesTiers.Contractant.Code);
            var piecesCoContractant = piecesAttendues.Where(p => p.TiersCode == ReferentielRepository.RolesTiers.CoContractant.Code);
            var piecesCaution = piecesAttendues.Where(p => p.TiersCode == ReferentielRepository.RolesTiers.Caution.Code);
            var piecesSansTiers = piecesAttendues.Where(p => p.TiersCode.IsNullOrEmpty());

            // Groups are appended in a fixed order: contractant, co-contractant, caution, then
            // pieces with no tiers. A piece whose tiers code matches none of the three roles and
            // is not empty is left out. For example, a caution piece and a contractant piece come
            // out contractant first.
            var list = new List<NotificationApporteurPieceAttendueModel>();
            list.AddRange(piecesContractant);
            list.AddRange(piecesCoContractant);
            list.AddRange(piecesCaution);
            list.AddRange(piecesSansTiers);

            return list.ToBindableCollection(p => p);
        }

        private void NotificationClientGestionVisibiliteZones(NotificationClientModel model)
        {
            // Both action zones show only when no notification is selected and no reminder preview
            // is open. For example, with a preview open all three flags are false, and the history
            // is hidden too.
            model.ZoneGenererAccesDepotClientEstVisible = !NotificationClientASelectionneUneNotification && !model.PrevisualisationMailRelanceEstVisible;
            model.ZoneMailRelanceClientEstVisible = !NotificationClientASelectionneUneNotification && !model.PrevisualisationMailRelanceEstVisible;
            model.HistoriqueMailEstVisible = !model.PrevisualisationMailRelanceEstVisible;
        }

        /// <summary>
        /// A new model goes through the same refresh path as a later update, so first display and
        /// refresh set the same fields.
        /// </summary>
        private NotificationClientModel NotificationClientGetInitialModel(DossierDematTelefi dossierDematTelefi)
        {
            var model = new NotificationClientModel();
            NotificationClientRafraichisModel(ref model, dossierDematTelefi);
            return model;
        }

        private void NotificationClientRafraichisHistorique()
        {
            // The dossier is reloaded for the current tariff before the existing notification
            // model is refreshed.
            var dossierDematTelefi = GestionDocContext.ObtenirDossierDematPourTarificationEnCours(false, false, false, true, false);
            var model = Model.NotificationClientModel;
            NotificationClientRafraichisModel(ref model, dossierDematTelefi);
        }

        private void NotificationClientRafraichisModel(ref NotificationClientModel model, DossierDematTelefi dossierDematTelefi)
        {
            // The tab is shown only when a user is logged in and that user has client
            // dematerialisation enabled.
            model.EstVisible = TelefiGlobalContext.AUtilisateurEnCours && TelefiGlobalContext.UtilisateurEnCours.IsActif_DematClient;
            // Generating the client space needs activation or renewal to be allowed, a tariff to
            // be present, and the complete-dossier alert to be inactive. ATarifBO is checked
            // first, so TarifBO is only read when a tariff exists.
            model.PeutGenererEspaceClient = (dossierDematTelefi.ActionsPossibles.EspaceDepotClientActiver ||
                                             dossierDematTelefi.ActionsPossibles.EspaceDepotClientRenouveler)
                                             && dossierDematTelefi.TarifBOWrapper.ATarifBO
                                             && !dossierDematTelefi.TarifBOWrapper.TarifBO.TarificationAlertesManipulateur.DematDossierClientCompletEstActive/*Un mail envoyé et un dossier client encore actif*/;
            // A reminder mail needs a tariff, the eligible and deposit-space-open alerts active,
            // and the complete-dossier alert inactive.
            model.PeutEnvoyerMailRelance = dossierDematTelefi.TarifBOWrapper.ATarifBO && dossierDematTelefi.TarifBOWrapper.TarifBO.TarificationAlertesManipulateur.DematClientEligibleEstActive &&
                                           dossierDematTelefi.TarifBOWrapper.TarifBO.TarificationAlertesManipulateur.DematClientEspaceDepotOuvertEstActive &&
                                           !dossierDematTelefi.TarifBOWrapper.TarifBO.TarificationAlertesManipulateur.DematDossierClientCompletEstActive/*Un mail envoyé et un dossier client encore actif*/;
            // An open preview is closed once reminders are no longer allowed. This must happen
            // before the zone visibility is computed, because that step reads the preview flag.
            if (!model.PeutEnvoyerMailRelance && model.PrevisualisationMailRelanceEstVisible)
            {
                model.PrevisualisationMailRelanceEstVisible = false;
            }

            this.NotificationClientGestionVisibiliteZones(model);
            // AEmail and Emails both come from the same list; a null list gives AEmail false and
            // an empty collection.
            model.AEmail = !dossierDematTelefi.NotificationClientEmails.IsNullOrEmpty();
            // Emails are shown newest first, by generation date.
            model.Emails = (dossierDematTelefi.NotificationClientEmails ?? new List<EmailLight>())
                .OrderByDescending(e => e.GenerationDate)
                .ToBindableCollection(ExtensionsOfModel.ToNotificationClientEmailModel);
            model.EmailRelancePrevisualise = ExtensionsOfModel.ToNotificationClientEmailModel(
                dossierDematTelefi.NotificationClientEmailRelancePrevisualise);
        }

        private void NotificationClientReactualiseZonesInformations(ref NotificationClientModel notificationClientModel)
        {
            // The warning is added only when a tariff with alert data exists and the client is not
            // eligible. With no tariff, or no alert data, nothing is added.
            if (TarificationEnCours != null && TarificationEnCours.ATarifBO && TarificationEnCours.TarifBO.TarificationAlertesManipulateur != null
                && !TarificationEnCours.TarifBO.TarificationAlertesManipulateur.DematClientEligibleEstActive)
            {
                ShellViewModel.GestionZoneNotificationAjouteAvertissement(ReferentielRepository.Erreurs.OPV_DMTCLI02);
            }
        }

        /// <summary>
        /// On success the user is asked before the file opens, and no warning is set. Absent and
        /// any other status set a warning text instead.
        /// </summary>
        private void OuvrirFicheTracabilite(StatutFicheTraca statutFicheTraca, byte[] ficheTracabilite, string resultatArchivage)
        {
            string avertissement = string.Empty;

            switch (statutFicheTraca)
            {
                case StatutFicheTraca.Success:
                    var result = MessageBox.Show("Voulez vous ouvrir la fiche de traçabilité ?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (result == MessageBoxResult.Yes)
                    {
                        GestionDocContext.OuvrirFicheTracabilite(ficheTracabilite);
                    }

                    break;
                case StatutFicheTraca.Absent:
                    avertissement = "La fiche traçabilité est absente";
                    break;
                default:
                    avertissement = "Il y a eu une erreur lors de l'édition de la fiche traçabilité, il faut l'éditer manuellement.";
                    break;
            }

            // Both messages are always passed, so on success the list holds the archiving result
            // and an empty string.
            ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, new List<string> { resultatArchivage, avertissement });
        }

        private void ReactualiseZonesInformations()
        {
            var gestionDocModel = Model;

            // Without a model there is nothing to refresh, and the zone is left as it is.
            if (gestionDocModel == null)
            {
                return;
            }

            // The zone is emptied first, so only messages from the active tab remain.
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            // Tabs are tested in a fixed order, and only the first active one fills the zone. If
            // none is active, the zone stays empty.
            if (gestionDocModel.OngletDemandeDocumentGestionListeActif)
            {
                var demandeDocumentsGestionListeModel = gestionDocModel.DemandeDocumentsGestionListeModel;
                DemandeDocumentsGestionListeReactualiseZonesInformations(ref demandeDocumentsGestionListeModel);
            }
            else
            if (gestionDocModel.OngletDemandeDocumentLectureListeActif)
            {
                var demandeDocumentsLectureListeModel = gestionDocModel.DemandeDocumentsLectureListeModel;
                DemandeDocumentsLectureListeReactualiseZonesInformations(ref demandeDocumentsLectureListeModel);
            }
            else
            if (gestionDocModel.OngletFilDiscussionActif)
            {
                var filDiscussionModel = gestionDocModel.FilDiscussionModel;
                FilDiscussionReactualiseZonesInformations(ref filDiscussionModel);
            }
            else
            if (gestionDocModel.OngletNotificationApporteurActif)
            {
                var notificationApporteurModel = gestionDocModel.NotificationApporteurModel;
                NotificationApporteurReactualiseZonesInformations(ref notificationApporteurModel);
            }
            else
            if (gestionDocModel.OngletNotificationClientActif)
            {
                var notificationClientModel = gestionDocModel.NotificationClientModel;
                NotificationClientReactualiseZonesInformations(ref notificationClientModel);
            }
            else
            if (gestionDocModel.OngletArchivageRejetActif)
            {
                var archivageRejetModel = gestionDocModel.ArchivageRejetModel;
                ArchivageRejetReactualiseZonesInformations(ref archivageRejetModel);
            }
        }

        /// <summary>
        /// The wait screen is stopped in the finally block, so it closes even when a screen fails
        /// to open or the early return is taken.
        /// </summary>
        private void RetourEcranAvecGestionHistorique()
        {
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            ShellViewModel.EcranAttenteDemarrer();
            try
            {
                var vmPrecedent = ShellViewModel.ViewModelPathPrecedent;

                // When coming from the decision module with a current tariff, the decision is
                // restarted on that tariff before its screen opens. Without a tariff, and from any
                // other origin, the portfolio opens.
                if (vmPrecedent.ModuleName == "Decision")
                {
                    // On a commence la décision
                    if (TarificationEnCours != null && TarificationEnCours.ATarifBO)
                    {
                        var tarifIdentifiant = TarificationEnCours.TarifIdentifiant;
                        DecisionService.DemarreDecision(tarifIdentifiant);
                        ShellViewModel.OpenScreen("Decision", "Decision", "DecisionMain");
                        return;
                    }

                    ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
                }
                else
                {
                    // Quelque soit la provenance vers d'écran, on revient sur le portefeuille.
                    ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
                }
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Every call clears the three lists and resets the parity, so results are never appended
        /// to a previous control.
        /// </summary>
        private void AfficherResultatControleContrat(ResultatControleContrat controlerPiecesResultat)
        {
            _estLignePair = false;
            EtatsControleApporteur.Clear();
            EtatsControleAgenceSeScan.Clear();
            EtatsControleJustificatifs.Clear();

            // The icons must be set before any mapping, because ToControleContratModel reads these
            // fields.
            _imageEtatko = ToBitmapImage(ControleDocumentResource.Error);
            _imageEtatOk = ToBitmapImage(ControleDocumentResource.Ok);
            _imageEtatWarn = ToBitmapImage(ControleDocumentResource.Warn1);

            // A null result list leaves all three lists empty and the visibility flags unchanged.
            if (controlerPiecesResultat.EtatPiecesContractuelles != null)
            {
                // A section's visibility flag is set only when at least one item goes into it.
                // Nothing here sets it back to false.
                foreach (var etatPieceContractuelle in controlerPiecesResultat.EtatPiecesContractuelles.Where(x => x.TypeProvenance == Provenance.Apporteur))
                {
                    EtatsControleApporteur.Add(ToControleContratModel(etatPieceContractuelle));
                    EtatsControlesApporteurVisible = true;
                }

                // Pieces from the signature pieces, signature documents and template provenances
                // share the agency list. Provenances not matched by any of the three filters are
                // not shown.
                foreach (var etatPieceContractuelle in controlerPiecesResultat.EtatPiecesContractuelles.Where(x => x.TypeProvenance == Provenance.PMA_Signature_Pieces || x.TypeProvenance == Provenance.PMA_Signature_Documents || x.TypeProvenance == Provenance.Modeles))
                {
                    EtatsControleAgenceSeScan.Add(ToControleContratModel(etatPieceContractuelle));
                    EtatsControlesAgenceSeScanVisible = true;
                }

                foreach (var etatPieceContractuelle in controlerPiecesResultat.EtatPiecesContractuelles.Where(x => x.TypeProvenance == Provenance.PMA_Signature_Justificatifs))
                {
                    EtatsControleJustificatifs.Add(ToControleContratModel(etatPieceContractuelle));
                    EtatsControlesJustificatifsVisible = true;
                }

                // Parity carries on from one list to the next, not restarting per list. For
                // example, two referrer rows and one agency row get false, true, then false.
                EtatsControleApporteur.ForEach(b =>
                {
                    b.EstLignePair = this._estLignePair;
                    this._estLignePair = !this._estLignePair;
                });

                EtatsControleAgenceSeScan.ForEach(b =>
                {
                    b.EstLignePair = this._estLignePair;
                    this._estLignePair = !this._estLignePair;
                });
                EtatsControleJustificatifs.ForEach(b =>
                {
                    b.EstLignePair = this._estLignePair;
                    this._estLignePair = !this._estLignePair;
                });
            }
        }

        private EtatPieceContractuelleModel ToControleContratModel(EtatPieceContractuelle etatPieceContractuelle)
        {
            // The tooltip is shown for every state except Incorrect.
            var model = new EtatPieceContractuelleModel
            {
                CategorieDocument = etatPieceContractuelle.CategorieDocument,
                AfficherToolTip = etatPieceContractuelle.Etat != StatutPiece.Incorrect,
                NumeroDocument = etatPieceContractuelle.NumeroDocument,
                Message = etatPieceContractuelle.Message,
                LibelleDocument = etatPieceContractuelle.LibelleDocument,
                LibelleControle = etatPieceContractuelle.LibelleControle,
            };

            // Incorrect pieces from the client or from signature proofs show the reason followed
            // by the control label, for example a reason A and control B give "A : B". Every other
            // piece shows the reason alone.
            if ((etatPieceContractuelle.TypeProvenance == Provenance.Client || etatPieceContractuelle.TypeProvenance == Provenance.PMA_Signature_Justificatifs) && (etatPieceContractuelle.Etat == StatutPiece.Incorrect))
            {
                model.LibelleMotif = string.Format("{0} : {1}", etatPieceContractuelle.LibelleMotif, etatPieceContractuelle.LibelleControle);
            }
            else
            {
                model.LibelleMotif = etatPieceContractuelle.LibelleMotif;
            }

            // Missing gives the warning icon, Incorrect gives the error icon, and any other state
            // gives the OK icon.
            switch (etatPieceContractuelle.Etat)
            {
                case StatutPiece.Manquant:
                    model.LogoEtatDocument = _imageEtatWarn;
                    break;
                case StatutPiece.Incorrect:
                    model.LogoEtatDocument = _imageEtatko;
                    break;
                default:
                    model.LogoEtatDocument = _imageEtatOk;
                    break;
            }

            return model;
        }

        /// <summary>
        /// The GDI+ bitmap is written to memory as PNG, then decoded as a WPF image from that
        /// stream.
        /// </summary>
        private BitmapImage ToBitmapImage(Bitmap bitmap)
        {
            using (var memory = new MemoryStream())
            {
                // save the image to memory
                bitmap.Save(memory, ImageFormat.Png);

                // The stream is rewound after Save so the decoder reads from the start.
                memory.Position = 0;

                // now read it back as a BitmapImage
                BitmapImage bitmapImage = new BitmapImage();

                bitmapImage.BeginInit();
                bitmapImage.StreamSource = memory;
                // OnLoad decodes the whole image during EndInit, so the image stays usable after
                // the using block disposes the stream.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();

                // Freezing makes the image read-only, so it can be shared and used from other
                // threads.
                bitmapImage.Freeze();

                return bitmapImage;
            }
        }
        #endregion
    }
}
