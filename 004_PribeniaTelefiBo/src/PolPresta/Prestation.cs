/*
 * Models a prestation as a data contract with short wire names and decides, through Tester,
 * whether it applies in a given IConditionPrestationContext. Tester asks GetConditionPrestations
 * for the conditions to check. Those are the stored ListConditions followed by extra conditions
 * that ConstruitListConditionsTelefi derives from the family code and the stored conditions. It
 * builds them on the first call and caches them on the instance. Each IList property reaches the
 * serializer through a List-typed twin property, and LibelleDureeFranchise is computed from
 * DureeFranchise rather than stored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using Pribenia.Telefi.Bo.PolPresta.Conditions;
using Pribenia.Tortetec.Technique.Logging.Log4net;
using System.Reflection;

namespace Pribenia.Telefi.Bo.PolPresta
{

    /// <summary>
    /// IsReference = true makes the serializer keep object identity, so a Prestation reachable from
    /// several of the obligatory or optional lists is written once and referenced elsewhere, and
    /// reference cycles between prestations can be serialized.
    /// </summary>
    [DataContract(IsReference = true, Namespace = ""),
    DebuggerDisplay("Prestation[IdPrestation='{IdPrestation}' / CodePrestation='{CodePrestation}' / LibelleCourtCommercial='{LibelleCourtCommercial}'")]
    public class Prestation
    {

 
        /// <summary>
        /// Code taxe prestation - Union Algo batch: I, E, Autre, Vide
        /// Algo calcul: Interne, Externe, Autre, Vide
        /// </summary>
        [DataMember(Name = "Tax")] 
        public virtual string CodeTaxe { get; set; } // E, I


        [DataMember(Name = "Con")] 
        public virtual string CodeContrat { get; set; }

        /// <summary>
        /// Carries no DataMember itself; it is written and read on the wire only through
        /// _NotUse_ListConditions below, and it is the list that Tester and the Telefi condition
        /// builder read.
        /// </summary>
        public virtual IList<ConditionPrestation> ListConditions { get; set; }
     
        /// <summary>
        /// Serialization twin of ListConditions: the getter hands the serializer a List built by
        /// ConvertToList, and the setter stores the deserialized List straight into the IList
        /// property.
        /// </summary>
        [DataMember(Name = "Cnds")] 
        public virtual List<ConditionPrestation> _NotUse_ListConditions
        {
            get { return ListConditions.ConvertToList(); }
            set { ListConditions = value; }
        }

        /// <summary>
        /// Exposed on the wire through _NotUse_ListPrestationObligatoire; elements are full
        /// Prestation objects, so IsReference on the contract matters here.
        /// </summary>
        public virtual IList<Prestation> ListPrestationObligatoire { get; set; }
        
        [DataMember(Name = "Obl")]
        public virtual List<Prestation> _NotUse_ListPrestationObligatoire
        {
            get { return ListPrestationObligatoire.ConvertToList(); }
            set { ListPrestationObligatoire = value; }
        }
        
        /// <summary>
        /// Exposed on the wire through _NotUse_ListPrestationOptionnel, following the same twin
        /// pattern as the obligatory list.
        /// </summary>
        public virtual IList<Prestation> ListPrestationOptionnel { get; set; }

        [DataMember(Name = "Opt")]
        public virtual List<Prestation> _NotUse_ListPrestationOptionnel
        {
            get { return ListPrestationOptionnel.ConvertToList(); }
            set { ListPrestationOptionnel = value; }
        }

        /// <summary>
        /// Exposed on the wire through _NotUse_ListPrestationInformationComplementaire, following
        /// the same twin pattern.
        /// </summary>
        public virtual IList<PrestationInformationComplementaire> ListPrestationInformationComplementaire { get; set; }

        [DataMember(Name = "Com")]
        public virtual List<PrestationInformationComplementaire> _NotUse_ListPrestationInformationComplementaire
        {
            get { return ListPrestationInformationComplementaire.ConvertToList(); }
            set { ListPrestationInformationComplementaire = value; }
        }


        [DataMember(Name = "Id")]
        public virtual long IdPrestation { get; set; }

        [DataMember(Name = "Cod")]
        public virtual string CodePrestation { get; set; }

        [DataMember(Name = "IdG")]
        public virtual string IdGroupeConditionApplication { get; set; }

        [DataMember(Name = "Fam")]
        public virtual string CodeFamillePrestation { get; set; }

        [DataMember(Name = "LibFam")]
        public virtual string LibelleFamillePrestation { get; set; }

        [DataMember(Name = "Lek")]
        public virtual string LibellePrestationEKIP { get; set; }

        [DataMember(Name = "Lcoc")]
        public virtual string LibelleCourtCommercial { get; set; }

        [DataMember(Name = "Lco")]
        public virtual string LibelleCommercial { get; set; }

        [DataMember(Name = "Ctp")]
        public virtual string CodeTypePrestation { get; set; }

        [DataMember(Name = "CCu")]
        public virtual string CodeCouverture { get; set; }

        [DataMember(Name = "Sta")]
        public virtual string CodeStatut { get; set; }

        [DataMember(Name = "Ddv")]
        public virtual DateTime? DateDebutValidite { get; set; }

        [DataMember(Name = "Dfv")]
        public virtual DateTime? DateFinValidite { get; set; }

        [DataMember(Name = "Dfve")]
        public virtual DateTime? DateFinValiditeEkip { get; set; }

        [DataMember(Name = "Ft")]
        public virtual bool FlagTaxe { get; set; }

        [DataMember(Name = "Ref")]
        public virtual string ReferencePrestataire { get; set; }

        [DataMember(Name = "MntP")]
        public virtual double? MontantPrime { get; set; }

        [DataMember(Name = "TxP")]
        public virtual double? TauxPrime { get; set; }

        [DataMember(Name = "Dmm")]
        public virtual int? DureeMaxMois { get; set; }

        [DataMember(Name = "Fdl")]
        public virtual bool FlagDansLoyer { get; set; }

        [DataMember(Name = "Ffl")]
        public virtual bool FlagFlat { get; set; }

        [DataMember(Name = "Cnp")]
        public virtual string CodeNiveauPrix { get; set; }

        [DataMember(Name = "Ch")]
        public virtual string CodeHierarchie { get; set; }

        [DataMember(Name = "Ltg")]
        public virtual string LibelleTypeGarantie { get; set; }

        [DataMember(Name = "Ldg")]
        public virtual string LibelleDureeGarantie { get; set; }

        [DataMember(Name = "Dg")]
        public virtual int? DureeGarantie { get; set; }

        /// <summary>
        /// Derived label, serialized but never stored: DureeFranchise 3 gives "différée de 3 mois",
        /// 0 gives "Immédiate", and null or a negative value gives null.
        /// </summary>
        [DataMember(Name = "Ldf")]
        public virtual string LibelleDureeFranchise
        {
            get
            {
                string libelle = null;

                if (DureeFranchise != null && DureeFranchise > 0)
                    libelle = string.Format("différée de {0} mois", DureeFranchise);
                else if (DureeFranchise != null && DureeFranchise == 0)
                    libelle = "Immédiate";

                return libelle;
            }
            // The setter is empty so the serializer can assign the member; any value read back
            // during deserialization is dropped and the getter recomputes it from DureeFranchise.
            set { }
        }

        /// <summary>
        /// Source value of LibelleDureeFranchise above; changing it changes the serialized label.
        /// </summary>
        [DataMember(Name = "DF")]
        public virtual int? DureeFranchise { get; set; }

        [DataMember(Name = "Cmm")]
        public virtual string CodeMethodeMontant { get; set; }

        [DataMember(Name = "Cbc")] 
        public virtual string CodeBaseCalcul { get; set; }

        [DataMember(Name="Rp")]
        public virtual string ReferencePrestation { get; set; }

        [DataMember(Name = "Rn")]
        public virtual string ReferenceNotice { get; set; }

        [DataMember(Name = "Na")]
        public virtual string NomAssureur { get; set; }

        [DataMember(Name = "To")]
        public virtual string TypeOption { get; set; }

        [DataMember(Name = "Dicp")]
        public virtual SousFamilleDICP SousFamilleDICP { get; set; }

        ///<summary>
        ///  APPORT / RESTITUTION / Vide
        ///</summary>
        [DataMember(Name = "Sgn")]
        public virtual string SignePrestation { get; set; }

        [DataMember(Name = "Pp")]
        public virtual string PackagePrestation { get; set; }

        [DataMember(Name = "Tl")]
        public virtual string TypeLigne { get; set; }

        /// <summary>
        /// Libellé de la garantie (code service)
        /// Ajouté pour Telebateau
        /// </summary>
        [DataMember(Name = "LblG")]
        public virtual string LibelleGarantie { get; set; }

        /// <summary>
        /// DUO, DUO+ ou vide
        /// </summary>
        [DataMember(Name = "TypA")]
        public virtual string TypeAssurance { get; set; }

        /// <summary>
        /// Utilisé dans Telebateau pour IHM et assurance de personne
        /// </summary>
        [DataMember(Name = "Rdipa")]
        public virtual string ReferenceDipa { get; set; }

        /// <summary>
        /// Ordinal, case-sensitive comparison against "ADP"; a null family code gives false.
        /// </summary>
        public bool EstPrestaAssuranceDePersonne
        {
            get { return string.Equals(this.CodeFamillePrestation, "ADP"); }
        }
        /// <summary>
        /// True only for an ADP prestation whose TypeAssurance starts with "DUO", so both "DUO" and
        /// "DUO+" match, while null or empty TypeAssurance gives false.
        /// </summary>
        public bool EstPrestaADPDuo
        {
            get { return this.EstPrestaAssuranceDePersonne && this.TypeAssurance != null && this.TypeAssurance.StartsWith("DUO"); }
        }

        /// <summary>
        /// One logger shared by all instances; GetCurrentMethod runs inside the type initializer,
        /// so the declaring type resolves to Prestation.
        /// </summary>
        private static readonly IPribeniaLog log = PribeniaLogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns true only if every condition passes for the context, with one exception: a
        /// ConditionDureeFinancement counts as passed when context.Duree is 0. An empty condition
        /// list yields true.
        /// </summary>
        public virtual bool Tester(IConditionPrestationContext context)
        {
           
            if (log.IsDebugEnabled) log.Debug("Filtre de la presta : " + IdPrestation + " " + LibelleCommercial);

            // Builds a fresh list on each call, but the Telefi part is computed only on the first
            // call, so the extra conditions reflect the family code and stored conditions as they
            // were at that moment.
            var listeConditions = GetConditionPrestations();

            // Il faut que toutes les conditions soient remplies pour appliquer la prestation
            var resultatTestRetourne = true;
            foreach (var conditionPrestation in listeConditions)
            {
                // Exact test on the runtime type through "is", so subclasses of
                // ConditionDureeFinancement are also skipped when the duration is 0 and are not
                // evaluated.
                if (conditionPrestation is ConditionDureeFinancement
                    && context.Duree == 0)
                {
                    if (log.IsDebugEnabled) log.Debug("  condition : duree financement forcé à vrai car approche budget");
                    resultatTestRetourne = true;
                }
                else
                {
                    // Each loop iteration overwrites the result, which is safe only because a
                    // false value breaks out of the loop immediately below.
                    resultatTestRetourne = conditionPrestation.Tester(context);
                    
                    if (log.IsDebugEnabled)
                    {
                        // The dump string is assembled only when debug logging is on, so condition
                        // bounds and values are not concatenated in normal runs.
                        string dump = "  condition : " + conditionPrestation.GetType() + " " + conditionPrestation.TxtColonne + " " + conditionPrestation.BorneMini + " " + conditionPrestation.BorneMaxi + " ";
                        if (conditionPrestation.Valeurs != null)
                        {
                            foreach (var v in conditionPrestation.Valeurs)
                            {
                                dump += v + " ";
                            }
                        }
                        log.Debug(dump);
                    }
                }
                // Stops at the first failing condition: with conditions A passing, B failing and C
                // after them, the method returns false and C is never tested.
                if (!resultatTestRetourne)
                {
                    if (log.IsDebugEnabled) log.Debug("    => CONDITION KO ");
                    break;
                }
            }

            if (resultatTestRetourne && log.IsDebugEnabled) log.Debug("    => PRESTA OK");

            return resultatTestRetourne;
        }

        /// <summary>
        /// Produces "CodePrestation - LibelleCommercial", for example "X1 - Label".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1}", CodePrestation, LibelleCommercial);
        }

        /// <summary>
        /// Returns a new list holding the stored conditions first and the derived Telefi conditions
        /// after them; callers can modify it without changing either source list.
        /// </summary>
        public virtual List<ConditionPrestation> GetConditionPrestations()
        {
            var result = new List<ConditionPrestation>();

            if (ListConditions != null && ListConditions.Count > 0)
                result.AddRange(ListConditions);

            // Must run before ListConditionsTelefi is read, because on the first call this is what
            // fills it.
            ConstruitListConditionsTelefi();
            if (ListConditionsTelefi != null && ListConditionsTelefi.Count > 0)
                result.AddRange(ListConditionsTelefi);

            return result;
        }

        /// <summary>
        /// Set once the Telefi list has been built; not serialized, so a deserialized instance
        /// starts at false and rebuilds the list on first use.
        /// </summary>
        [IgnoreDataMember]
        protected virtual bool AConstruitListConditionsTelefi { get; set; }
        /// <summary>
        /// Holds only the derived conditions, never those from ListConditions; not serialized.
        /// </summary>
        [IgnoreDataMember]
        protected virtual List<ConditionPrestation> ListConditionsTelefi { get; set; }

        /// <summary>
        /// Builds, once per instance, the conditions added on top of the stored ones, choosing them
        /// by CodeFamillePrestation ("EN", "GVA" or "GLD"). Any other family gets an empty list.
        /// Detection of existing conditions uses exact runtime types, so a subclass of a condition
        /// type does not count as already present.
        /// </summary>
        protected virtual void ConstruitListConditionsTelefi()
        {
            if (AConstruitListConditionsTelefi) return;

            var result = new List<ConditionPrestation>();
            // A null ListConditions is treated as empty, so the lookups below see no existing
            // condition and the defaults are added.
            var listConditionsEkip = ListConditions ?? new List<ConditionPrestation>();

            // For the EN family, each of the two exclusion conditions is added only when the
            // stored list has no condition of that exact type.
            if (string.Equals(this.CodeFamillePrestation, "EN", StringComparison.Ordinal))
            {
                if (!listConditionsEkip.Any(cp => cp.GetType() == typeof(ConditionExclusionMarque)))
                {
                    // Generated conditions carry this prestation's IdGroupeConditionApplication
                    // and long.MaxValue as both identifiers.
                    var conditionExclusionMarque = new ConditionExclusionMarque
                    {
                        IdParCond = long.MaxValue,
                        IdConditionApplication = IdGroupeConditionApplication,
                        CodeTypeValeur = "MARQ",
                        CodeNatureValeur = "CHAR",
                        IdListVal = long.MaxValue,
                        ValeurInf = null,
                        ValeurSup = null,
                        Valeurs = new List<string>{"AMR"}
                    };
                    result.Add(conditionExclusionMarque);
                }
                if (!listConditionsEkip.Any(cp => cp.GetType() == typeof(ConditionCodeAPEExclusion)))
                {
                    var conditionCodeAPEExclusion = new ConditionCodeAPEExclusion
                    {
                        IdParCond = long.MaxValue,
                        IdConditionApplication = IdGroupeConditionApplication,
                        CodeTypeValeur = "VAL",
                        CodeNatureValeur = "CHAR",
                        IdListVal = long.MaxValue,
                        ValeurInf = null,
                        ValeurSup = null,
                        Valeurs = new List<string> { "4932Z", "8690A", "8553Z", "4939A", "4939B" }
                    };
                    result.Add(conditionCodeAPEExclusion);
                }
            }

            // For the GVA family, a ConditionPourcentageApport bounded from "0.0" to "75.0" is
            // added only when every nested check below holds.
            if (string.Equals(this.CodeFamillePrestation, "GVA", StringComparison.Ordinal))
            {
                // Packaged prestations, those with a non-empty PackagePrestation, never receive
                // the generated condition.
                if (!EstUnePrestationPackagee(this))
                {
                    var conditionSoc = listConditionsEkip.FirstOrDefault(cp => cp.GetType() == typeof(ConditionSocGestion));
                    var conditionCATFIN = listConditionsEkip.FirstOrDefault(cp => cp.GetType() == typeof(ConditionCategorieAffaire));
                    var conditionRESEAU = listConditionsEkip.FirstOrDefault(cp => cp.GetType() == typeof(ConditionReseau));
                    if (conditionSoc != null)
                    {
                        // The management company condition must contain "PRS"; the category
                        // condition must then have a value starting with "CA".
                        if (conditionSoc.Valeurs.Any(val => string.Equals(val, "PRS", StringComparison.Ordinal)))
                        {
                            if (conditionCATFIN != null)
                            {
                                if (conditionCATFIN.Valeurs.Any(v => v.StartsWith("CA")))
                                {
                                    // The network condition must hold exactly one value, and that
                                    // value must be "PRS"; a list such as "PRS" plus another code
                                    // fails.
                                    if (conditionRESEAU != null && conditionRESEAU.Valeurs.Count == 1 && string.Equals(conditionRESEAU.Valeurs.FirstOrDefault(), "PRS", StringComparison.Ordinal))
                                    {
                                        // The stored list is non-empty at this point, since
                                        // conditionSoc was found in it, so this holds exactly when
                                        // no stored condition is of type
                                        // ConditionPourcentageApport.
                                        if (listConditionsEkip.Any(val => listConditionsEkip.All(cp => cp.GetType() != typeof(ConditionPourcentageApport))))
                                        {
                                            var conditionNotRate = new ConditionPourcentageApport
                                            {
                                                IdParCond = long.MaxValue,
                                                IdConditionApplication = IdGroupeConditionApplication,
                                                CodeTypeValeur = "VAL",
                                                CodeNatureValeur = "MONT",
                                                IdListVal = long.MaxValue,
                                                ValeurInf = "0.0",
                                                ValeurSup = "75.0",
                                                Valeurs = null
                                            };
                                            result.Add(conditionNotRate);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The GLD branch requires the family code "GLD" and also "GLD" contained in both the
            // DICP sub-family code and TypeOption. A null SousFamilleDICP or TypeOption skips the
            // branch.
            if (string.Equals(this.CodeFamillePrestation, "GLD", StringComparison.Ordinal) && this.SousFamilleDICP != null && this.SousFamilleDICP.CodeSousFamille.Contains("GLD") && this.TypeOption != null && this.TypeOption.Contains("GLD"))
            {
                var isusagepro = false;
                var isucategoriePresent = false;
                var isucategorieExcluePresent = false;
                // One pass over the stored conditions records whether professional use is set and
                // whether an APE inclusion or exclusion condition already exists; null entries are
                // ignored.
                foreach (var conditionEkip in listConditionsEkip)
                {
                    if (conditionEkip != null)
                    {
                        var type = conditionEkip.GetType();
                        if (type == typeof(ConditionUsageProfessionnel))
                        {
                            // The |= keeps the flag true once any ConditionUsageProfessionnel has
                            // ValeurInf "O".
                            isusagepro |= string.Equals(conditionEkip.ValeurInf, "O", StringComparison.Ordinal);
                        }
                        else if (type == typeof(ConditionCodeAPE))
                        {
                            isucategoriePresent = true;
                        }
                        else if (type == typeof(ConditionCodeAPEExclusion))
                        {
                            isucategorieExcluePresent = true;
                        }
                    }
                }

                // on ne prend en compte l'exclusion marque que dans le cas ou il n'y a pas déjà d'exclusion marque dans Ekip
                if (!listConditionsEkip.Any(cp => cp.GetType() == typeof(ConditionExclusionMarque)))
                {
                    // The brand list depends on the label: a LibelleCommercial containing
                    // "Prestige" gets the six-value list, any other label (or null) gets the
                    // nine-value list.
                    var listValuesMarque =
                        new List<string> { "AST", "AMR", "FER", "CAD", "CRV", "HUM", "LAD", "MOG", "ROL" };
                    var listValuesMarquePrestige = new List<string>{"CAD", "CRV", "HUM", "LAD", "MOG", "ROL"};
                    var conditionExclusionMarque = new ConditionExclusionMarque
                    {
                        IdParCond = long.MaxValue,
                        IdConditionApplication = IdGroupeConditionApplication,
                        CodeTypeValeur = "MARQ",
                        CodeNatureValeur = "CHAR",
                        IdListVal = long.MaxValue,
                        ValeurInf = null,
                        ValeurSup = null,
                        Valeurs = LibelleCommercial != null && LibelleCommercial.Contains("Prestige") ? listValuesMarquePrestige: listValuesMarque
                    };
                    result.Add(conditionExclusionMarque);
                }

                // Professional use without an existing ConditionCodeAPE adds an inclusion
                // condition with the five codes. Non-professional use without an existing
                // exclusion adds the exclusion form instead. In the two remaining cases nothing is
                // added.
                if (isusagepro && !isucategoriePresent)
                {
                    var conditionCodeAPE = new ConditionCodeAPE
                    {
                        IdParCond = long.MaxValue,
                        IdConditionApplication = IdGroupeConditionApplication,
                        CodeTypeValeur = "VAL",
                        CodeNatureValeur = "CHAR",
                        IdListVal = long.MaxValue,
                        ValeurInf = null,
                        ValeurSup = null,
                        Valeurs = new List<string> {"4932Z", "8690A", "8553Z", "4939A", "4939B"}
                    };
                    result.Add(conditionCodeAPE);
                }
                else if (!isusagepro && !isucategorieExcluePresent)
                {
                    // Same five codes as the inclusion above, but as an exclusion; for example, no
                    // professional-use flag and no stored ConditionCodeAPEExclusion leads here.
                    var conditionCodeAPEExclusion = new ConditionCodeAPEExclusion
                    {
                        IdParCond = long.MaxValue,
                        IdConditionApplication = IdGroupeConditionApplication,
                        CodeTypeValeur = "VAL",
                        CodeNatureValeur = "CHAR",
                        IdListVal = long.MaxValue,
                        ValeurInf = null,
                        ValeurSup = null,
                        Valeurs = new List<string> { "4932Z", "8690A", "8553Z", "4939A", "4939B" }
                    };
                    result.Add(conditionCodeAPEExclusion);
                }
            }

            // The list is stored before the flag is raised, so once the flag reads true the cached
            // list is always set.
            ListConditionsTelefi = result;
            AConstruitListConditionsTelefi = true;
        }

        /// <summary>
        /// Protected and virtual so subclasses can redefine packaging; a null prestation or a null
        /// or empty PackagePrestation counts as not packaged.
        /// </summary>
        protected virtual bool EstUnePrestationPackagee(Prestation prestation)
        {
            return prestation != null && !string.IsNullOrEmpty(prestation.PackagePrestation);
        }
    }
}
