using System;
using System.Linq;

using Pribenia.Telefi.Client.Infrastructure;


namespace Pribenia.Telefi.Bo.PolPrix
{
    /// <summary>
    /// Extension methods that test whether a pricing criterion carries a condition of a given type.
    /// The constants below are the type codes matched against a condition's Type.Code, compared as
    /// exact strings.
    /// </summary>
    public static class ExtensionsOfCritereDelta
    {
        #region Constantes 

        //Type de condition pour la condition d’unicité 
        public const string TYPE_TARIFICATION_CODE = "2";

        //L’âge du bien 
        public const string AGE_BIEN_TYPE_CODE = "4";
        //Le niveau de prix 
        public const string NIVEAU_PRIX_TYPE_CODE = "5";
        //Cycle de vie 
        public const string DUREE_TYPE_CODE = "3";
        //Référence technique du produit 
        public const string PRODUIT_FINANCIER_TYPE_CODE = "1";
        //type usage du bien 
        public const string TYPE_USAGE_TYPE_CODE = "6";
        //cylindrée du bien 
        public const string CYLINDREE_TYPE_CODE = "7";
        //Montant du prix TTC du bien 
        public const string MONTANT_PRIX_ACHAT_TTC_TYPE_CODE = "8";
        //Montant du prix HT du bien 
        public const string MONTANT_PRIX_ACHAT_HT_TYPE_CODE = "9";
        //Montant valeur prétée du bien 
        public const string MONTANT_VALEUR_PRETEE_TTC_TYPE_CODE = "10";
        //Montant de l’apport (TTC) en mode montant 
        public const string MONTANT_APPORT_TTC_TYPE_CODE = "13";
        //Nature bien ou service 
        public const string NATURE_BIEN_TYPE_CODE = "14";
        //Pourcentage de reprise dans le calcul de la VP du bien neuf 
        public const string TAUX_REPRISE_TTC_TYPE_CODE = "17";
        //Energie du bien 
        public const string ENERGIE_TYPE_CODE = "18";
        //Puissance fiscale 
        public const string PUISSANCE_FISCALE_TYPE_CODE = "19";
        /// <summary>
        /// No description is shown for this code; it is matched like the others, by exact string.
        /// </summary>
        public const string IMMATRICULABLE_TYPE_CODE = "22";
        //Taux de CO2 
        public const string TAUX_CO2_TYPE_CODE = "23";
        //Kilométrage compteur 
        public const string KILOMETRAGE_COMPTEUR_TYPE_CODE = "24";
        //Type de sous tiers 
        public const string TYPE_SOUS_TIERS_TYPE_CODE = "25";
        //Âge de la société 
        public const string AGE_SOCIETE_TYPE_CODE = "26";
        //Structure financière 
        public const string STRUCTURE_FINANCIERE_TYPE_CODE = "-1";
        //Taux apport TTC 
        public const string TAUX_APPORT_TTC_TYPE_CODE = "12";
        /// <summary>
        /// No description is shown for this code; it is matched like the others, by exact string.
        /// </summary>
        public const string TYPE_ENGAGEMENT_REPRISE_TYPE_CODE = "28";
        //Le critère produit commercial 
        public const string PRODUIT_COMMERCIAL_TYPE_CODE = "29";
        #endregion

        /// <summary>
        /// Shortcut for the price-level condition type, code "5".
        /// </summary>
        public static bool PossedeCritereDeltaConditionsNiveauPrix(this CritereDelta critereDelta)
        {
            return PossedeCritereDeltaConditionsTypeCode(critereDelta, NIVEAU_PRIX_TYPE_CODE);
        }

        /// <summary>
        /// Returns false rather than throwing when the criterion or its condition list is null. An
        /// empty list also gives false.
        /// </summary>
        public static bool PossedeCritereDeltaConditionsTypeCode(this CritereDelta critereDelta, string typeCode)
        {
            if (critereDelta == null)
            {
                return false;
            }

            if (critereDelta.ListeCritereDeltaConditions == null)
            {
                return false;
            }

            // Exact, case-sensitive match on the code string, so "05" does not match "5". A
            // condition whose Type is null throws here.
            return (from c in critereDelta.ListeCritereDeltaConditions where c.Type.Code == typeCode select c).Any();
        }
    }
}
