/*
 * Holds one case's values in read-only fields that the constructor sets once; each delta criterion
 * tester reads one of these fields. A tester either compares the field, as text, with a
 * condition's code or checks whether it lies within a condition's bounds. Nullable numbers let a
 * value be missing, and the range testers treat a missing value as no match.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix.GestionCriteresDelta
{
    /// <summary>
    /// Every field is readonly, so the singleton testers that share a context can read it but never
    /// change it.
    /// </summary>
    public class CritereDeltaConditionsTestContext
    {
        /// <summary>
        /// Non-nullable, so the range tester always has a value and the bounds alone decide; the
        /// same holds for KilometrageCompteur and MontantValeurPreteeTTC.
        /// </summary>
        public readonly int AgeBien;

        /// <summary>
        /// A null here makes the matching range tester report the condition as not applicable,
        /// whatever its bounds.
        /// </summary>
        public readonly int? AgeSociete;

        public readonly int? Cylindree;

        public readonly int? Duree;

        /// <summary>
        /// Code fields are matched with string.Compare; a null code matches only a condition whose
        /// CodeValeur is also null.
        /// </summary>
        public readonly string EnergieCode;

        public readonly string Immatriculable;

        public readonly int KilometrageCompteur;

        public readonly double? MontantApportTTC;

        public readonly double? MontantPrixAchatHT;

        public readonly double? MontantPrixAchatTTC;

        public readonly double MontantValeurPreteeTTC;

        public readonly string NatureCode;

        public readonly string NiveauPrixCode;

        public readonly string ProduitCommercialCode;

        public readonly string ProduitFinancierCode;

        public readonly int? PuissanceFiscale;

        public readonly string StructureFinanciereCode;

        public readonly string TypeTarificationCode;

        public readonly double? TauxApportTTC;

        public readonly int? TauxCO2;

        public readonly double? TauxRepriseTTC;

        public readonly string TypeEngagementRepriseCode;

        public readonly string TypeSousTiersCode;

        public readonly string TypeUsageCode;

        #region Ctor

        /// <summary>
        /// Arguments are copied in without any checks, so nulls reach the testers as given.
        /// </summary>
        public CritereDeltaConditionsTestContext(int ageBien, int? ageSociete, int? cylindree, int? duree, string energieCode, string immatriculable, int kilometrageCompteur, double? montantApportTTC, double? montantPrixAchatHT, double? montantPrixAchatTTC, double montantValeurPreteeTTC, string natureCode, string niveauPrixCode, string produitCommercialCode, string produitFinancierCode, int? puissanceFiscale, string structureFinanciereCode, string typeTarification, double? tauxApportTTC, int? tauxCO2, double? tauxRepriseTTC, string typeEngagementRepriseCode, string typeSousTiersCode, string typeUsageCode)
        {
            this.AgeBien = ageBien;
            this.AgeSociete = ageSociete;
            this.Cylindree = cylindree;
            this.Duree = duree;
            this.EnergieCode = energieCode;
            this.Immatriculable = immatriculable;
            this.KilometrageCompteur = kilometrageCompteur;
            this.MontantApportTTC = montantApportTTC;
            this.MontantPrixAchatHT = montantPrixAchatHT;
            this.MontantPrixAchatTTC = montantPrixAchatTTC;
            this.MontantValeurPreteeTTC = montantValeurPreteeTTC;
            this.NatureCode = natureCode;
            this.NiveauPrixCode = niveauPrixCode;
            this.ProduitCommercialCode = produitCommercialCode;
            this.ProduitFinancierCode = produitFinancierCode;
            this.PuissanceFiscale = puissanceFiscale;
            this.StructureFinanciereCode = structureFinanciereCode;
            // The parameter is named typeTarification, but it is stored in TypeTarificationCode.
            this.TypeTarificationCode = typeTarification;
            this.TauxApportTTC = tauxApportTTC;
            this.TauxCO2 = tauxCO2;
            this.TauxRepriseTTC = tauxRepriseTTC;
            this.TypeEngagementRepriseCode = typeEngagementRepriseCode;
            this.TypeSousTiersCode = typeSousTiersCode;
            this.TypeUsageCode = typeUsageCode;
        }

        #endregion
    }
}
