using System;
using System.IO;
using System.ServiceModel;
using System.Collections.Generic;
using Pribenia.Telefi.Bo.Messagerie;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.Communication;
using Pribenia.Telefi.Client.Infrastructure.FileTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Dematerialisation;
using Pribenia.Telefi.Bo.Editique;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.AideALaVente;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tarification;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    public partial class ServiceMetierTelefi
        : RemoteServiceCallerBase<ServiceTelefiClient>, IServiceMetierTelefi
    {
        /// <summary>
        /// Prolonger la date de transfert Ekip auto
        /// </summary>
        /// <returns>La nouvelle date de transfert automatique</returns>
        public DateTime ProlongationDateTransfertEkipAuto(Utilisateur utilisateur, long idTarif)
        {
            // The server computes and returns the extended date. The client performs no date
            // arithmetic here.
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.ProlongerDateTransfertEkipAuto(credentials, idTarif));
        }

        /// <summary>
        /// Returns the identifier the server hands back after ensuring the affaire is accessible
        /// for Therefore. Callers should use the returned value instead of the one they passed in.
        /// </summary>
        public TarifIdentifiant DematerialisationAssureAccesAffairePourTherefore(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.AssureAccessAffairePourTherefore(credentials, tarifIdentifiant));
        }

        public void DematerialisationAssureAccesAffairePourVivaContact(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            Execute(s => s.AssureAccessAffairePourVivaContact(credentials, tarifIdentifiant));
        }

        public void DematerialisationCreerRenouvelerAccesClient(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            Execute(s => s.CreerRenouvelerAccesClient(credentials, tarifIdentifiant));
        }

        public ErreurEmailNotification DematerialisationEnvoiMailnotification(Utilisateur utilisateur, EmailNotificationApporteur emailNotificationApporteur)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.EnvoiEmailNotificationApporteur(credentials, emailNotificationApporteur));
        }

        public void DematerialisationEnvoyerMailRelanceClient(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, string commentaire)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            Execute(s => s.EnvoyerMailRelanceClient(credentials, tarifIdentifiant, commentaire));
        }

        /// <summary>
        /// The server flips the dematerialised flag and returns the updated tarif. Calling it twice
        /// restores the previous state.
        /// </summary>
        public TarifBOWrapper DematerialisationInversionManuelleFlagAffaireDematerialisee(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            return Execute(s => s.InversionManuelleFlagAffaireDematerialisee(credentials, tarifIdentifiant));
        }

        /// <summary>
        /// Saves a single expected document and returns the server's copy, which may carry values
        /// set on save.
        /// </summary>
        public GestionDocPieceAttendue DematerialisationMiseAJourPieceAttendue(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, GestionDocPieceAttendue pieceAttendue)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.SavePieceAttendue(credentials, tarifIdentifiant, pieceAttendue));
        }

        /// <summary>
        /// Batch version of the single save: the whole list is sent in one call, and nothing is
        /// returned.
        /// </summary>
        public void DematerialisationMiseAJourPiecesAttendues(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, List<GestionDocPieceAttendue> piecesAttendues)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            Execute(s => s.SavePiecesAttendues(credentials, tarifIdentifiant, piecesAttendues));
        }

        public DossierDematTelefi DematerialisationObtenirDossier(
            Utilisateur utilisateur,
            TarifIdentifiant tarifIdentifiant,
            bool inclusGestionDocCategories,
            bool inclusFilDiscussion,
            bool inclusNotificationApporteur,
            bool inclusNotificationClient,
            bool inclusArchivageMotifsRejet)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // Each flag tells the server whether to include that part of the dossier. Passing
            // false for all of them asks for the dossier without those sections.
            return Execute(s => s.GetDossierDematTelefi(credentials,
                                                        tarifIdentifiant,
                                                        inclusGestionDocCategories, inclusFilDiscussion,
                                                        inclusNotificationApporteur, inclusNotificationClient,
                                                        inclusArchivageMotifsRejet));
        }

        public List<GestionDocCategorie> DematerialisationObtenirGestionDocCategories(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.GetGestionDocCategories(credentials, tarifIdentifiant));
        }

        public string DematerialisationObtenirJustificatifs(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, string filenameWanted)
        {
            // A null user is rejected before credentials are built, so no remote call happens with
            // an empty identity.
            if (utilisateur == null)
                throw new ArgumentNullException("utilisateur");

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // The archive is written to disk as a ZIP under the caller's file name, and the saved
            // path is returned. The response stream is disposed only after FileTool has finished
            // reading it.
            using (var stream = Execute(s => s.ObtenirJustificatifsClient(credentials, tarifIdentifiant), false))
            {
                var fileTool = new FileTool(stream, ExtensionType.ZIP);
                return fileTool.SaveStreamToFile(filenameWanted);
            }
        }

        public ResultatControleContrat DematerialisationDemanderArchivage(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.DemanderArchivage(credentials, tarifIdentifiant));
        }

        /// <summary>
        /// isValid carries the accept or reject decision on a pending archive request. The server
        /// result reports the outcome.
        /// </summary>
        public ResultatValidationArchivage ValiderArchivage(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, bool isValid)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.ValiderDemandeArchivage(credentials, tarifIdentifiant, isValid));
        }

        public string EditerAccordFinancementAgence(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, List<JustificatifAccordFinancement> justificatifs)
        {
            if (utilisateur == null)
                throw new ArgumentNullException("utilisateur");

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // The server returns the document as a stream. It is saved as a PDF and the local file
            // path is returned. Disposing the stream at the end of the using block releases the
            // response once the file is written.
            using (Stream stream = Execute(s => s.EditerAccordFinancementAgence(credentials, tarifIdentifiant.Id, justificatifs), false))
            {
                var fileTool = new FileTool(stream, ExtensionType.PDF);
                return fileTool.SaveStreamToFile();
            }
        }

        public void EditerAccordFinancementAgenceMultiDiffusion(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, List<JustificatifAccordFinancement> justificatifs, List<DestinataireAccord> destinataires)
        {
            if (utilisateur == null)
                throw new ArgumentNullException("utilisateur");

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // Unlike EditerAccordFinancementAgence, nothing is saved locally and nothing is
            // returned to the caller. The recipient list goes to the server together with the
            // supporting documents.
            Execute(s => s.EditerAccordFinancementAgenceMultiDiffusion(credentials, tarifIdentifiant.Id, justificatifs, destinataires));
        }

        public string EditerAccordFinancementConcession(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            if (utilisateur == null)
                throw new ArgumentNullException("utilisateur");

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            using (Stream stream = Execute(s => s.EditerAccordFinancementConcession(credentials, tarifIdentifiant.Id), false))
            {
                var fileTool = new FileTool(stream, ExtensionType.PDF);
                return fileTool.SaveStreamToFile();
            }
        }

        public string EditerBonDeCommande(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            if (utilisateur == null)
                throw new ArgumentNullException("utilisateur");

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            using (Stream stream = Execute(s => s.EditerBonDeCommande(credentials, tarifIdentifiant.Id), false))
            {
                var fileTool = new FileTool(stream, ExtensionType.PDF);
                return fileTool.SaveStreamToFile();
            }
        }

        /// <summary>
        /// The validity duration is passed through unchanged to the server, which prints it on the
        /// quote.
        /// </summary>
        public string EditerDevis(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, int dureeValidite)
        {
            if (utilisateur == null)
                throw new ArgumentNullException("utilisateur");

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            using (Stream stream = Execute(s => s.EditerDevisAvecDureeValiditee(credentials, tarifIdentifiant.Id, dureeValidite), false))
            {
                var fileTool = new FileTool(stream, ExtensionType.PDF);
                return fileTool.SaveStreamToFile();
            }
        }

        /// <summary>
        /// estRectoVerso selects a double-sided layout and applies to both lookup paths below.
        /// </summary>
        public string EditerDocumentsContractuels(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, bool estRectoVerso)
        {
            if (utilisateur == null)
                throw new ArgumentNullException("utilisateur");

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // Contract documents are fetched by tarification by default. When the identifier
            // carries an affaire number, the delegate is replaced below, so only one of the two
            // remote calls is ever made.
            Func<ServiceTelefiClient, Stream> editerDocumentContractuels = s => s.EditerDocumentsContractuelsRectoVersoByTarification(credentials, tarifIdentifiant, estRectoVerso);

            if (tarifIdentifiant.ANumeroAffaire)
            {
                // The affaire-number variant keys on NumeroAffaire instead of the full identifier.
                // Both delegates capture the same credentials and the same recto-verso flag.
                editerDocumentContractuels = s => s.EditerDocumentsContractuelsRectoVersoByNumeroAffaire(credentials, tarifIdentifiant.NumeroAffaire, estRectoVerso);
            }

            using (Stream stream = Execute(editerDocumentContractuels, false))
            {
                var fileTool = new FileTool(stream, ExtensionType.PDF);
                return fileTool.SaveStreamToFile();
            }
        }

        public string EditerFicheControle(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            if (utilisateur == null)
                throw new ArgumentNullException("utilisateur");

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            Func<ServiceTelefiClient, Stream> editerFicheControle = s => s.EditerFicheControle(credentials, tarifIdentifiant);
            using (Stream stream = Execute(editerFicheControle, false))
            {
                var fileTool = new FileTool(stream, ExtensionType.PDF);
                return fileTool.SaveStreamToFile();
            }
        }

        public string EditerFicheDecision(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            if (utilisateur == null)
                throw new ArgumentNullException("utilisateur");

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            Func<ServiceTelefiClient, Stream> editerFicheDecision = s => s.EditerFicheDecision(credentials, tarifIdentifiant.Id);
            using (Stream stream = Execute(editerFicheDecision, false))
            {
                var fileTool = new FileTool(stream, ExtensionType.PDF);
                return fileTool.SaveStreamToFile();
            }
        }

        /// <summary>
        /// This overload takes no user and makes no remote call. It never disposes the stream, so
        /// the caller still owns it and must close it after the file is written.
        /// </summary>
        public string EditerFicheTracabilite(Stream stream)
        {
            var fileTool = new FileTool(stream, ExtensionType.PDF);
            return fileTool.SaveStreamToFile();
        }

        public string EditerLiasseLivraison(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, bool estRectoVerso)
        {
            if (utilisateur == null)
                throw new ArgumentNullException("utilisateur");

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            

            Func<ServiceTelefiClient, Stream> editerLiasseLivraison = s => s.EditerLiasseLivraison(credentials , tarifIdentifiant, estRectoVerso);
            
            using (Stream stream = Execute(editerLiasseLivraison, false))
            {
                var fileTool = new FileTool(stream, ExtensionType.PDF);
                return fileTool.SaveStreamToFile();
            }
        }

        public string EditerMandat(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            if (utilisateur == null)
                throw new ArgumentNullException("utilisateur");

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            using (Stream stream = Execute(s => s.EditerMandat(credentials, tarifIdentifiant.Id), false))
            {
                var fileTool = new FileTool(stream, ExtensionType.PDF);
                return fileTool.SaveStreamToFile();
            }
        }

        public string EditerMentionsLegales(List<SocieteGestion> societesGestion)
        {
            // An empty list is rejected the same way as a null one, with ArgumentNullException.
            // This check runs before any remote call.
            if (societesGestion == null || societesGestion.Count == 0)
                throw new ArgumentNullException("societesGestion");

            // Legal mentions are requested without credentials; only the list of management
            // companies is sent.
            using (Stream stream = Execute(s => s.EditerMentionsLegales(societesGestion), false))
            {
                var fileTool = new FileTool(stream, ExtensionType.PDF);
                return fileTool.SaveStreamToFile();
            }
        }

        public string EditerPortePrix(Utilisateur utilisateur, List<string> optionsCode, TarifBOWrapper tarifBOWrapper)
        {
            if (utilisateur == null)
                throw new ArgumentNullException("utilisateur");

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // Only the inner TarifBO is sent to the server, not the wrapper. The option codes are
            // forwarded as given.
            using (Stream stream = Execute(s => s.EditerPortePrixDirect(credentials, optionsCode, tarifBOWrapper.TarifBO), false))
            {
                var fileTool = new FileTool(stream, ExtensionType.PDF);
                return fileTool.SaveStreamToFile();
            }
        }

        /// <summary>
        /// Returns the full message. Use GestionMessagerieObtenirEmailLight when only the lighter
        /// form is needed.
        /// </summary>
        public Email GestionMessagerieObtenirEmail(Utilisateur utilisateur, string emailId)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.ObtenirEmail(credentials, emailId));
        }

        public EmailLight GestionMessagerieObtenirEmailLight(Utilisateur utilisateur, string emailId)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.ObtenirEmailLight(credentials, emailId));
        }

        /// <summary>
        /// Returns the note as saved by the server. Callers should keep the returned instance
        /// rather than the one they passed in.
        /// </summary>
        public Note GestionNoteSave(Utilisateur utilisateur, Note note)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.SaveNote(credentials, note));
        }

        /// <summary>
        /// Lists the downloadable documents for this user. A null user is rejected before any
        /// remote call.
        /// </summary>
        public List<DocumentPribenia> GetDocumentsPribeniaTelechargeable(Utilisateur utilisateur)
        {
            if (utilisateur == null)
                throw new ArgumentNullException("utilisateur");

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return Execute(s => s.GetDocumentsPribeniaTelechargeable(credentials));
        }
    }
}
