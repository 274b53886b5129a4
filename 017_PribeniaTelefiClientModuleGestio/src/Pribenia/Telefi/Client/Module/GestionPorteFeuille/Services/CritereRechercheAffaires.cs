/*
 * Describes a search for deals (affaires), in one of seven modes. Each mode has its own static
 * factory. The protected constructor fixes the mode in Type and gives the text criteria and two
 * optional filters known defaults. Each factory's object initializer then overwrites only the
 * properties that its mode uses. Every property has a protected setter, so outside code reads the
 * criteria through Type and the properties and cannot change them after they are built. Properties
 * that a mode does not set keep the constructor default or the default of their type.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services
{
    /// <summary>
    /// The constructor is protected, so code outside this class and its subclasses builds a
    /// criterion only through one of the factories below, each of which sets a matching Type.
    /// </summary>
    public class CritereRechercheAffaires
    {
        /// <summary>
        /// Members start at 1, so the default value 0 matches no mode. Type is always set by the
        /// constructor, though, so an instance never holds 0.
        /// </summary>
        public enum CritereRechercheAffairesType
        {
            RechercheAgence = 1,
            RechercheAgenceAvancee = 2,
            RechercheConcession = 3,
            RechercheConcessionAvancee = 4,
            RechercheConcessionMultiSite = 5,
            RechercheConcessionMultiSiteAvancee = 6,
            RechercheAnterioriteTiersGestionnaire = 7
        }

        /// <summary>
        /// These defaults apply to every mode. Text criteria that a factory does not set stay as
        /// empty strings rather than null. GestionnaireCode, ServiceCodes, TypePhase and both dates
        /// keep their type defaults (null).
        /// </summary>
        protected CritereRechercheAffaires(CritereRechercheAffairesType critereRechercheAffairesType)
        {
            Type = critereRechercheAffairesType;
            ConcessionCode = string.Empty;
            Contractant = string.Empty;
            NumeroAffaire = string.Empty;
            NumeroSiren = string.Empty;
            NumeroProjet = string.Empty;
            TransfertAutomatiquePrevu = false;
            // Both start as null, meaning no filter was given. A factory overwrites them with the
            // caller's value, which may also be null.
            ProvenanceCodesInclus = null;
            AffaireIntegreeParWeb = null;
        }

        /// <summary>
        /// The only factory that sets TransfertAutomatiquePrevu, RechercheAcceptationDRIS and
        /// ProvenanceCodesInclus. NumeroAffaire, Contractant, NumeroSiren and NumeroProjet stay
        /// empty, and AffaireIntegreeParWeb stays null.
        /// </summary>
        public static CritereRechercheAffaires RechercheAgence(ITypePhase typePhase,
                                                               DateTime? dateDebutPeriode,
                                                               DateTime? dateFinPeriode,
                                                               string concessionCode,
                                                               string gestionnaireCode,
                                                               List<string> serviceCodes,
                                                               bool transfertAutomatiquePrevu,
                                                               bool rechercheAcceptationDRIS,
                                                               List<string> provenanceCodesInclus)
        {
            // The object initializer runs after the constructor, so a caller's value replaces the
            // default. A null concessionCode, for example, leaves ConcessionCode null rather than
            // empty.
            return new CritereRechercheAffaires(CritereRechercheAffairesType.RechercheAgence)
            {
                TypePhase = typePhase,
                DateDebutPeriode = dateDebutPeriode,
                DateFinPeriode = dateFinPeriode,
                ConcessionCode = concessionCode,
                GestionnaireCode = gestionnaireCode,
                ServiceCodes = serviceCodes,
                TransfertAutomatiquePrevu = transfertAutomatiquePrevu,
                RechercheAcceptationDRIS = rechercheAcceptationDRIS,
                ProvenanceCodesInclus = provenanceCodesInclus
            };
        }

        /// <summary>
        /// Takes numeroAffaire before concessionCode, the reverse of the later multi-site advanced
        /// factory, so positional arguments must follow each signature. GestionnaireCode and
        /// ServiceCodes stay null, and both bool flags stay false.
        /// </summary>
        public static CritereRechercheAffaires RechercheAgenceAvancee(ITypePhase typePhase,
                                                                      DateTime? dateDebutPeriode,
                                                                      DateTime? dateFinPeriode,
                                                                      string numeroAffaire,
                                                                      string concessionCode,
                                                                      string contractant,
                                                                      string siren,
                                                                      String numeroProjet)
        {
            return new CritereRechercheAffaires(CritereRechercheAffairesType.RechercheAgenceAvancee)
            {
                TypePhase = typePhase,
                DateDebutPeriode = dateDebutPeriode,
                DateFinPeriode = dateFinPeriode,
                NumeroAffaire = numeroAffaire,
                ConcessionCode = concessionCode,
                Contractant = contractant,
                NumeroSiren = siren,
                NumeroProjet = numeroProjet
            };
        }

        /// <summary>
        /// Sets only Contractant. TypePhase and both dates stay null, and the other text criteria
        /// stay empty.
        /// </summary>
        public static CritereRechercheAffaires RechercheAnterioriteTiersGestionnaire(string contractant)
        {
            return new CritereRechercheAffaires(CritereRechercheAffairesType.RechercheAnterioriteTiersGestionnaire)
            {
                Contractant = contractant
            };
        }

        /// <summary>
        /// Besides the mode, only the phase, the period and the web integration filter are set.
        /// ConcessionCode stays an empty string.
        /// </summary>
        public static CritereRechercheAffaires RechercheConcession(ITypePhase typePhase,
                                                                   DateTime? dateDebutPeriode,
                                                                   DateTime? dateFinPeriode,
                                                                   bool? affaireIntegreeParWeb)
        {
            return new CritereRechercheAffaires(CritereRechercheAffairesType.RechercheConcession)
            {
                TypePhase = typePhase,
                DateDebutPeriode = dateDebutPeriode,
                DateFinPeriode = dateFinPeriode,
                AffaireIntegreeParWeb = affaireIntegreeParWeb
            };
        }

        /// <summary>
        /// Here numeroAffaire comes before contractant. Their order in the initializer has no
        /// effect, since each one writes its own property.
        /// </summary>
        public static CritereRechercheAffaires RechercheConcessionAvancee(ITypePhase typePhase,
                                                                           DateTime? dateDebutPeriode,
                                                                           DateTime? dateFinPeriode,
                                                                           string numeroAffaire,
                                                                           string contractant,
                                                                           bool? affaireIntegreeParWeb)
        {
            return new CritereRechercheAffaires(CritereRechercheAffairesType.RechercheConcessionAvancee)
            {
                TypePhase = typePhase,
                DateDebutPeriode = dateDebutPeriode,
                DateFinPeriode = dateFinPeriode,
                Contractant = contractant,
                NumeroAffaire = numeroAffaire,
                AffaireIntegreeParWeb = affaireIntegreeParWeb
            };
        }

        /// <summary>
        /// The parameter order is serviceCodes then gestionnaireCode, the reverse of
        /// RechercheAgence. NumeroAffaire and Contractant stay empty here.
        /// </summary>
        public static CritereRechercheAffaires RechercheConcessionMultiSite(ITypePhase typePhase,
                                                                            DateTime? dateDebutPeriode,
                                                                            DateTime? dateFinPeriode,
                                                                            string concessionCode,
                                                                            List<string> serviceCodes,
                                                                            string gestionnaireCode,
                                                                            bool? affaireIntegreeParWeb)
        {
            // The serviceCodes list is stored by reference, so later changes the caller makes to
            // that list show through ServiceCodes.
            return new CritereRechercheAffaires(CritereRechercheAffairesType.RechercheConcessionMultiSite)
            {
                TypePhase = typePhase,
                DateDebutPeriode = dateDebutPeriode,
                DateFinPeriode = dateFinPeriode,
                ConcessionCode = concessionCode,
                ServiceCodes = serviceCodes,
                GestionnaireCode = gestionnaireCode,
                AffaireIntegreeParWeb = affaireIntegreeParWeb
            };
        }

        /// <summary>
        /// The widest of the concession modes: it sets every criterion that the simple multi-site
        /// mode sets, plus NumeroAffaire and Contractant.
        /// </summary>
        public static CritereRechercheAffaires RechercheConcessionMultiSiteAvancee(ITypePhase typePhase,
                                                                                   DateTime? dateDebutPeriode,
                                                                                   DateTime? dateFinPeriode,
                                                                                   string numeroAffaire,
                                                                                   string concessionCode,
                                                                                   string contractant,
                                                                                   List<string> serviceCodes,
                                                                                   string gestionnaireCode,
                                                                                   bool? affaireIntegreeParWeb)
        {
            return new CritereRechercheAffaires(CritereRechercheAffairesType.RechercheConcessionMultiSiteAvancee)
            {
                TypePhase = typePhase,
                DateDebutPeriode = dateDebutPeriode,
                DateFinPeriode = dateFinPeriode,
                NumeroAffaire = numeroAffaire,
                Contractant = contractant,
                ConcessionCode = concessionCode,
                ServiceCodes = serviceCodes,
                GestionnaireCode = gestionnaireCode,
                AffaireIntegreeParWeb = affaireIntegreeParWeb
            };
        }

        /// <summary>
        /// The protected setter lets only this class and its subclasses change the mode. The
        /// factories set it once, through the constructor.
        /// </summary>
        public CritereRechercheAffairesType Type { get; protected set; }

        public ITypePhase TypePhase { get; protected set; }

        public DateTime? DateDebutPeriode { get; protected set; }

        public DateTime? DateFinPeriode { get; protected set; }

        public string NumeroAffaire { get; protected set; }

        public string ConcessionCode { get; protected set; }

        public string GestionnaireCode { get; protected set; }

        /// <summary>
        /// Null unless the mode is RechercheAgence or one of the multi-site modes.
        /// </summary>
        public List<string> ServiceCodes { get; protected set; }

        public string Contractant { get; protected set; }

        public string NumeroSiren { get; protected set; }

        public string NumeroProjet { get; protected set; }

        /// <summary>
        /// Set only by RechercheAgence. In every other mode this stays false, from the constructor.
        /// </summary>
        public bool TransfertAutomatiquePrevu { get; protected set; }

        /// <summary>
        /// Not set by the constructor, so it is false, the bool default, in every mode except
        /// RechercheAgence.
        /// </summary>
        public bool RechercheAcceptationDRIS { get; protected set; }

        public List<string> ProvenanceCodesInclus { get; protected set; }

        /// <summary>
        /// Three states: null applies no filter, while true or false is a filter passed in by one
        /// of the four concession factories.
        /// </summary>
        public bool? AffaireIntegreeParWeb { get; protected set; }
    }
}
