/*
 * Exposes the dossier-building operations of the business service as thin wrappers around remote
 * calls on ServiceTelefiClient, each routed through the Execute helper inherited from
 * RemoteServiceCallerBase. Most methods first turn the Utilisateur into credentials with
 * CredentialsBuilder and hand them to the remote operation; some calls take no credentials at all.
 * Pricing and service policies go through ExecuteRemoteOrLocal instead, with a store key built by
 * GetStoreKey and a last-modified date taken from MajReferentiel. Tariff loaders combine the
 * tariff with an optional second call for the buy-back quotation and wrap both in a
 * TarifBOWrapper, which the XML reporting and the save path then consume.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Communication;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    public partial class ServiceMetierTelefi : RemoteServiceCallerBase<ServiceTelefiClient>, IServiceMetierTelefi 
    {
        /// <summary>
        /// Builds fresh credentials from the user and asks the service for the agency approval
        /// documents of the tariff, sending only its Id and the culture string; the list comes back
        /// as the service returns it.
        /// </summary>
        public List<JustificatifAccordFinancement> ImpressionFindJustificatifsAccordAgence(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant, string culture)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            return Execute(service => service.FindJustificatifsAccordAgence(credentials, tarifIdentifiant.Id, culture));
        }

        #region Fonctions membres

        /// <summary>
        /// Sends only the tariff id with the credentials; nothing is returned, so any outcome of
        /// the remote call surfaces only through Execute.
        /// </summary>
        public void InvaliderSE(Utilisateur utilisateur, long idTarification)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            Execute(service => service.InvaliderSE(credentials, idTarification));
        }

        #region Montage dossier

        /// <summary>
        /// Controle le dossier avant le transfert vers agence
        /// </summary>
        /// <param name="utilisateur">Utilisateur authentifier</param>
        /// <param name="tarifIdentifiant">Donnee du tarif</param>
        public void MontageDossierControlerAvantTransfertAgence(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            // Only the tariff Id crosses the wire; the control result, if any, is not read here,
            // so a refusal can only reach the caller through whatever Execute raises.
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            Execute(service => service.ControlerAvantTransfertAgence(credentials, tarifIdentifiant.Id));
        }

        /// <summary>
        /// Each pair in listeCouplesIbanBic is sent unchanged to the service in a single call,
        /// together with the caller code; the check itself and the returned verdict come entirely
        /// from the server.
        /// </summary>
        public RetourControleDonneesBancaires MontageDossierDemandeControleDonneesBancaires(Utilisateur utilisateur, List<KeyValuePair<string, string>> listeCouplesIbanBic, string codeAppelant)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return this.Execute(service => service.DemandeControleDonneesBancaires(credentials, listeCouplesIbanBic, codeAppelant));
        }

        /// <summary>
        /// Returns the sequence of candidates the service finds for the IBAN; an IBAN may map to
        /// several BICs, hence IEnumerable rather than a single string.
        /// </summary>
        public IEnumerable<string> ObtenirBicDepuisIban(Utilisateur utilisateur, string iban, string codeAppelant)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            return this.Execute(service => service.ObtenirBicDepuisIban(credentials, iban, codeAppelant));
        }

        /// <summary>
        /// Demande le transfert du dossier vers l'agence
        /// </summary>
        /// <param name="utilisateur">Utilisateur authentifier</param>
        /// <param name="tarifIdentifiant">Donnée du tarif</param>
        public void MontageDossierDemarreTransfertVersAgenceOneWay(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            // Passes false as the second argument of Execute, the same isSecure flag named
            // explicitly in other calls of this class; the transfer status is read afterwards with
            // MontageDossierGetTransfertVersAgenceStatut.
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            Execute(service => service.TransfertToAgenceOneWay(credentials, tarifIdentifiant.Id), false);
        }

        /// <summary>
        /// Recalcul d'estimation EDR
        /// </summary>
        /// <param name="modeleCYSATIXCode"></param>
        /// <param name="dureeFinancement"></param>
        /// <param name="kilometragePrevisionnel"></param>
        /// <param name="montantAccessoireHT"></param>
        /// <param name="montantOptionAchatHT"></param>
        /// <param name="societeGestionCode"></param>
        /// <param name="dateTarification"></param>
        /// <param name="tauxRemise"></param>
        /// <returns></returns>
        public ReponseCotation MontageDossierEstimerEngagementReprise(string modeleCYSATIXCode, int dureeFinancement, double kilometragePrevisionnel, double montantAccessoireHT, double montantOptionAchatHT, string societeGestionCode, DateTime dateTarification, double tauxRemise)
        {
            // Needs no user or credentials; the remote operation expects the pricing date before
            // the management company code, so those two arguments are swapped relative to this
            // method's own parameter order, and keeping that order matters if either list changes.
            return Execute(service => 
                service.EstimerEngagementReprise(modeleCYSATIXCode, 
                                                 dureeFinancement,
                                                 kilometragePrevisionnel, 
                                                 montantAccessoireHT, 
                                                 montantOptionAchatHT, 
                                                 dateTarification, 
                                                 societeGestionCode, 
                                                 tauxRemise), 
                false
            );
        }

        /// <summary>
        /// Same estimate as the method above but the whole input travels as one
        /// CotationDonneesEntrees object, again without credentials and with isSecure set to false.
        /// </summary>
        public ReponseCotation MontageDossierEstimerEngagementReprisePrevar(CotationDonneesEntrees cotationDonneesEntrees)
        {
            return Execute(service => service.EstimerEngagementReprisePrevar(cotationDonneesEntrees), false);
        }

        /// <summary>
        /// Récupère le TarifBO
        /// </summary>
        /// <param name="utilisateur"></param>
        /// <param name="tarifIdentifiant"></param>
        /// <returns></returns>
        public TarifBOWrapper MontageDossierGetChargementTarifBO(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            // Both arguments are checked before any remote call, so a missing user or tariff fails
            // fast with ArgumentNullException rather than inside Execute.
            if (utilisateur == null) throw new ArgumentNullException(nameof(utilisateur));
            if (tarifIdentifiant == null) throw new ArgumentNullException(nameof(tarifIdentifiant));

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // Unlike the duplicate and purchase-order loaders below, the wrapper here is built by
            // the server from the whole TarifIdentifiant, so no second call for the buy-back
            // quotation is made on the client.
            return this.Execute(service => service.GetTarifBOWrapper(credentials, tarifIdentifiant));

        }

        /// <summary>
        /// Duplique la tarification actuelle
        /// 
        /// </summary>
        /// <param name="utilisateur"></param>
        /// <param name="tarifIdentifiant"></param>
        /// <returns></returns>
        public TarifBOWrapper MontageDossierGetChargementTarifBODupliquee(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            if (utilisateur == null) throw new ArgumentNullException(nameof(utilisateur));

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // The server performs the copy and returns the new tariff; a null result ends the
            // method with null, so callers must handle a missing duplicate.
            var tarifBO = this.Execute(service => service.DuplicateTarification(credentials, tarifIdentifiant.Id));

            if (tarifBO == null)
                return null;

            ReponseCotation reponseCotationEngagementReprise = null;

            // The quotation is fetched in a second remote call only when the tariff has a buy-back
            // commitment and that commitment carries an IdCotation; in every other case the
            // wrapper receives a null quotation.
            if(tarifBO.EngagementDeReprise != null)
            {
                if (tarifBO.EngagementDeReprise.IdCotation.HasValue)
                    reponseCotationEngagementReprise = Execute(service => service.GetCotation(tarifBO.EngagementDeReprise.IdCotation.Value));
            }   

            // The wrapper ties together the duplicated tariff, the current user and the optional
            // quotation.
            return new TarifBOWrapper(tarifBO, utilisateur, reponseCotationEngagementReprise);
        }

        /// <summary>
        /// Recharge localement un tarif sauvegarde au serveur pour etre envoye sur Pegase
        /// </summary>
        /// <param name="utilisateur">utilisateur courant</param>
        /// <param name="tarifIdentifiant"></param>
        /// <returns></returns>
        public TarifBOWrapper MontageDossierGetChargementTarifBOPourBonCommande(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            // Loads the saved tariff for the purchase order; both arguments are required and a
            // null tariff from the server yields null.
            if (utilisateur == null) throw new ArgumentNullException(nameof(utilisateur));
            if (tarifIdentifiant == null) throw new ArgumentNullException(nameof(tarifIdentifiant));

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // Reads the tariff by its Id with GetTarification, not through the server-side wrapper
            // used by MontageDossierGetChargementTarifBO.
            Func<ServiceTelefiClient, Tarif> func = service => service.GetTarification(credentials, tarifIdentifiant.Id);

            var tarifBO = Execute(func);

            if (tarifBO == null)
                return null;

			ReponseCotation reponseCotationEngagementReprise = null;
            
            // Same rule as for the duplicate: GetCotation runs only when EngagementDeReprise
            // exists and IdCotation has a value.
            if(tarifBO.EngagementDeReprise != null)
            {
                if (tarifBO.EngagementDeReprise.IdCotation.HasValue)
                    reponseCotationEngagementReprise = Execute(service => service.GetCotation(tarifBO.EngagementDeReprise.IdCotation.Value));
            }
            
            // The date is copied only when every link of the chain, alerts, the nullable date
            // holder and its DateValue, is non-null; otherwise DateDemandeAffectationProduction
            // keeps the value received from the server.
            if (tarifBO?.TarificationAlertesManipulateur?.DateDemandeAffectationProduction?.DateValue != null)
               
                //On mappe sur la valeur de la date du dernier passage de la Tarif vers l'affectation VP                
                tarifBO.DateDemandeAffectationProduction = tarifBO.TarificationAlertesManipulateur.DateDemandeAffectationProduction.DateValue.Value;
            
            return new TarifBOWrapper(tarifBO, utilisateur, reponseCotationEngagementReprise);

        }


        /// <summary>
        /// Rehercher les vendeurs EKIP par code concession
        /// </summary>
        /// <param name="codeConcession"></param>
        /// <returns></returns>
        public List<VendeurEKIP> MontageDossierGetListVendeursEKIPByCodeConcession(string codeConcession)
        {
            // Lookup by dealership code only, with no user credentials sent.
            return Execute(service => service.GetListVendeursEKIPByCodeConcession(codeConcession));
        }


        public List<Bo.PolPresta.PolitiquePrestation> MontageDossierGetPolitiquePrestation(Utilisateur utilisateur)
        {
            if (utilisateur == null) throw new ArgumentNullException(nameof(utilisateur));

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // When the user has one defined dealership, the key and the call are narrowed to its
            // market and dealership codes; a null Concession yields an empty dealership code,
            // giving a key such as "Login:'u1' / MarcheCode:'M1' / TiersCode:''".
            if (utilisateur.AUneConcessionUniqueDefinie())
            {
                var codeMarche = utilisateur.CodeMarche;
                var codeTiers = (utilisateur.Concession != null) ? utilisateur.Concession.CodeConcession : string.Empty;

                // The key text differs for each login, market and dealership combination, so
                // results for different combinations are looked up under different keys.
                var key = this.GetStoreKey<Bo.PolPresta.PolitiquePrestation>(null, $"Login:'{utilisateur.Login}' / MarcheCode:'{codeMarche}' / TiersCode:'{codeTiers}'");
                // The date of the last referential update for service policies is passed with the
                // key, and ExecuteRemoteOrLocal is given both together with the remote query.
                var lastModified = this.MajReferentiel.DatePolitiquePrestation;

                return this.ExecuteRemoteOrLocal(key, lastModified, service => service.FindPolitiquePrestationConcession(credentials, codeMarche, codeTiers));
            }

            // Users without a single dealership fall back to a key made from the login alone and
            // to the standard and national promotion query, so this key never collides with the
            // per-dealership keys above.
            var keyForAll = this.GetStoreKey<Bo.PolPresta.PolitiquePrestation>(null, $"Login:'{utilisateur.Login}'");
            var lastModifiedForAll = this.MajReferentiel.DatePolitiquePrestation;

            return this.ExecuteRemoteOrLocal(keyForAll, lastModifiedForAll, service => service.FindPolitiquePrestationStandardPromoNationale(credentials));
        }

        public List<Bo.PolPresta.PolitiquePrestation> MontageDossierGetPolitiquePrestation(Utilisateur utilisateur, string marcheCode, string tiersCode)
        {
            if (utilisateur == null) throw new ArgumentNullException(nameof(utilisateur));
            // Reserved for internal users: a dealership user is rejected with ArgumentException
            // before credentials are built or any call is made, while the market and dealership
            // codes are taken from the arguments rather than from the user.
            if (utilisateur.EstConcession()) throw new ArgumentException("Cette méthode ne peut être utilisée qu'avec un utilisateur interne.", nameof(utilisateur));

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // The key embeds the caller-supplied codes as given, so a null code appears as empty
            // text between the quotes.
            var key = this.GetStoreKey<Bo.PolPresta.PolitiquePrestation>(null, $"Login:'{utilisateur.Login}' / MarcheCode:'{marcheCode}' / TiersCode:'{tiersCode}'");
            var lastModified = this.MajReferentiel.DatePolitiquePrestation;
            return this.ExecuteRemoteOrLocal(key, lastModified, service => service.FindPolitiquePrestationPromoLocaleConventionCommerciale(credentials, marcheCode, tiersCode));
        }

        public List<Bo.PolPrix.PolitiquePrix> MontageDossierGetPolitiquePrix(Utilisateur utilisateur)
        {
            if (utilisateur == null) throw new ArgumentNullException(nameof(utilisateur));

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // Same branching as the service-policy lookup: a single defined dealership narrows the
            // query and the key to its market and dealership codes, with an empty dealership code
            // when Concession is null.
            if (utilisateur.AUneConcessionUniqueDefinie())
            {
                var codeMarche = utilisateur.CodeMarche;
                var codeTiers = (utilisateur.Concession != null) ? utilisateur.Concession.CodeConcession : string.Empty;

                var key = this.GetStoreKey<Bo.PolPrix.PolitiquePrix>(null, $"Login:'{utilisateur.Login}' / MarcheCode:'{codeMarche}' / TiersCode:'{codeTiers}'");
                // Price policies use their own referential date, DatePolitiquePrix, not the
                // service-policy date.
                var lastModified = this.MajReferentiel.DatePolitiquePrix;

                return this.ExecuteRemoteOrLocal(key, lastModified, service => service.FindPolitiquePrixConcession(credentials, codeMarche, codeTiers));
            }

            // Without a single dealership, the login-only key is paired with the standard and
            // national promotion query for prices.
            var keyForAll = this.GetStoreKey<Bo.PolPrix.PolitiquePrix>(null, $"Login:'{utilisateur.Login}'");
            var lastModifiedForAll = this.MajReferentiel.DatePolitiquePrix;

            return this.ExecuteRemoteOrLocal(keyForAll, lastModifiedForAll, service => service.FindPolitiquePrixStandardPromoNationale(credentials));
        }

        public List<Bo.PolPrix.PolitiquePrix> MontageDossierGetPolitiquePrix(Utilisateur utilisateur, string marcheCode, string tiersCode)
        {
            if (utilisateur == null) throw new ArgumentNullException(nameof(utilisateur));
            // Internal users only: EstConcession being true raises ArgumentException before any
            // remote work is done.
            if (utilisateur.EstConcession()) throw new ArgumentException("Cette méthode ne peut être utilisée qu'avec un utilisateur interne.", nameof(utilisateur));

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            var key = this.GetStoreKey<Bo.PolPrix.PolitiquePrix>(null, $"Login:'{utilisateur.Login}' / MarcheCode:'{marcheCode}' / TiersCode:'{tiersCode}'");
            var lastModified = this.MajReferentiel.DatePolitiquePrix;

            return this.ExecuteRemoteOrLocal(key, lastModified, service => service.FindPolitiquePrixPromoLocaleConventionCommerciale(credentials, marcheCode, tiersCode));
        }

        public RetourPreconisation MontageDossierGetTransfertVersAgenceStatut(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            // Reads the status left by the one-way transfer started in
            // MontageDossierDemarreTransfertVersAgenceOneWay, with isSecure false.
            return Execute(service => service.LectureRetourTransfertAgence(credentials, tarifIdentifiant.Id),isSecure:false);
        }

        /// <summary>
        /// Lecture de l'URL de la fiche produit pour un code de prestation commerciale. Renvoi une url formulée correctement pour un accès externe ou interne.
        /// </summary>
        /// <param name="utilisateur"></param>
        /// <param name="prestationCommercialeCode"></param>
        /// <param name="societeGestionCode"></param>
        /// <param name="marcheCode"></param>
        /// <param name="etatBienCode"></param>
        /// <param name="marqueCode"></param>
        /// <returns></returns>
        public string MontageDossierGetUrlFicheProduitPrestationCommerciale(Utilisateur utilisateur, string prestationCommercialeCode, string societeGestionCode, string marcheCode, string etatBienCode, string marqueCode)
        {
            // An empty product service code or a missing user returns null at once, without any
            // remote call.
            if (string.IsNullOrEmpty(prestationCommercialeCode) || utilisateur == null)
            {
                return null;
            }

            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);

            // The service expects an EtatBien object, so one is built carrying only the condition
            // code.
            var etatBien = new EtatBien {Code = etatBienCode};

            var urlFicheProduit = Execute(
                service => service.GetUrlFicheProduitPrestationCommerciale(credentials, 
                                                                           marcheCode, 
                                                                           marqueCode, 
                                                                           etatBien, 
                                                                           societeGestionCode, 
                                                                           prestationCommercialeCode));

            
            // The external endpoint is tested first, so it wins if both flags are set; with base B
            // and returned path P the result is "B/P", and a null base gives "/P".
            if (EstEnUtilisationEndPointExterne)
            {
                return $@"{ParametreurLocal.FicheProduitBaseUrlExterne.Value ?? string.Empty}/{urlFicheProduit}";
            }
            // Internal endpoint: same composition with the internal base URL setting.
            if (EstEnUtilisationEndPointInterne)
            {
                return $@"{ParametreurLocal.FicheProduitBaseUrlInterne.Value ?? string.Empty}/{urlFicheProduit}";
            }

            // When neither endpoint flag is set, the path is returned exactly as the service sent
            // it.
            return urlFicheProduit;
        }
        public void MontageDossierReportingFMGenereFluxXml(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            // Both arguments are checked here even though the loader below checks them again, so
            // the failure happens before the generator is consulted.
            if (utilisateur == null) throw new ArgumentNullException(nameof(utilisateur));
            if (tarifIdentifiant == null) throw new ArgumentNullException(nameof(tarifIdentifiant));

            // The generator decides per user whether a report is due; when it is not, the tariff
            // is not even loaded.
            if (!this.GenerateurFluxXmlReporting.DoitGenererFluxXML(utilisateur))
            {
                return;
            }

            // Reuses the plain loader, so the report is built from the server-side wrapper,
            // without the client-side quotation lookup of the other loaders.
            TarifBOWrapper tarifWrapper = this.MontageDossierGetChargementTarifBO(utilisateur, tarifIdentifiant);

            // No report is produced when the wrapper is null or holds no tariff.
            if (tarifWrapper == null || !tarifWrapper.ATarifBO)
                return;   

            this.GenerateurFluxXmlReporting.GenereFluxXml(utilisateur, tarifWrapper);
        }

        /// <summary>
        /// Renvoi le service gestionnaire
        /// </summary>
        /// <param name="utilisateur"></param>
        /// <param name="codeSocieteGestion"></param>
        /// <param name="codeCanalOrigine"></param>
        /// <param name="apporteur"></param>
        /// <returns></returns>
        public ServiceGestionnaire MontageDossierGetServiceGestionnaire(Utilisateur utilisateur, string codeSocieteGestion,
                                                                        string codeCanalOrigine, Concession apporteur)
        {
            // Only the management company, origin channel and dealer are sent, without credentials
            // and with isSecure false.
            return Execute(service => service.GetServiceGestionnaire(codeSocieteGestion, codeCanalOrigine, apporteur), false);
        }

        /// <summary>
        /// Sauvegarde du tarif dans la base de donnée
        /// </summary>
        /// <param name="utilisateur"></param>
        /// <param name="tarifBOWrapper"></param>
        /// <returns></returns>
        public TarifBOWrapper MontageDossierSauvegardeTarification(Utilisateur utilisateur, TarifBOWrapper tarifBOWrapper)
        {
            if (utilisateur == null) throw new ArgumentNullException(nameof(utilisateur));
            if (tarifBOWrapper == null) throw new ArgumentNullException(nameof(tarifBOWrapper));

            TarifBOWrapper returnTarifWrapper;

            // In disconnected mode the tariff is saved locally and the method returns null, so
            // callers cannot rely on getting a refreshed wrapper back after a save.
            if (TelefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi)
            {
                this.MontageDossierSauvegardeTarificationEnLocal(utilisateur, tarifBOWrapper);
                returnTarifWrapper = null;
            }
            else
            {
                // Connected mode delegates to the server save, passing true as its third argument,
                // and returns the wrapper produced by that call.
                returnTarifWrapper = this.MontageDossierSauvegardeTarificationSurServeur(utilisateur, tarifBOWrapper, true);
            }

            return returnTarifWrapper;
        }

        #endregion
        /// <summary>
        /// Every search and sort criterion is forwarded unchanged to the agency search, with
        /// credentials and isSecure false.
        /// </summary>
        public List<TarifList> PorteFeuilleAgenceGetListTarification(Utilisateur utilisateur, string statut, string contractant, string codeConcession, DateTime? dateDebutTarification, DateTime? dateFinTarification, string tarificationId, List<string> listCodeService, string orderProperty, bool orderAsc)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            return Execute(service => service.FindTarificationAgence(credentials, statut, contractant, codeConcession, dateDebutTarification, dateFinTarification,  tarificationId, listCodeService, orderProperty, orderAsc),isSecure:false);
        }

        /// <summary>
        /// Searches tariffs awaiting approval for the agency portfolio, forwarding the SIREN, group
        /// code, service codes and sort options to the service with isSecure false.
        /// </summary>
        public List<TarifList> PorteFeuilleAgenceGetListTarificationAcceptationDRIS(Utilisateur utilisateur, string statut, string contractant, string siren, string codeConcession, DateTime? dateDebutTarification, DateTime? dateFinTarification, string tarificationId, List<string> lstCodeService, string codeGroupe, string orderProperty, bool orderAsc)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            return Execute(service => service.FindTarificationEnEtudeAcceptationDRIS(credentials, string.Empty, contractant, siren, codeConcession, dateDebutTarification, dateFinTarification, tarificationId, lstCodeService, codeGroupe, orderProperty, orderAsc), isSecure: false);
        }

        #endregion
    }
}
