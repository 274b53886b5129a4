/*
 * Client-side wrappers for the portfolio operations of the remote tariff service. They list
 * tariffs under many filter sets, produce a quote PDF and save bank details. They also send quotes
 * and notifications, manage event and status history, read possible actions, a supplier and
 * project notes, and sign or cancel mandates. Nearly every method first turns the Utilisateur into
 * Credentials, then hands a lambda to the inherited Execute, which runs it against a
 * ServiceTelefiClient and returns its value. Paged queries get the total row count back through an
 * out value that is copied to the caller after the call. The methods share no state, apart from
 * the global disconnected-mode flag read by the actions query.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Communication;
using Pribenia.Telefi.Client.Infrastructure.FileTools;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    public partial class ServiceMetierTelefi : RemoteServiceCallerBase<ServiceTelefiClient>, IServiceMetierTelefi
    {
        /// <summary>
        /// Returns one page of tariffs matching an identifier and optional filters, plus the total
        /// count. Every filter defaults to an empty string, null or true, so a caller may pass only
        /// the user and idTarification. The defaults page -1 and pageSize 0 are sent unchanged, and
        /// the service decides what they mean. idTarification is the second parameter here but goes
        /// after the two dates in the service call, so keep that position if either signature
        /// changes.
        /// </summary>
        public List<TarifList> PorteFeuilleAgenceGetListTarificationByTarification(Utilisateur utilisateur, string idTarification, out long count, string statut = "", string contractant = "", string siren = "", string codeConcession = "", DateTime? dateDebutTarification = default(DateTime?), DateTime? dateFinTarification = default(DateTime?), List<string> listCodeService = null, string codeGroupe = "", string idProjet = "", string orderProperty = "", bool orderAsc = true, int page = -1, int pageSize = 0)
        {
            // Credentials are built once, before Execute, and captured by the lambda rather than
            // created inside it.
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            long nombreTotal = 0L;
            // C# does not let a lambda capture an out parameter, so the service writes the total
            // into the local nombreTotal. It is copied to count only after Execute returns.
            List<TarifList> result = Execute((ServiceTelefiClient s) => s.FindTarificationByTarificationPFP(out nombreTotal, credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize), false);
            // count is set only after Execute returns normally, so if Execute throws, the caller
            // gets the exception and no count.
            count = nombreTotal;
            return result;
        }

        public List<TarifList> PortefeuilleAgenceRecentGetTarifListByIdentifiant(Utilisateur utilisateur, List<string> identifiantList)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // The identifier list is passed to the service as given, with no paging, sorting or
            // total count.
            return Execute((ServiceTelefiClient s) => s.FindTarificationByListIdTarification(credentials, identifiantList), false);
        }

        /// <summary>
        /// Same paging and count pattern as the first query, but every filter is required and the
        /// out count comes last.
        /// </summary>
        public List<TarifList> PorteFeuilleAgenceGetListTarificationEnCoursByProjet(Utilisateur utilisateur, string statut, string contractant, string siren, string codeConcession, DateTime? dateDebutTarification, DateTime? dateFinTarification, string idTarification, List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize, out long count)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            long nombreTotal = 0L;
            // Parameter order matches the service call one to one, so both signatures must change
            // together.
            List<TarifList> result = Execute((ServiceTelefiClient s) => s.FindTarificationEnCoursAgenceByProjet(out nombreTotal, credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize), false);
            count = nombreTotal;
            return result;
        }

        public List<TarifList> PorteFeuilleAgenceGetListTarificationEnEtude(Utilisateur utilisateur, string statut, string contractant, string siren, string codeConcession, DateTime? dateDebutTarification, DateTime? dateFinTarification, string tarificationId, List<string> lstCodeService, string codeGroupe, List<string> provenanceCodesInclus, string orderProperty, bool orderAsc)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // Unpaged variant: the whole result comes back in one call, and provenanceCodesInclus
            // is forwarded as given.
            return Execute((ServiceTelefiClient s) => s.FindTarificationEnEtudeAgence(credentials, string.Empty, contractant, codeConcession, dateDebutTarification, dateFinTarification, tarificationId, lstCodeService, codeGroupe, provenanceCodesInclus, orderProperty, orderAsc), false);
        }

        public List<TarifList> PorteFeuilleAgenceGetListTarificationEnEtudeByProjet(Utilisateur utilisateur, string statut, string contractant, string siren, string codeConcession, DateTime? dateDebutTarification, DateTime? dateFinTarification, string idTarification, List<string> listCodeService, string codeGroupe, string idProjet, string orderProperty, bool orderAsc, int page, int pageSize, out long count)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            long nombreTotal = 0L;
            // Same relay of nombreTotal into count as the other paged queries, here against the
            // in-study-by-project operation.
            List<TarifList> result = Execute((ServiceTelefiClient s) => s.FindTarificationEnEtudeAgenceByProjet(out nombreTotal, credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, idTarification, listCodeService, codeGroupe, idProjet, orderProperty, orderAsc, page, pageSize), false);
            count = nombreTotal;
            return result;
        }

        public List<TarifList> PorteFeuilleAgenceGetListTarificationEnMontage(Utilisateur utilisateur, string contractant, string siren, string codeConcession, string gestionnaireCode, DateTime? dateDebutTarification, DateTime? dateFinTarification, string tarificationId, string orderProperty, bool orderAsc)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // The list comes from the service's FindTarificationEnCoursAgence operation.
            // gestionnaireCode goes between codeConcession and the dates.
            return Execute((ServiceTelefiClient s) => s.FindTarificationEnCoursAgence(credentials, string.Empty, contractant, codeConcession, gestionnaireCode, dateDebutTarification, dateFinTarification, tarificationId, orderProperty, orderAsc), false);
        }

        public List<TarifList> PorteFeuilleAgenceGetListTarificationSiren(Utilisateur utilisateur, string statut, string contractant, string siren, string codeConcession, DateTime? dateDebutTarification, DateTime? dateFinTarification, string tarificationId, List<string> listCodeService, string orderProperty, bool orderAsc)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // All filters, statut and siren included, are passed straight through, and the full
            // list is returned unpaged.
            return Execute((ServiceTelefiClient s) => s.FindTarificationAgenceSiren(credentials, statut, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, tarificationId, listCodeService, orderProperty, orderAsc), false);
        }

        public List<TarifList> PorteFeuilleAgenceGetListTarificationTransferee(Utilisateur utilisateur, string codeConcession, DateTime? dateDebutTarification, DateTime? dateFinTarification, string tarificationId, List<string> listCodeService, string orderProperty, bool orderAsc)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // The service signature takes listCodeService right after the credentials, ahead of
            // the concession and date filters, which is not the order of this method's parameters.
            return Execute((ServiceTelefiClient s) => s.FindTarificationTransfereeAgence(credentials, listCodeService, string.Empty, codeConcession, dateDebutTarification, dateFinTarification, tarificationId, orderProperty, orderAsc), false);
        }

        public List<TarifList> PorteFeuilleAgenceGetListTarificationTransfertAutomatiquePrevu(Utilisateur utilisateur, List<string> listCodeService, string orderProperty, bool orderAsc, int page, int pageSize, out long count)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            long nombreTotal = 0L;
            // Unlike the other list queries in this file, this call uses the Execute overload
            // without the trailing false argument. Changing that changes which overload handles
            // the call.
            List<TarifList> result = Execute((ServiceTelefiClient s) => s.FindTarificationEnEtudeTransfertAutomatiquePrevu(out nombreTotal, credentials, listCodeService, orderProperty, orderAsc, page, pageSize));
            count = nombreTotal;
            return result;
        }

        public List<TarifList> PorteFeuilleConcessionGetListTarificationEnCours(Utilisateur utilisateur, string contractant, DateTime? dateDebutTarification, DateTime? dateFinTarification, string tarificationId, bool? affaireIntegreeParWeb, string orderProperty, bool orderAsc)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // affaireIntegreeParWeb is nullable and sent unchanged, so null reaches the service as
            // null rather than false.
            return Execute((ServiceTelefiClient s) => s.FindTarificationEnCoursConcession(credentials, string.Empty, contractant, dateDebutTarification, dateFinTarification, tarificationId, affaireIntegreeParWeb, orderProperty, orderAsc), false);
        }

        public List<TarifList> PorteFeuilleConcessionGetListTarificationTransferee(Utilisateur utilisateur, string contractant, DateTime? dateDebutTarification, DateTime? dateFinTarification, string tarificationId, bool? affaireIntegreeParWeb, string orderProperty, bool orderAsc)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // Same argument layout as the in-progress concession query, pointed at the
            // transferred-tariff operation.
            return Execute((ServiceTelefiClient s) => s.FindTarificationTransfereeConcession(credentials, string.Empty, contractant, dateDebutTarification, dateFinTarification, tarificationId, affaireIntegreeParWeb, orderProperty, orderAsc), false);
        }

        public string PorteFeuilleEditerDevisPFP(Utilisateur utilisateur, List<long> listeTarif, string justificatifDemande, bool envoiPdf, List<string> destinataires, bool justificatifCautionDemande, string corpsMail)
        {
            // Only this method checks its user up front, so a null user fails with
            // ArgumentNullException before credentials are built or the service is called.
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // The returned Stream is owned here. The using block disposes it once FileTool has
            // consumed it, so the stream must not be kept or returned.
            using (Stream stream = Execute((ServiceTelefiClient s) => s.EditerDevisPFP(credentials, listeTarif, justificatifDemande, envoiPdf, destinataires, justificatifCautionDemande, corpsMail), false))
            {
                // Returns whatever string SaveStreamToFile gives for the PDF copy. Returning from
                // inside the using still runs the disposal afterwards.
                return new FileTool(stream, ExtensionType.PDF).SaveStreamToFile();
            }
        }

        public bool PorteFeuilleEnregistrerInformationsBancaires(Utilisateur utilisateur, long idTarif, string codeBIC, string iban)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // Returns the service's boolean answer unchanged. BIC and IBAN are not checked here
            // and are sent exactly as given.
            return Execute((ServiceTelefiClient s) => s.SaveInformationsBancaires(credentials, idTarif, codeBIC, iban));
        }

        public void PorteFeuilleEnvoyerDevis(Utilisateur utilisateur, List<TarifIdentifiant> tarifIdentifiants)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // ToList runs the projection now, before the remote call, so only plain ids are sent
            // and order and duplicates are kept. A null list makes Select throw
            // ArgumentNullException, and a null element throws when its Id is read.
            List<long> tarifIds = tarifIdentifiants.Select((TarifIdentifiant t) => t.Id).ToList();
            // Uses the Execute overload that takes a delegate with no return value.
            Execute(delegate (ServiceTelefiClient s)
            {
                s.EnvoyerDevis(credentials, tarifIds);
            });
        }

        public void PorteFeuilleEnvoyerNotificationEvenement(Utilisateur utilisateur, List<string> listAdresse, string sujetMail, string corpsMail, EvenementHisto evenementHisto)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            Execute(delegate (ServiceTelefiClient s)
            {
                // evenementHisto is forwarded whole, alongside the address list and the mail
                // subject and body.
                s.EnvoyerNotificationEvenement(credentials, listAdresse, sujetMail, corpsMail, evenementHisto);
            });
        }

        public EvenementHisto PorteFeuilleEvenementHistoAjouter(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, string evenementCode, DateTime evenementDate, string aEteEnvoyeParMail)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // tarifIdentifiant.Id is read inside the lambda, so a null identifier fails only when
            // Execute runs the delegate. The list overload below reads its ids before Execute.
            return Execute((ServiceTelefiClient s) => s.AjouterEvenementHisto(credentials, tarifIdentifiant.Id, evenementCode, evenementDate, aEteEnvoyeParMail));
        }

        public List<EvenementHisto> PorteFeuilleEvenementHistoAjouter(Utilisateur utilisateur, List<TarifIdentifiant> tarifIdentifiants, string evenementCode, DateTime evenementDate, string aEteEnvoyeParMail)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // The ids are built eagerly, as in the quote-sending method, so bad elements fail
            // before the single remote call that creates all the entries.
            List<long> listIdTarif = tarifIdentifiants.Select((TarifIdentifiant t) => t.Id).ToList();
            return Execute((ServiceTelefiClient s) => s.AjouterEvenementHistoListe(credentials, listIdTarif, evenementCode, evenementDate, aEteEnvoyeParMail));
        }

        public List<EvenementHisto> EvenementHistoFindAll(Utilisateur utilisateur, long tarifId)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // Takes the raw tariff id rather than a TarifIdentifiant, so the caller does no
            // unwrapping.
            return Execute((ServiceTelefiClient s) => s.FindAllEvenementHisto(credentials, tarifId));
        }

        public void PorteFeuilleEvenementHistoSupprimer(Utilisateur utilisateur, string evenementHistoId)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            Execute(delegate (ServiceTelefiClient s)
            {
                // The history entry is identified by a string, while tariff ids elsewhere in this
                // file are longs.
                s.DeleteEvenementHisto(credentials, evenementHistoId);
            });
        }

        public List<TarifList> PorteFeuilleExterneMultiSiteGetListTarificationEnCours(Utilisateur utilisateur, string contractant, string concessionCode, string gestionnaireCode, List<string> lstCodeService, bool? affaireIntegreeParWeb, DateTime? dateDebutTarification, DateTime? dateFinTarification, string tarificationId, string orderProperty, bool orderAsc)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // Multi-site external query. concessionCode, gestionnaireCode and lstCodeService sit
            // before affaireIntegreeParWeb and the dates in the service call.
            return Execute((ServiceTelefiClient s) => s.FindTarificationEnCoursExterneMultiSite(credentials, string.Empty, contractant, concessionCode, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, tarificationId, orderProperty, orderAsc), false);
        }

        public List<TarifList> PorteFeuilleExterneMultiSiteGetListTarificationTransferee(Utilisateur utilisateur, string contractant, string concessionCode, string gestionnaireCode, List<string> lstCodeService, bool? affaireIntegreeParWeb, DateTime? dateDebutTarification, DateTime? dateFinTarification, string tarificationId, string orderProperty, bool orderAsc)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // Same argument layout as the in-progress multi-site query, pointed at the
            // transferred-tariff operation.
            return Execute((ServiceTelefiClient s) => s.FindTarificationTransfereeExterneMultiSite(credentials, string.Empty, contractant, concessionCode, gestionnaireCode, lstCodeService, affaireIntegreeParWeb, dateDebutTarification, dateFinTarification, tarificationId, orderProperty, orderAsc), false);
        }

        public List<StatutHisto> PorteFeuilleFindAllStatutHistoByIdTarif(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // As with the single event-history add, Id is dereferenced only when Execute invokes
            // the lambda.
            return Execute((ServiceTelefiClient s) => s.FindAllStatutHistoByIdTarif(credentials, tarifIdentifiant.Id));
        }

        public ActionsPossibles PorteFeuilleGetActionsPossibles(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            // The global flag is checked before credentials are built. In disconnected mode no
            // service call is made.
            if (TelefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi)
            {
                // Callers get a freshly constructed ActionsPossibles holding that type's default
                // values, not the server's answer.
                return new ActionsPossibles();
            }
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            return Execute((ServiceTelefiClient s) => s.GetActionsPossibles(credentials, tarifIdentifiant.Id), false);
        }

        public Fournisseur PortefeuilleGetFournisseur(string fournisseurCode)
        {
            // The only call here that takes no Utilisateur, so fournisseurCode is sent without any
            // credentials.
            return Execute((ServiceTelefiClient s) => s.GetFournisseur(fournisseurCode));
        }

        public List<Note> PorteFeuilleGetNotesProjetByIdProjet(Utilisateur utilisateur, long idProjet)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // The project id is passed unchanged to the service's FindNotesProjetByIdTarif
            // operation.
            return Execute((ServiceTelefiClient s) => s.FindNotesProjetByIdTarif(credentials, idProjet));
        }

        public void PorteFeuilleMandatAnnulerDernierMandat(Utilisateur utilisateur, long idTarification)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // Nothing comes back from the service, so the caller has no local confirmation beyond
            // Execute returning.
            Execute(delegate (ServiceTelefiClient s)
            {
                s.AnnulerDernierMandat(credentials, idTarification);
            });
        }

        public void PorteFeuilleMandatSignerMandat(Utilisateur utilisateur, long idTarification, DateTime dateSignature)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // dateSignature is sent as given, with no local check against the current date.
            Execute(delegate (ServiceTelefiClient s)
            {
                s.SignerMandat(credentials, idTarification, dateSignature);
            });
        }
    }
}
