/*
 * Implements the portfolio and reference operations by forwarding each one to the remote Telefi
 * service client through the inherited Execute and ExecuteRemoteOrLocal helpers. Portfolio methods
 * first turn the Utilisateur into Credentials, then call the client inside a lambda that captures
 * those credentials and the arguments. Reference list methods build a store key from the element
 * type and culture, then hand it to ExecuteRemoteOrLocal with a MajReferentiel date and the remote
 * call as a delegate. The BIC lookups and the culture list add light post-processing of the server
 * reply before returning it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.PolPresta;
using Pribenia.Telefi.Bo.PolPrix;
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.Communication;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.ServicesMetier.RemoteServiceTelefi;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    // <summary>
    // Service métier Telefi
    // </summary>
    public partial class ServiceMetierTelefi : RemoteServiceCallerBase<ServiceTelefiClient>, IServiceMetierTelefi
    {
        #region Porte feuille

        /// <summary>
        /// Credentials are built once before Execute and captured by the lambda, and the
        /// identifiers are reduced to their Id values, so only ids and the new login reach
        /// ModifierGestionnaireList.
        /// </summary>
        public void PorteFeuilleModifierGestionnaire(Utilisateur utilisateur, List<TarifIdentifiant> listTarificationId, string loginNouveauGestionnaire)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            var lst = listTarificationId.ToListOf(ti => ti.Id);
            Execute((s) => s.ModifierGestionnaireList(credentials, lst, loginNouveauGestionnaire));
        }

        /// <summary>
        /// Same credentials, id-projection and batch pattern as PorteFeuilleModifierGestionnaire,
        /// sending a service code instead of a login.
        /// </summary>
        public void PorteFeuilleModifierServiceGestion(Utilisateur utilisateur, List<TarifIdentifiant> listTarificationId, string serviceCode)
        {
            var credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            var lst = listTarificationId.ToListOf(ti => ti.Id);
            Execute((s) => s.ModifierServiceGestionList(credentials, lst, serviceCode));
        }

        /// <summary>
        /// Only tarifIdentifiant.Id is sent; no other part of the identifier is used.
        /// </summary>
        public void PorteFeuillePasserSansSuite(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            Execute((s) => s.PasserSansSuiteTarification(credentials, tarifIdentifiant.Id));
        }

        /// <summary>
        /// Counterpart of PorteFeuillePasserSansSuite, using the same credentials-plus-id call on
        /// ReactiverTarification.
        /// </summary>
        public void PorteFeuilleReactiver(Utilisateur utilisateur, TarifIdentifiant tarifIdentifiant)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            Execute((s) => s.ReactiverTarification(credentials, tarifIdentifiant.Id));
        }

        /// <summary>
        /// Returns the list yielded by Execute with no further filtering or sorting in this method.
        /// </summary>
        public List<TarifList> PorteFeuilleRechercherAnterioriteTiersGestionnaire(Utilisateur utilisateur, string contractant)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            return Execute((s) => s.FindTarificationParAnterioriteTiersGestionnaire(credentials, contractant));
        }

        public UtilisateurRechercheResultat PorteFeuilleRechercherUtilisateur(Utilisateur utilisateur, UtilisateurRechercheCritere rechercheCritere)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            return Execute((s) => s.FindUsers(credentials, rechercheCritere));
        }

        /// <summary>
        /// The result is whatever Execute yields from SaveNote, not the note argument, so callers
        /// should keep the returned Note.
        /// </summary>
        public Note PorteFeuilleSaveNote(Utilisateur utilisateur, Note note)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            return Execute((s) => s.SaveNote(credentials, note));
        }

        /// <summary>
        /// Passes the tariff id and the flag through unchanged and returns the server's boolean as
        /// is.
        /// </summary>
        public bool PorteFeuilleTarificationEnCoursDeModif(Utilisateur utilisateur, long idTarif, bool tarifEnCoursDeModif)
        {
            Credentials credentials = CredentialsBuilder.CreateCredentials(utilisateur);
            return Execute((s) => s.TarificationEnCoursDeModif(credentials, idTarif, tarifEnCoursDeModif));
        }

        #endregion

        #region Referentiels

        /// <summary>
        /// Unlike the portfolio methods, reference lookups build no Credentials and call the client
        /// with the codes alone.
        /// </summary>
        public Banque ReferentielFindBanque(string codeBanque, string codeGuichet)
        {
            return Execute((s) => s.FindBanqueByCodeBanqueCodeGuichet(codeBanque, codeGuichet));
        }

        public BIC ReferentielFindBIC(string code)
        {
            var bicGlobal = Execute((s) => s.FindBic(code));
            // A null LibelleBanque becomes an empty string, so callers can read it without a null
            // check. Example: a BIC returned with LibelleBanque null leaves this method with
            // LibelleBanque equal to string.Empty, while an already empty value is simply
            // reassigned.
            if (string.IsNullOrEmpty(bicGlobal.LibelleBanque))
            {
                bicGlobal.LibelleBanque = string.Empty;
            }
            return bicGlobal;
        }

        /// <summary>
        /// Applies the same LibelleBanque normalization as ReferentielFindBIC to the BIC found from
        /// a bank code.
        /// </summary>
        public BIC ReferentielFindBicFromCodeBanque(string codeBanque)
        {
            var bicGlobal = Execute((s) => s.FindBicFromCodeBanque(codeBanque));
            if (string.IsNullOrEmpty(bicGlobal.LibelleBanque))
            {
                bicGlobal.LibelleBanque = string.Empty;
            }
            return bicGlobal;
        }

        /// <summary>
        /// Unlike the other list methods, this one passes "Agence" rather than string.Empty as the
        /// second GetStoreKey argument.
        /// </summary>
        public List<Agence> ReferentielGetAllAgence(CultureInfo cultureInfo)
        {
            // Récupération de la liste des agences
            string keyCache = GetStoreKey<Agence>(cultureInfo, "Agence");
            // The remote call is handed over as a delegate, so FindAllAgence runs only if
            // ExecuteRemoteOrLocal invokes it; every list method below uses this same key, date
            // and delegate pattern.
            return ExecuteRemoteOrLocal<List<Agence>>(keyCache, MajReferentiel.DateAgence, (s) => s.FindAllAgence());
        }

        public List<BIC> ReferentielGetAllBanquesCourantes(CultureInfo cultureInfo)
        {
            // Récupération de la liste des BICs courantes
            string keyCache = GetStoreKey<BIC>(cultureInfo, string.Empty);
            // Shares MajReferentiel.DateCodeBanque with ReferentielGetAllCodeBanque, so both lists
            // are tied to the same date value.
            return ExecuteRemoteOrLocal<List<BIC>>(keyCache, MajReferentiel.DateCodeBanque, (s) => s.FindAllBanquesCourantes());
        }

        /// <summary>
        /// The generic argument of GetStoreKey is the list's element type, which gives each
        /// reference list a key built from its own type.
        /// </summary>
        public List<Campagne> ReferentielGetAllCampagne(CultureInfo cultureInfo)
        {
            // Récupération de la liste campagne
            string keyCache = GetStoreKey<Campagne>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<Campagne>>(keyCache, MajReferentiel.DateCampagne, (s) => s.FindAllCampagne());
        }

        public List<Canal> ReferentielGetAllCanal(CultureInfo cultureInfo)
        {
            // Récupération de la liste des canals
            string keyCache = GetStoreKey<Canal>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<Canal>>(keyCache, MajReferentiel.DateCanal, (s) => s.FindAllCanal());
        }

        public List<CategorieAffaire> ReferentielGetAllCategorieAffaire(CultureInfo cultureInfo)
        {
            // Récupération de la liste des categories affaire
            string keyCache = GetStoreKey<CategorieAffaire>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<CategorieAffaire>>(keyCache, MajReferentiel.DateCategorieAffaire, (s) => s.FindAllCategorieAffaire());
        }

        public List<Civilite> ReferentielGetAllCivilite(CultureInfo cultureInfo)
        {
            // Récupération de la liste des civilités
            string keyCache = GetStoreKey<Civilite>(cultureInfo, string.Empty);
            // Here the culture also reaches the server through cultureInfo.Name, whereas the
            // campaign, channel and business-category calls above send no culture and use it only
            // for the key.
            return ExecuteRemoteOrLocal<List<Civilite>>(keyCache, MajReferentiel.DateCivilite, (s) => s.FindAllCivilite(cultureInfo.Name));
        }

        public List<CodeApe> ReferentielGetAllCodeAPE(CultureInfo cultureInfo)
        {
            string keyCache = GetStoreKey<CodeApe>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<CodeApe>>(keyCache, MajReferentiel.DateCodeApe, (s) => s.FindAllCodeApe(cultureInfo.Name));
        }

        public List<CodeBanque> ReferentielGetAllCodeBanque(CultureInfo cultureInfo)
        {
            // Récupération de la liste des codes banques
            string keyCache = GetStoreKey<CodeBanque>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<CodeBanque>>(keyCache, MajReferentiel.DateCodeBanque, (s) => s.FindAllCodeBanque());
        }

        public List<ContratTravail> ReferentielGetAllContratTravail(CultureInfo cultureInfo)
        {
            // Récupération de la liste des contrats de travail
            string keyCache = GetStoreKey<ContratTravail>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<ContratTravail>>(keyCache, MajReferentiel.DateContratTravail, (s) => s.FindAllContratTravail(cultureInfo.Name));
        }

        public List<CultureInfo> ReferentielGetAllCultureInfo()
        {
            // Récupération de la liste des langues
            string keyCache = GetStoreKey<CultureInfo>(null, string.Empty);
            var lstFindAllLangueServer = ExecuteRemoteOrLocal<List<string>>(keyCache, MajReferentiel.DateLangue, (s) => s.FindAllLangue());

            // Convertit en culture info puis retourne le résultat
            var lstCultureInfo = new List<CultureInfo>();
            // A null or empty reply returns an empty list, never null, so callers can iterate the
            // result directly.
            if (lstFindAllLangueServer == null || lstFindAllLangueServer.Count == 0)
            {
                return lstCultureInfo;
            }
            foreach (var cultureInfoNameLocal in lstFindAllLangueServer)
            {
                try
                {
                    // CreateSpecificCulture maps a neutral name to a specific culture, so "fr" and
                    // "fr-FR" both give fr-FR and the Contains check keeps only the first.
                    // Example: codes fr, fr-FR, en yield [fr-FR, en-US].
                    CultureInfo cultureInfoSpecifique = CultureInfo.CreateSpecificCulture(cultureInfoNameLocal);
                    if (!lstCultureInfo.Contains(cultureInfoSpecifique))
                    {
                        lstCultureInfo.Add(cultureInfoSpecifique);
                    }
                }
                catch (Exception exception)
                {
                    // A code that fails to convert is traced and skipped, so one bad entry does
                    // not discard the rest of the list.
                    Logger.Trace(m => m("Une erreur s'est produite lors de la transformation du code langue '{0}' en CultureInfo.", cultureInfoNameLocal), exception);
                }
            }
            return lstCultureInfo;
        }

        /// <summary>
        /// The server call takes no culture, yet the culture is still passed to GetStoreKey, as for
        /// the other lists that ignore it remotely.
        /// </summary>
        public List<DepreciationMarche> ReferentielGetAllDepreciationMarche(CultureInfo cultureInfo)
        {
            // Récupération de la liste des dépréciations marchées
            string keyCache = GetStoreKey<DepreciationMarche>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<DepreciationMarche>>(keyCache, MajReferentiel.DateDepreciationMarche, (s) => s.FindAllDepreciationMarche());
        }

        public List<DepreciationMarcheMarque> ReferentielGetAllDepreciationMarcheMarque(CultureInfo cultureInfo)
        {
            // Récupération de la liste des dépréciations marchées marque
            string keyCache = GetStoreKey<DepreciationMarcheMarque>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<DepreciationMarcheMarque>>(keyCache, MajReferentiel.DateDepreciationMarcheMarque, (s) => s.FindAllDepreciationMarcheMarque());
        }

        public List<DescriptifCampagne> ReferentielGetAllDescriptifCampagne(CultureInfo cultureInfo)
        {
            // Récupération de la liste des descriptifs campagnes
            string keyCache = GetStoreKey<DescriptifCampagne>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<DescriptifCampagne>>(keyCache, MajReferentiel.DateDescriptifCampagne, (s) => s.FindAllDescriptifCampagne());
        }

        /// <summary>
        /// Obsolete is set only on this class member; calls made through IServiceMetierTelefi,
        /// whose member has no such attribute, raise no compiler warning.
        /// </summary>
        [Obsolete]
        public List<EcoTaxe> ReferentielGetAllEcoTaxe(CultureInfo cultureInfo)
        {
            // Récupération de la liste des EcoTaxe
            string keyCache = GetStoreKey<EcoTaxe>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<EcoTaxe>>(keyCache, MajReferentiel.DateEcoTaxe, (s) => s.FindAllEcoTaxe(cultureInfo.Name));
        }

        public List<Energie> ReferentielGetAllEnergie(CultureInfo cultureInfo)
        {
            // Récupération de la liste des énergies
            string keyCache = GetStoreKey<Energie>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<Energie>>(keyCache, MajReferentiel.DateEnergie, (s) => s.FindAllEnergie(cultureInfo.Name));
        }

        public List<Bo.Application.Erreur> ReferentielGetAllErreur(CultureInfo cultureInfo)
        {
            // Récupération de la liste des erreurs
            string keyCache = GetStoreKey<Bo.Application.Erreur>(cultureInfo, string.Empty);
            // The fully qualified Bo.Application.Erreur is used for the key, the result type and
            // the return type alike, so all three name the same type.
            return ExecuteRemoteOrLocal<List<Bo.Application.Erreur>>(keyCache, MajReferentiel.DateErreur, (s) => s.FindAllErreur(cultureInfo.Name));
        }

        public List<EtatBien> ReferentielGetAllEtatBien(CultureInfo cultureInfo)
        {
            // Récupération de la liste des états des biens
            string keyCache = GetStoreKey<EtatBien>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<EtatBien>>(keyCache, MajReferentiel.DateEtatBien, (s) => s.FindAllEtatBien(cultureInfo.Name));
        }

        public List<Evenement> ReferentielGetAllEvenement(CultureInfo cultureInfo)
        {
            // Récupération de la liste des évènements
            string keyCache = GetStoreKey<Evenement>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<Evenement>>(keyCache, MajReferentiel.DateEvenement, (s) => s.FindAllEvenement(cultureInfo.Name));
        }

        public List<ExceptionLA11SansEntretien> ReferentielGetAllExceptionLA11SansEntretien(CultureInfo cultureInfo)
        {
            // Récupération de la liste des codes des entreteprises apporteurs LA11 sans entretien
            string keyCache = GetStoreKey<ExceptionLA11SansEntretien>(cultureInfo, string.Empty);
            // The remote method is FindAllCodesApporteursLA11SansEntretien, whose name differs
            // from the list type, but the result is still typed as a list of
            // ExceptionLA11SansEntretien.
            return ExecuteRemoteOrLocal<List<ExceptionLA11SansEntretien>>(keyCache, MajReferentiel.DateExceptionLA11SansEntretien, (s) => s.FindAllCodesApporteursLA11SansEntretien());
        }

        public List<Extranet> ReferentielGetAllExtranet(CultureInfo cultureInfo)
        {
            // Récupération de la liste des extranet
            string keyCache = GetStoreKey<Extranet>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<Extranet>>(keyCache, MajReferentiel.DateExtranet, (s) => s.FindAllExtranet(cultureInfo.Name));
        }

        public List<FormeJuridique> ReferentielGetAllFormeJuridique(CultureInfo cultureInfo)
        {
            // Récupération de la liste des formes juridiques
            string keyCache = GetStoreKey<FormeJuridique>(cultureInfo, string.Empty);
            return ExecuteRemoteOrLocal<List<FormeJuridique>>(keyCache, MajReferentiel.DateFormeJuridique, (s) => s.FindAllFormeJuridique(cultureInfo.Name));
        }

        public List<FraisGage> ReferentielGetAllFraisGage(CultureInfo cultureInfo)
        {
            // Récupération de la liste des frais gages
            string keyCache = GetStoreKey<FraisGage>(cultureInfo, string.Empty);
            // Like the other culture-aware lists, both the store key and the remote request depend
            // on cultureInfo, here through FindAllFraisGage(cultureInfo.Name).
            return ExecuteRemoteOrLocal<List<FraisGage>>(keyCache, MajReferentiel.DateFraisGage, (s) => s.FindAllFraisGage(cultureInfo.Name));
        }

        #endregion
    }
}
