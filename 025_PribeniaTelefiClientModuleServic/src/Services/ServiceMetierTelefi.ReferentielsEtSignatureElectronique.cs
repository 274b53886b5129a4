/*
 * Fetches reference lists and performs electronic-signature calls against the remote Telefi
 * service, as one part of the ServiceMetierTelefi class. Most list getters build a store key from
 * the item type and culture, take the matching date from MajReferentiel, and pass both with a
 * remote call to ExecuteRemoteOrLocal. Town, vehicle and other single lookups, and all signature
 * calls, go straight through Execute with no key or date.
 * ReferentielRafraichisDatesMiseAJourReferentiels replaces _majReferentiel under LockObject, which
 * changes the dates the list getters read. Signature methods turn the Utilisateur into credentials
 * through CredentialsBuilder before each remote call.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
  #region using

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.ServiceModel;

    using Pribenia.Tortetec.Technique;
    using Pribenia.Telefi.Bo;
    using Pribenia.Telefi.Bo.Application;
    using Pribenia.Telefi.Bo.Biens;
    
    using Pribenia.Telefi.Bo.Habilitation;
    using Pribenia.Telefi.Bo.Localisation;
    using Pribenia.Telefi.Bo.PolPrix;
    using Pribenia.Telefi.Bo.ReseauCommercial;
    using Pribenia.Telefi.Bo.Tarification;
    using Pribenia.Telefi.Bo.Tiers;
    using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;
    using Pribenia.Telefi.Bo.Decision;
    
    using Pribenia.Telefi.Client.Infrastructure.Communication;
    using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
    using Pribenia.Telefi.Client.Infrastructure.FileTools;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.Globalization;
    
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi;

    #endregion

    public partial class ServiceMetierTelefi : RemoteServiceCallerBase<ServiceTelefiClient>, IServiceMetierTelefi
    {
        #region Methods

        /// <summary>
        /// The key depends on the culture even though FindAllSocietesGestion takes none, so each
        /// culture gets its own key for the same remote list. The DateSocieteGestion value goes to
        /// ExecuteRemoteOrLocal with that key and changes only when new dates are installed by
        /// ReferentielRafraichisDatesMiseAJourReferentiels.
        /// </summary>
        public List<SocieteGestion> ReferentielGetAllSocieteGestion(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<SocieteGestion>(cultureInfo);

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateSocieteGestion,
                s => s.FindAllSocietesGestion());
        }

        /// <summary>
        /// Here the culture name is both part of the key and sent to the service, the pattern most
        /// getters below follow.
        /// </summary>
        public List<Statut> ReferentielGetAllStatut(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<Statut>(cultureInfo);

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateStatut,
                s => s.FindAllStatut(cultureInfo.Name));
        }

        public List<StatutMandat> ReferentielGetAllStatutMandat(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<StatutMandat>(cultureInfo);

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateStatutMandat,
                s => s.FindAllStatutMandat(cultureInfo.Name));
        }

        public List<TypeStructure> ReferentielGetAllStructureFinanciere(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<TypeStructure>(cultureInfo);
            return
                this.ExecuteRemoteOrLocal(
                    cacheKey,
                    MajReferentiel.DateTypeStructure,
                    s => s.FindAllTypeStructure(cultureInfo.Name));
        }

        public List<TauxMarche> ReferentielGetAllTauxMarche(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<TauxMarche>(cultureInfo);

            // FindAllTauxReferenceMarche takes no culture, while the key still varies by culture.
            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateTauxReferenceMarche,
                s => s.FindAllTauxReferenceMarche());
        }

        public List<Taxe> ReferentielGetAllTaxe(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<Taxe>(cultureInfo);

            // The service receives the fixed argument "1" rather than the culture name; only the
            // key varies with the culture.
            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateTaxe,
                s => s.FindAllTaxe("1"));
        }

        public List<TrancheAgeMarche> ReferentielGetAllTrancheAgePrestationADP(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<TrancheAgeMarche>(cultureInfo);

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateTrancheAgeMarche,
                s => s.FindAllTrancheAge(cultureInfo.Name));
        }

        public List<TypeCharge> ReferentielGetAllTypeCharge(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<TypeCharge>(cultureInfo);

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateTypeCharge,
                s => s.FindAllTypeCharge(cultureInfo.Name));
        }

        public List<TypeContractant> ReferentielGetAllTypeContractant(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<TypeContractant>(cultureInfo);

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateTypeContractant,
                s => s.FindAllTypeContractant(cultureInfo.Name));
        }

        public List<TypeEngagementReprise> ReferentielGetAllTypeEngagementReprise(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<TypeEngagementReprise>(cultureInfo);

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateTypeEngagementReprise,
                s => s.FindAllTypeEngagementReprise(cultureInfo.Name));
        }

        public List<CodificationDecision> ReferentielGetAllTypeEnquete(CultureInfo cultureInfo)
        {
            // The code given to GetStoreKey is the same string sent to GetCodificationDecision.
            // This keeps the four CodificationDecision lists (this one, TYPEFORCAGE, MOTIFREFUS,
            // MOTIFSANSSUITE) under separate keys even though they share type, culture and
            // DateCodificationDecision. Changing one string without the other would store one list
            // under another's key.
            var cacheKey = GetStoreKey<CodificationDecision>(cultureInfo, "TPYEENQUETE");

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateCodificationDecision,
                s => s.GetCodificationDecision("TPYEENQUETE"));
        }

        public List<TypeFinancement> ReferentielGetAllTypeFinancement(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<TypeFinancement>(cultureInfo);

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateTypeFinancement,
                s => s.FindAllTypeFinancement(cultureInfo.Name));
        }

        public List<CodificationDecision> ReferentielGetAllTypeForcage(CultureInfo cultureInfo)
        {
            // Same shared type and date as the other CodificationDecision getters; only the code
            // string sets this list apart.
            var cacheKey = GetStoreKey<CodificationDecision>(cultureInfo, "TYPEFORCAGE");

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateCodificationDecision,
                s => s.GetCodificationDecision("TYPEFORCAGE"));
        }

        public List<CodificationDecision> ReferentielGetAllTypeRefus(CultureInfo cultureInfo)
        {
            // The MOTIFREFUS code must match in key and service call, as for the other
            // CodificationDecision getters.
            var cacheKey = GetStoreKey<CodificationDecision>(cultureInfo, "MOTIFREFUS");
            return
                this.ExecuteRemoteOrLocal(
                    cacheKey,
                    MajReferentiel.DateCodificationDecision,
                    s => s.GetCodificationDecision("MOTIFREFUS"));
        }

        public List<TypeRelationTiers> ReferentielGetAllTypeRelationTiers(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<TypeRelationTiers>(cultureInfo);

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateTypeRelationTiers,
                s => s.FindAllTypeRelationTiers(cultureInfo.Name));
        }

        public List<CodificationDecision> ReferentielGetAllTypeSansSuite(CultureInfo cultureInfo)
        {
            // Fourth CodificationDecision list, separated by the MOTIFSANSSUITE code in both key
            // and call.
            var cacheKey = GetStoreKey<CodificationDecision>(cultureInfo, "MOTIFSANSSUITE");

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateCodificationDecision,
                s => s.GetCodificationDecision("MOTIFSANSSUITE"));
        }

        public List<TypeTarification> ReferentielGetAllTypeTarification(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<TypeTarification>(cultureInfo);

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateTypeTarification,
                s => s.FindAllTypeTarification(cultureInfo.Name));
        }

        public List<TypeUsageBien> ReferentielGetAllTypeUsageBien(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<TypeUsageBien>(cultureInfo);

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateTypeUsageBien,
                s => s.FindAllTypeUsageBien(cultureInfo.Name));
        }

        public List<Ville> ReferentielGetAllVille(string villeLibelleOuCodePostal, bool estVilleNaissance)
        {
            // Null or empty search text returns null, not an empty list, and makes no remote call,
            // so callers must handle null.
            if (string.IsNullOrEmpty(villeLibelleOuCodePostal)) return null;

            // The message and its arguments are supplied inside a callback handed to Logger.Trace.
            Logger.Trace(m => m(
                "REFERENTIEL VILLES: recherche de villes sur le service métier téléfi: villeLibelleOuCodePostal='{0}' / estVilleNaissance={1}", villeLibelleOuCodePostal, estVilleNaissance));

            // Town searches use Execute with no store key or MajReferentiel date, unlike the list
            // getters above.
            return
                this.Execute(
                    v => v.FindVilleByVilleOrCodePostal(villeLibelleOuCodePostal, estVilleNaissance));
        }

        public List<VilleRCS> ReferentielGetAllVilleRCS(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<VilleRCS>(cultureInfo);

            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateVilleRcs,
                s => s.FindAllVilleRCS(cultureInfo.Name));
        }

        public List<BeneficiaireEffectifSource> ReferentielGetAllSourceBe(CultureInfo cultureInfo)
        {
            // FindallBeSource takes no culture; the culture only shapes the key.
            var cacheKey = GetStoreKey<BeneficiaireEffectifSource>(cultureInfo);
            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateSourceBe,
                s => s.FindallBeSource());
        }

        public List<BeneficiaireEffectifStatut> ReferentielGetAllStatutBe(CultureInfo cultureInfo)
        {
            var cacheKey = GetStoreKey<BeneficiaireEffectifStatut>(cultureInfo);
            // Like the source list, the status list is keyed by culture but fetched without it.
            return this.ExecuteRemoteOrLocal(
                cacheKey,
                MajReferentiel.DateStatutBe,
                s => s.FindallBeStatut());
        }

        /// <summary>
        /// The int returned by the service for the brand and market codes is passed back as is;
        /// neither code is checked here.
        /// </summary>
        public int ReferentielGetGarantieConstructeur(string marqueCode, string marcheCode)
        {
            return
                this.Execute(
                    s => s.GetGarantieConstructeur(marqueCode, marcheCode));
        }

        public Modele ReferentielGetModele(int modeleCode)
        {
            return
                this.Execute(
                    s => s.GetModele(modeleCode));
        }

        /// <summary>
        /// Takes the same model code as ReferentielGetModele but calls GetModeleEnrichi on the
        /// service.
        /// </summary>
        public Modele ReferentielGetModeleDetail(int modeleCode)
        {
            return
                this.Execute(
                    s => s.GetModeleEnrichi(modeleCode));
        }

        public EcoTaxe ReferentielGetPrimeCasse(DateTime dateMontage)
        {
            // The culture is read from CultureInfoManager.CurrentCultureInfo once, before the
            // call, rather than taken as a parameter.
            var cultureInfo = CultureInfoManager.CurrentCultureInfo;

            return
                this.Execute(
                    s => s.FindPrimeCasse(cultureInfo.Name, dateMontage));
        }

        public Ville ReferentielGetVilleByCodePostalAndCodeInsee(string codePostal, string codeInsee, string ville)
        {
            // Only the postal code is required. A null codeInsee or ville is logged as "<null>"
            // and still passed to the service unchanged.
            if (string.IsNullOrEmpty(codePostal)) return null;

            Logger.Trace(m => m(
                "REFERENTIEL VILLES: recherche de villes sur le service métier téléfi: codePostal='{0}' / codeInsee='{1}' / ville='{2}'", codePostal, codeInsee ?? "<null>", ville ?? "<null>"));

            return
                this.Execute(
                    v => v.GetVilleByCodePostalAndCodeInsee(codePostal, codeInsee, ville));
        }

        /// <summary>
        /// Returns true only when new dates were installed. Example: last retrieval at 10:00 and
        /// now 11:30 gives 1.5 hours, so it returns false without calling the service. At 12:01 the
        /// service is queried, and the stored dates are replaced only if the new set has a later
        /// date.
        /// </summary>
        public bool ReferentielRafraichisDatesMiseAJourReferentiels()
        {
            var now = this.ApplicationDateTime.Now;
            var timeSpan = now - MajReferentielDateDerniereRecuperation;
            // The bound is inclusive, so exactly two hours since the last retrieval still skips
            // the service call.
            if (timeSpan.TotalHours <= 2)
            {
                return false;
            }

            var majReferentielFromService = ReferentielGetDatesMiseAJourReferentiels();

            // When no date has moved, MajReferentielDateDerniereRecuperation is not advanced. Each
            // later call past the two-hour window therefore queries the service again until a date
            // changes.
            if (!MajReferentiel.AUneDateMiseAJour(majReferentielFromService))
            {
                return false;
            }

            // The dates and the retrieval time are set together under LockObject. The time is read
            // again here, after the service call, instead of reusing now.
            lock (this.LockObject)
            {
                this._majReferentiel = majReferentielFromService;
                this.MajReferentielDateDerniereRecuperation = this.ApplicationDateTime.Now;
            }
            return true;
        }

        public void SignatureElectroniqueAssureAccesAffairePourOffreElectronique(
            Utilisateur utilisateur,
            TarifIdentifiant tarifIdentifiant)
        {
            // Credentials are rebuilt from the user on every call; no null check on utilisateur is
            // made before this.
            var credentials = this.CredentialsBuilder.CreateCredentials(utilisateur);

            this.Execute(s => s.AssureAccessAffairePourOffreElectronique(credentials, tarifIdentifiant));
        }

        public void SignatureElectroniqueEnregistrerPieceIdentite(
            Utilisateur utilisateur,
            long idTarification,
            int codeTiers,
            byte[] contenu)
        {
            // A null user is rejected before any credential is built or remote call made.
            if (utilisateur == null) { throw new ArgumentNullException("utilisateur"); }

            var credentials = this.CredentialsBuilder.CreateCredentials(utilisateur);

            // This call passes isLegacyCertificat: false. The byte content goes through as given,
            // with no check on null or length.
            this.Execute(x => x.EnregistrerPieceIdentite(credentials, idTarification, codeTiers, contenu), isLegacyCertificat: false);
        }

        public bool SignatureElectroniqueExisteSignatureTerminee(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            if (utilisateur == null) { throw new ArgumentNullException("utilisateur"); }

            var credentials = this.CredentialsBuilder.CreateCredentials(utilisateur);

            // tarifIdentifiant must not be null: only its Id is sent, and it is read inside the
            // lambda that Execute runs.
            return this.Execute(x => x.ExisteSignatureTerminee(credentials, tarifIdentifiant.Id));
        }

        public bool SignatureElectroniqueEnCoursEstTerminee(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            if (utilisateur == null) { throw new ArgumentNullException("utilisateur"); }

            var credentials = this.CredentialsBuilder.CreateCredentials(utilisateur);

            // Same shape as ExisteSignatureTerminee; only the Id of tarifIdentifiant is sent, so
            // the same non-null rule applies.
            return this.Execute(x => x.SignatureEnCoursEstTerminee(credentials, tarifIdentifiant.Id));
        }

        public string SignatureElectroniqueGetOffreElectroniquePapier(Utilisateur utilisateur, long idTarification)
        {
            if (utilisateur == null) { throw new ArgumentNullException("utilisateur"); }

            var credentials = this.CredentialsBuilder.CreateCredentials(utilisateur);

            Func<ServiceTelefiClient, Stream> executeFunc = s => s.GetOffreElectroniquePapier(credentials, idTarification);

            // FileTool writes the stream to a PDF file before the using block disposes it, so
            // saving must finish inside the block. The method returns the string that
            // SaveStreamToFile gives back.
            using (var result = this.Execute(executeFunc, false))
            {
                return new FileTool(result, ExtensionType.PDF).SaveStreamToFile();
            }
        }

        public bool SignatureElectroniquePieceIdentiteRequise(Utilisateur utilisateur, long idTarification, int codeTiers)
        {
            if (utilisateur == null) { throw new ArgumentNullException("utilisateur"); }

            var credentials = this.CredentialsBuilder.CreateCredentials(utilisateur);

            // The remote answer for this tarification and tiers code is returned unchanged.
            return this.Execute(x => x.PieceIdentiteRequise(credentials, idTarification, codeTiers));
        }

        #endregion // Methods
    }
}
