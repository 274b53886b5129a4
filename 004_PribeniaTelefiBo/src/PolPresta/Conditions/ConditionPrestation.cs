/*
 * Shared base of the prestation conditions: each subclass implements Tester against an
 * IConditionPrestationContext, reading either the string list Valeurs or the numeric bounds
 * BorneMini and BorneMaxi. The bounds are parsed on every read from the serialized strings
 * ValeurInf and ValeurSup, so those strings are the stored state and the bound properties are
 * views over them. Data-contract members use short names. The KnownType list lets the serializer
 * rebuild the concrete subclass from a base-typed value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using Pribenia.Tortetec.Technique.Logging.Log4net;
using log4net;

namespace Pribenia.Telefi.Bo.PolPresta.Conditions
{
    /// <summary>
    /// Every concrete condition deserialized through this base type must be listed here, or the
    /// data contract serializer rejects it as an unknown type.
    /// </summary>
    [KnownType(typeof(ConditionAgeBien))]
    [KnownType(typeof(ConditionAgeTiers))]
    [KnownType(typeof(ConditionBaseLocative))]
    [KnownType(typeof(ConditionCategorieAffaire))]
    [KnownType(typeof(ConditionCodeAPE))]
    [KnownType(typeof(ConditionCodeSousTypeTiers))]
    [KnownType(typeof(ConditionCylindree))]
    [KnownType(typeof(ConditionDureeFinancement))]
    [KnownType(typeof(ConditionImmatriculable))]
    [KnownType(typeof(ConditionKmCompteur))]
    [KnownType(typeof(ConditionMarqueBien))]
    [KnownType(typeof(ConditionNatureBien))]
    [KnownType(typeof(ConditionPrixVenteTTC))]
    [KnownType(typeof(ConditionPtac))]
    [KnownType(typeof(ConditionPuissanceFiscale))]
    [KnownType(typeof(ConditionRegleArbitrage))]
    [KnownType(typeof(ConditionSocGestion))]
    [KnownType(typeof(ConditionReseau))]
    [KnownType(typeof(ConditionUsageProfessionnel))]
    [KnownType(typeof(ConditionCodeInterne))]
    [KnownType(typeof(ConditionCatVehicule))]
    [KnownType(typeof(ConditionExclusionMarque))]
    [KnownType(typeof(ConditionPourcentageApport))]
    [KnownType(typeof(ConditionCodeAPEExclusion))]
    [KnownType(typeof(ConditionEnergieBien))]
    [DataContract(Namespace = "")]
    public abstract class ConditionPrestation : IConditionPrestation
    {
        #region Constantes

        /// <summary>
        /// One logger is shared by all instances. Both bound getters log the raw string at debug
        /// level on every read.
        /// </summary>
        private static readonly IPribeniaLog log = PribeniaLogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Variables locales memoire (interne)

        /// <summary>
        /// Valeur presente sous forme de liste
        /// </summary>
        public virtual IList<string> Valeurs { get; set; }

        #endregion

        #region IConditionPrestation Membres

        /// <summary>
        ///     teste si une condition est remplie ou non
        /// </summary>
        /// <param name="context"> Contexte de la condition</param>
        /// <returns> </returns>
        public abstract bool Tester(IConditionPrestationContext context);

        /// <summary>
        /// L'id de parcCond utilisé par le traitement de la génération des règles de paramétrage
        /// </summary>
        [DataMember(Name = "Ic")]
        public virtual long IdParCond { get; set; }

        /// <summary>
        /// L'id de ConditionApplication (SOTIE_ID)
        /// </summary>
        [DataMember(Name = "I")]
        public virtual string IdConditionApplication { get; set; }

        [DataMember(Name = "Cv")]
        public virtual string CodeTypeValeur { get; set; }

        [DataMember(Name = "Cn")]
        public virtual string CodeNatureValeur { get; set; }

        [DataMember(Name = "T")]
        public virtual string TxtColonne { get; set; }

        /// <summary>
        /// The lower bound is stored as text. BorneMini parses it, and the BorneMini setter writes
        /// it back with invariant formatting.
        /// </summary>
        [DataMember(Name = "Vi")]
        public virtual string ValeurInf { get; set; }

        [DataMember(Name = "Vs")]
        public virtual string ValeurSup { get; set; }

        /// <summary>
        /// Utilisé seulement pour le (de)serlization en json
        /// </summary>
        [DataMember(Name = "V")]
        public virtual List<String> _NotUse_Valeurs { get { return Valeurs.ConvertToList(); } set { this.Valeurs = value; } } 

        /// <summary>
        /// Pour conversion libelle en json/csv
        /// </summary>
        [DataMember(Name = "L")] 
        public virtual string Libelle { get; set; }

        /// <summary>
        /// Pour identification d'un LXV_CODE dans le cas d'une même valeur purement numérique.
        /// </summary>
        [DataMember(Name = "Iv")] 
        public virtual long IdListVal { get; set; }

        /// <summary>
        /// Returns null for a null, empty or unparseable ValeurInf. In C#, a comparison with a null
        /// double? is false, so a missing bound makes the range checks in subclasses fail rather
        /// than pass.
        /// </summary>
        public virtual double? BorneMini
        {
            get
            {
                log.Debug("ConditionPrestation ValeurInf = " + ValeurInf);

                if (!string.IsNullOrEmpty(ValeurInf))
                {
                    // Parsing uses '.' as the decimal separator whatever the current culture. With
                    // NumberStyles.Any and the default ',' group separator, "12.5" gives 12.5 and
                    // "1,000.5" gives 1000.5.
                    var provider = new NumberFormatInfo();
                    provider.NumberDecimalSeparator = ".";
                    double value;
                    bool resConversionDouble = double.TryParse(ValeurInf, NumberStyles.Any, provider, out value);
                    if (resConversionDouble)
                    {
                        return value;
                    }

                    return null;
                }

                return null;
            }

            set
            {
                // Assigning null clears the text. A value is stored with invariant formatting, so
                // 12.5 becomes "12.5", which the getter reads back through its '.' separator.
                ValeurInf = value == null ? null : value.Value.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Same parsing and null rules as BorneMini, applied to ValeurSup.
        /// </summary>
        public virtual double? BorneMaxi
        {
            get
            {
                log.Debug("ConditionPrestation ValeurSup = "+ ValeurSup);

                if (!string.IsNullOrEmpty(ValeurSup))
                {
                    var provider = new NumberFormatInfo();
                    provider.NumberDecimalSeparator = ".";
                    double value;
                    bool resConversionDouble = double.TryParse(ValeurSup, NumberStyles.Any, provider, out value);
                    if (resConversionDouble)
                    {
                        return value;
                    }

                    return null;
                }

                return null;
            }

            set
            {
                ValeurSup = value == null ? null : value.Value.ToString(CultureInfo.InvariantCulture);
            }
        }

        #endregion
    }
}
