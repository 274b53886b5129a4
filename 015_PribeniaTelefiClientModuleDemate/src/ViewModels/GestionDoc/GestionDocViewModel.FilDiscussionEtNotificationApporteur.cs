/*
 * Builds the discussion-thread and apporteur-notification tab models and assembles the whole
 * GestionDocModel from one DossierDematTelefi loaded through GestionDocContext. GetInitialModel
 * loads the file, stores TarificationEnCours and ActionsPossibles, then calls each tab's
 * GetInitialModel with that same file. The notification builders read TarificationEnCours, so it
 * must be set before they run. Notes become display items, and a blank entry item is prefilled
 * from the current user in TelefiGlobalContext. Before a notification is sent, the recipients,
 * header and footer are validated, and any errors go to the shell notification zone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Objects;
using Pribenia.Telefi.Client.Module.Dematerialisation.UI.Models.GestionDoc;
using Pribenia.Telefi.Client.Module.Dematerialisation.Resources.LocalResource;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using System.Net.Mail;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Module.Dematerialisation.UI.ViewModels.GestionDoc
{
    public partial class GestionDocViewModel : GestionDocViewModelBase<GestionDocModel>
    {
        #region Methods

        /// <summary>
        /// Makes one display item per note, in list order. An empty list gives an empty collection;
        /// the list itself must not be null, because foreach would throw.
        /// </summary>
        private BindableCollection<FilDiscussionItemModel> FilDiscussionBuildGestionDocItems(List<Note> notes)
        {
            BindableCollection<FilDiscussionItemModel> filDiscussionItems = new BindableCollection<FilDiscussionItemModel>();

            foreach (var note in notes)
            {
                filDiscussionItems.Add(FilDiscussionBuildItem(note));
            }

            return filDiscussionItems;
        }

        private FilDiscussionItemModel FilDiscussionBuildItem(Note note)
        {
            var filDiscussionItem = new FilDiscussionItemModel();

            filDiscussionItem.DateNote = note.DateCreation;

            // A null label becomes empty so the case handling below never dereferences null.
            var libelleNote = note.LibelleNote ?? String.Empty;
            // Labels of two or more characters get sentence case: "BONJOUR TOUT" becomes "Bonjour
            // tout". Labels of zero or one character are only upper-cased. Both paths use the
            // current culture.
            if (libelleNote.Length > 1)
            {
                filDiscussionItem.NoteText = libelleNote.Substring(0, 1).ToUpper() + libelleNote.Substring(1).ToLower();
            }
            else
            {
                filDiscussionItem.NoteText = libelleNote.ToUpper();
            }

            filDiscussionItem.RedacteurLogin = note.LoginCreation;
            filDiscussionItem.RedacteurNom = note.NomCreation;
            // A note without a tarification gets IdTarif 0.
            filDiscussionItem.IdTarif = note.Tarification != null ? note.Tarification.IdTarification : 0;
            filDiscussionItem.IdNote = note.IdNote;
            // Header text such as "<date> par <nom> :"; the date uses the default DateTime
            // formatting of the current culture.
            filDiscussionItem.Entete = String.Format("{0} par {1} :", filDiscussionItem.DateNote, filDiscussionItem.RedacteurNom);
            // The enum member name is stored as text, and FilDiscussionBuildNote parses it back
            // with Enum.Parse, so this string must stay a valid NoteEmetteurType name.
            filDiscussionItem.RedacteurType = note.EmetteurType.ToString();

            return filDiscussionItem;
        }

        /// <summary>
        /// Prepares the empty entry item for the current user. Agency and multi-site concession
        /// users are shown as "Prenom Nom". A plain concession user is shown by RaisonSociale1, or
        /// by the login when that is empty. Any other user falls back to the login.
        /// </summary>
        private FilDiscussionItemSaisiModel FilDiscussionBuildItemSaisi()
        {
            FilDiscussionItemSaisiModel itemSaisi = new FilDiscussionItemSaisiModel();

            itemSaisi.RedacteurLogin = TelefiGlobalContext.UtilisateurEnCours.Login;

            String redacteurNom = itemSaisi.RedacteurLogin;

            if (TelefiGlobalContext.UtilisateurEnCours.EstAgence())
            {
                redacteurNom = String.Format("{0} {1}", TelefiGlobalContext.UtilisateurEnCours.Prenom, TelefiGlobalContext.UtilisateurEnCours.Nom);
            }
            else if (TelefiGlobalContext.UtilisateurEnCours.EstConcessionMultiSite())
            {
                redacteurNom = String.Format("{0} {1}", TelefiGlobalContext.UtilisateurEnCours.Prenom, TelefiGlobalContext.UtilisateurEnCours.Nom);
            }
            else if (TelefiGlobalContext.UtilisateurEnCours.EstConcession())
            {
                redacteurNom = String.IsNullOrEmpty(TelefiGlobalContext.UtilisateurEnCours?.Concession?.RaisonSociale1) ? itemSaisi.RedacteurLogin : TelefiGlobalContext.UtilisateurEnCours.Concession.RaisonSociale1;
            }

            itemSaisi.RedacteurNom = redacteurNom;

            // Links the new entry to the tarification currently open in GestionDocContext.
            itemSaisi.IdTarif = GestionDocContext.TarificationIdentifiantEnCours.Id;

            // If none of the three profiles matches, RedacteurType stays unset on the new item.
            if (TelefiGlobalContext.UtilisateurEnCours.EstAgence())
            {
                itemSaisi.RedacteurType = NoteEmetteurType.Agence.ToString();
            }
            else if (TelefiGlobalContext.UtilisateurEnCours.EstConcessionMultiSite())
            {
                itemSaisi.RedacteurType = NoteEmetteurType.Concession.ToString();
            }
            else if (TelefiGlobalContext.UtilisateurEnCours.EstConcession())
            {
                itemSaisi.RedacteurType = NoteEmetteurType.Concession.ToString();
            }
            return itemSaisi;
        }

        /// <summary>
        /// Converts a display item back into a Note of type Fil. IdNote is not copied, and
        /// Tarification carries only its identifier.
        /// </summary>
        private Note FilDiscussionBuildNote(FilDiscussionItemModel model)
        {
            Note note = new Note();
            note.DateCreation = model.DateNote;
            note.LibelleNote = model.NoteText;
            note.LoginCreation = model.RedacteurLogin;
            note.NomCreation = model.RedacteurNom;
            note.Type = NoteType.Fil;
            // Enum.Parse throws ArgumentException when RedacteurType is not a NoteEmetteurType
            // member name.
            note.EmetteurType = (NoteEmetteurType)Enum.Parse(typeof(NoteEmetteurType), model.RedacteurType);
            note.Tarification = new Tarif() { IdTarification = model.IdTarif };
            return note;
        }

        /// <summary>
        /// Retourne le modèle du fil de discussion, après avoir chargé la collection des discussions via les services
        /// </summary>
        private FilDiscussionModel FilDiscussionGetInitialModel(DossierDematTelefi dossierDematTelefi)
        {
            FilDiscussionModel model = new FilDiscussionModel();
            // Initial load and later refreshes share the same fill path, so both give the same tab
            // state.
            FilDiscussionRafraichisModel(ref model, dossierDematTelefi);
            return model;
        }

        private void FilDiscussionRafraichisModel(ref FilDiscussionModel model, DossierDematTelefi dossierDematTelefi)
        {
            // Each refresh rebuilds the items from the file and replaces ItemSaisi with a new
            // blank entry.
            model.Items = FilDiscussionBuildGestionDocItems(dossierDematTelefi.FilDeDiscussion);
            model.ItemSaisi = FilDiscussionBuildItemSaisi();

            // .. L'onglet est visible si l'utilisateur courant est renseigné et qi la fonction du fil de discussion est visible
            model.EstVisible = TelefiGlobalContext.AUtilisateurEnCours && TelefiGlobalContext.UtilisateurEnCours.IsActif_FilDiscussion;

        }

        private void FilDiscussionReactualiseZonesInformations(ref FilDiscussionModel filDiscussionModel)
        {

        }

        /// <summary>
        /// Retourne le modèle de vue de la vue
        /// </summary>
        /// <returns>Modèle en cours</returns>
        protected override GestionDocModel GetInitialModel()
        {                     
            // Loads the file once with all five flags set.
            // NotificationApporteurRafraichirHistorique reloads with a different flag combination.
            var dossierDematTelefi = GestionDocContext.ObtenirDossierDematPourTarificationEnCours(true, true, true, true, true);

            // Must run before the tab builders, because the notification header, subject and
            // default recipients read TarificationEnCours.
            TarificationEnCours = dossierDematTelefi.TarifBOWrapper;

            ActionsPossibles = dossierDematTelefi.ActionsPossibles;
                       
            GestionDocModel gestionDocModel = new GestionDocModel()
            {
                ArchivageRejetModel = ArchivageRejetGetInitialModel(dossierDematTelefi),
                DemandeDocumentsGestionListeModel = DemandeDocumentsGestionListeGetInitialModel(dossierDematTelefi),
                DemandeDocumentsLectureListeModel = DemandeDocumentsLectureListeGetInitialModel(dossierDematTelefi),
                FilDiscussionModel = FilDiscussionGetInitialModel(dossierDematTelefi),
                NotificationApporteurModel = NotificationApporteurGetInitialModel(dossierDematTelefi),
                NotificationClientModel = NotificationClientGetInitialModel(dossierDematTelefi),
                AccordModel = AccordGetInitialModel(dossierDematTelefi),
                DoitRafrichirOngletsLorsDUnChangementDOnglet = false
            };

            // The default tab is the first visible one in this priority: 1, 2, 3, 4, 5. For
            // example, with the managed document list hidden and the accord tab visible, the index
            // is 2. If none is visible the index is -1. Index 0 is only reachable through the
            // start navigation below.
            if (gestionDocModel.DemandeDocumentsGestionListeModel.EstVisible)
            { 
                gestionDocModel.TabIndexCourant = 1; // index index demande documents personnels
            }
            else if (gestionDocModel.AccordModel.EstVisible)
            {
                gestionDocModel.TabIndexCourant = 2; // index accord
            }
            else if (gestionDocModel.DemandeDocumentsLectureListeModel.EstVisible)
            { 
                gestionDocModel.TabIndexCourant = 3; // index doc saisis telefi
            }
            else if (gestionDocModel.FilDiscussionModel.EstVisible)
            {
                gestionDocModel.TabIndexCourant = 4; // index fil de discussion telefi
            }
            else if (gestionDocModel.NotificationApporteurModel.EstVisible)
            {
                gestionDocModel.TabIndexCourant = 5; // index notification apporteur
            }
            else
            {
                gestionDocModel.TabIndexCourant = -1;
            }

            // A requested start item overrides the default choice. ControleContrat opens tab 2
            // when that action is allowed and tab 1 otherwise. PiecesASaisir opens tab 0, and any
            // other value keeps the default.
            if (GestionDocContext.StartNavigationItem != GestionDocNavigationItem.None)
            {
                switch (GestionDocContext.StartNavigationItem)
                {
                    case GestionDocNavigationItem.ControleContrat:
                        gestionDocModel.TabIndexCourant = (ActionsPossibles.ControleContrat == true ? 2 : 1);
                        break;

                    case GestionDocNavigationItem.PiecesASaisir:
                        gestionDocModel.TabIndexCourant = 0; // index des pièces à saisir
                        break;
                }
            }

            RafraichirZonesInformations(TarificationEnCours);

            // Runs after the information zones are refreshed, so the warning is added on top of
            // them.
            AddMessageAvertissementAnterioriteSiNecessaire(dossierDematTelefi);

            return gestionDocModel;
        }

        /// <summary>
        /// Adds the TEL_152 warning only when the file has no document categories, a tarif exists,
        /// and at least one present contractant, co-contractant or caution has no IdTiersAnt.
        /// Absent parties are skipped, but a present party is expected to have a non-null Tiers.
        /// </summary>
        private void AddMessageAvertissementAnterioriteSiNecessaire(DossierDematTelefi dossierDematTelefi)
        {
            if (dossierDematTelefi.GestionDocCategories.Count == 0)
            {
                if (dossierDematTelefi.TarifBOWrapper?.TarifBO != null)
                {
                    bool avertissement = false;
                    var tarif = dossierDematTelefi.TarifBOWrapper.TarifBO;
                    if (tarif.Contractant != null)
                    {
                        if (tarif.Contractant.Tiers.IdTiersAnt == null)
                        {
                            avertissement = true;
                        }
                    }

                    if (tarif.CoContractant != null)
                    {
                        if (tarif.CoContractant.Tiers.IdTiersAnt == null)
                        {
                            avertissement = true;
                        }
                    }

                    if (tarif.Caution != null)
                    {
                        if (tarif.Caution.Tiers.IdTiersAnt == null)
                        {
                            avertissement = true;
                        }
                    }

                    if (avertissement)
                    {
                        ShellViewModel.GestionZoneNotificationAjouteAvertissement(ReferentielRepository.Erreurs.TEL_152);
                    }
                }
            }
        }

        private bool NotificationApporteurAdressesMailValides(string adresses)
        {
            if (String.IsNullOrEmpty(adresses))
            {
                return false;
            }

            string[] adressesMail = adresses.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (adressesMail.Length == 0)
            {
                return false;
            }

            try
            {
                foreach (var adresseMail in adressesMail)
                {
                    // The instance is built only to trigger format validation and is then
                    // discarded.
                    MailAddress address = new MailAddress(adresseMail);
                }
            }
            catch (FormatException)
            {
                return false;
            }

            return true;
        }

        private bool NotificationApporteurAErreursAvantEnvoi()
        {
            // Clears the zone first, so messages from an earlier attempt do not stay next to the
            // new ones.
            ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();

            var errorMessages = new List<String>();
            var messageErreurDestinatairesVide = NotificationApporteurResource.ErreurDestinatairesVide;
            var messageErreurFormatDesMail = NotificationApporteurResource.ErreurFormatDestinataires;
            var messageErreurPiedEntete = NotificationApporteurResource.ErreurPiedEntete;

            if (String.IsNullOrEmpty(Model.NotificationApporteurModel.AdressesDestinataires))
            {
                errorMessages.Add(messageErreurDestinatairesVide);
            }

            // An empty recipient field fails this check too, so it produces two messages: the
            // empty-field error and the format error.
            if (!NotificationApporteurAdressesMailValides(Model.NotificationApporteurModel.AdressesDestinataires))
            {
                errorMessages.Add(messageErreurFormatDesMail);
            }

            if (String.IsNullOrEmpty(Model.NotificationApporteurModel.Entete) || String.IsNullOrEmpty(Model.NotificationApporteurModel.Pied))
            {
                errorMessages.Add(messageErreurPiedEntete);
            }

            if (errorMessages.Count > 0)
            {
                // Errors only; the warning and information lists are passed as null. A true result
                // means sending must stop.
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(errorMessages, null, null);
                return true;
            }

            return false;
        }

        private string NotificationApporteurConstituerEntete()
        {
            // The template gets {0} for the tarification id and {1} for its creation date. The
            // literal two-character sequence "/n" is turned into a real line break. In the date
            // format, '/' is the current culture's date separator.
            string enteteFormat = ReferentielRepository.ParametreContainer.MailNotifApporteurEntete.Value;
            return String.Format(enteteFormat,
                                TarificationEnCours.TarifBO.IdTarification,
                                TarificationEnCours.TarifBO.DateCreation.ToString("dd/MM/yyyy")).Replace("/n", Environment.NewLine);
        }

        private string NotificationApporteurConstituerObjet()
        {
            // The template gets {0} for the id, {1} for the contractant's name and {2} for the
            // EKIP seller name, or empty when there is none. Contractant and its Tiers must
            // therefore be present.
            string objet = String.Format(ReferentielRepository.ParametreContainer.MailNotifApporteurObjet.Value,
                                        TarificationEnCours.TarifBO.IdTarification,
                                        TarificationEnCours.TarifBO.Contractant.Tiers.GetNomTiers(),
                                        ((TarificationEnCours.TarifBO.VendeurEKIP != null) ? TarificationEnCours.TarifBO.VendeurEKIP.Nom : String.Empty));

            var userSignature = String.Format("{0} {1}", TelefiGlobalContext.UtilisateurEnCours.Prenom, TelefiGlobalContext.UtilisateurEnCours.Nom);
            // Prefixes the current user's signature, giving "Prenom Nom - <objet>".
            objet = String.Format("{0} - ", userSignature) + objet;

            return objet;
        }

        private string NotificationApporteurConstituerPied()
        {
            string piedFormat = ReferentielRepository.ParametreContainer.MailNotifApporteurPied.Value;

            // The footer template gets the VivaContact resource as {0}, and "/n" becomes a line
            // break as in the header.
            return string.Format(piedFormat,
                                 NotificationApporteurResource.VivaContact).Replace("/n", Environment.NewLine);

        }

        /// <summary>
        /// Maps a tiers role code to its label, testing contractant, then co-contractant, then
        /// caution. An unrecognised code gives an empty string.
        /// </summary>
        private string NotificationApporteurFormatLibelleTiers(string codeTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(codeTiers))
            {
                return NotificationApporteurResource.Emprunteur;
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(codeTiers))
            {
                return NotificationApporteurResource.CoEmprunteur;
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(codeTiers))
            {
                return NotificationApporteurResource.Caution;
            }

            return String.Empty;

        }

        private NotificationApporteurModel NotificationApporteurGetInitialModel(DossierDematTelefi dossierDematTelefi)
        {
            NotificationApporteurModel model = new NotificationApporteurModel();
            NotificationApporteurRafraichisModel(ref model, dossierDematTelefi);
            return model;
        }

        private BindableCollection<NotificationApporteurHistoriqueModel> NotificationApporteurHistoriqueListeRafraichisModel(DossierDematTelefi dossierDematTelefi)
        {
            // A file with no sent notifications gives an empty history rather than null, so the
            // bound list always exists.
            if (dossierDematTelefi.EmailsNotificationApporteur.IsNullOrEmpty())
            {
                return new BindableCollection<NotificationApporteurHistoriqueModel>();
            }

            // Each sent mail becomes one history row. Subject, sender and recipients are wrapped
            // in resource labels, and the date is shown to the second.
            return dossierDematTelefi.EmailsNotificationApporteur.Select(hist => new NotificationApporteurHistoriqueModel()
            {
                CorpsMail = hist.Body,
                Objet = String.Format(NotificationApporteurResource.Objet, hist.Objet),
                Expediteur = String.Format(NotificationApporteurResource.Expediteur, hist.Expediteur),
                Destinataire = String.Format(NotificationApporteurResource.Destinataires, hist.Destinataires),
                DateEnvoi = hist.DateCreation.ToString("dd/MM/yyyy HH:mm:ss"),
                Redacteur = hist.Utilisateur,
                NombrePiecesAttendues = hist.NombrePiecesAttendues.ToString()
            }).ToBindableCollection(x => x);

        }

        private string NotificationApporteurObtenirMailsDestinatairesParDefaut()
        {
            var adressesMail = new List<String>();

            var emailConcession = TarificationEnCours.TarifBO?.Apporteur?.Concession?.Email;

            if (!String.IsNullOrEmpty(emailConcession))
            {
                adressesMail.Add(emailConcession);
            }

            adressesMail.AddRange(TarificationEnCours.TarifBO.GetListeEmailsVendeurs());

            return String.Join(";", adressesMail);

        }

        private void NotificationApporteurRafraichirHistorique()
        {
            // Reloads the file with a narrower flag set and refills the existing notification
            // model object in place, so the view keeps the same instance.
            var dossierDematTelefi = GestionDocContext.ObtenirDossierDematPourTarificationEnCours(true, false, true, false, false);
            var notificationApporteurModel = Model.NotificationApporteurModel;
            NotificationApporteurRafraichisModel(ref notificationApporteurModel, dossierDematTelefi);
        }

        /// <summary>
        /// Every refresh resets the recipients, header, subject and footer to their defaults and
        /// sets PeutEnvoyerMail to false, which overwrites anything the user typed.
        /// </summary>
        private void NotificationApporteurRafraichisModel(ref NotificationApporteurModel model, DossierDematTelefi dossierDematTelefi)
        {
            // .. L'onglet est visible si l'utilisateur courant est renseigné et qu'il a la fonction de notification apporteur
            model.EstVisible = TelefiGlobalContext.AUtilisateurEnCours && TelefiGlobalContext.UtilisateurEnCours.IsActif_AccesNotificationApporteur;

            model.AdresseExpediteur = ReferentielRepository.ParametreContainer.MailNotifApporteurExpediteur.Value;
            model.AdressesDestinataires = NotificationApporteurObtenirMailsDestinatairesParDefaut();
            model.Entete = NotificationApporteurConstituerEntete();
            model.Objet = NotificationApporteurConstituerObjet();
            model.Pied = NotificationApporteurConstituerPied();
            model.PeutEnvoyerMail = false;

            // Expected pieces come from the file's document categories, and the history flag
            // mirrors whether any mail was already sent.
            model.PiecesAttendues = NotificationApporteurToPiecesAttendues(dossierDematTelefi.GestionDocCategories);
            model.NotificationApporteurHistoriqueListModel = NotificationApporteurHistoriqueListeRafraichisModel(dossierDematTelefi);
            model.AHistoriqueMail = !dossierDematTelefi.EmailsNotificationApporteur.IsNullOrEmpty();

        }

        private void NotificationApporteurReactualiseZonesInformations(ref NotificationApporteurModel notificationApporteurModel)
        {

        }

        /// <summary>
        /// Turns a status code into its repository label. An unknown code is returned unchanged, so
        /// the user still sees something.
        /// </summary>
        private string NotificationApporteurStatutPieceSpieToStatutPieceLibelle(string statutSpie)
        {
            var statutPiece = ReferentielRepository.StatutsPiece.Get(statutSpie);
            if (statutPiece == null)
            { 
                return statutSpie;
            }

            return statutPiece.Libelle;
        }

        #endregion Methods
    }
}
