/*
 * Holds a flat set of text, numeric, date and flag values as a model object that stores them in
 * the base class rather than in fields. Each property is paired with a static definition built
 * from an expression naming that property, and its getter and setter pass that definition to
 * GetValue and SetValue. Most definitions are public, so code outside the class can refer to them,
 * while a few are private and reachable only through their property. The model runs no calculation
 * and no checks, and no setter here touches any property but its own.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;
using System;
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification
{
    public class Tarification01Model : ModelAbstractBase
    {
        /// <summary>
        /// Apport is kept as text, as are RepriseTTC, TauxApportTTC and TauxRepriseTTC, while
        /// MontantPrixAchatTTC, BudgetSouhaitee and FraisNonTaxes are double?; this class does no
        /// conversion between the two kinds.
        /// </summary>
        public static readonly IPropertyDefinition<string> ApportProperty = Property<Tarification01Model, string>(x => x.Apport);

        /// <summary>
        /// Nullable, so an unset amount (null) stays distinct from 0.0; the same holds for every
        /// double?, int? and DateTime? property in this class, and readers must handle null.
        /// </summary>
        public static readonly IPropertyDefinition<double?> BudgetSouhaiteeProperty = Property<Tarification01Model, double?>(x => x.BudgetSouhaitee);

        public static readonly IPropertyDefinition<int?> CylindreeProperty = Property<Tarification01Model, int?>(x => x.Cylindree); 

        public static readonly IPropertyDefinition<DateTime?> DateMiseEnCirculationProperty = Property<Tarification01Model, DateTime?>(x => x.DateMiseEnCirculation);

        /// <summary>
        /// This definition and the next one are private, so code outside this class can only get
        /// and set these two flags through their properties and cannot pass their definitions to
        /// other calls.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DoitSaisirInformationsRepriseProperty = Property<Tarification01Model, bool>(x => x.DoitSaisirInformationsReprise);
        private static readonly IPropertyDefinition<bool> DoitAfficherKilometragePrevisionnelProperty = Property<Tarification01Model, bool>(x => x.DoitAfficherKilometragePrevisionnel);

        public static readonly IPropertyDefinition<int?> DureeSouhaiteeProperty = Property<Tarification01Model, int?>(x => x.DureeSouhaitee);

        public static readonly IPropertyDefinition<string> EcoTaxeCodeProperty = Property<Tarification01Model, string>(x => x.EcoTaxeCode);

        public static readonly IPropertyDefinition<bool> EstContractantPartageProperty = Property<Tarification01Model, bool>(x => x.EstContractantPartage);

        public static readonly IPropertyDefinition<string> EtatCodeProperty = Property<Tarification01Model, string>(x => x.EtatCode);

        public static readonly IPropertyDefinition<double?> FraisNonTaxesProperty = Property<Tarification01Model, double?>(x => x.FraisNonTaxes);

        /// <summary>
        /// Private definition, unlike MarqueCode and most other code values here.
        /// </summary>
        private static readonly IPropertyDefinition<string> GammeCodeProperty = Property<Tarification01Model, string>(x => x.GammeCode);

        /// <summary>
        /// Declared as int, not int?, unlike KilometragePrevisionnel, so this value can never be
        /// null and any code reading it always gets a number.
        /// </summary>
        public static readonly IPropertyDefinition<int> KilometrageCompteurProperty = Property<Tarification01Model, int>(x => x.KilometrageCompteur);

        public static readonly IPropertyDefinition<int?> KilometragePrevisionnelProperty = Property<Tarification01Model, int?>(x => x.KilometragePrevisionnel);

        public static readonly IPropertyDefinition<string> MarqueCodeProperty = Property<Tarification01Model, string>(x => x.MarqueCode);

        /// <summary>
        /// ModeleCode is an int? and ModeleSaisie a string; they are stored under separate
        /// definitions, and nothing here keeps the two consistent.
        /// </summary>
        private static readonly IPropertyDefinition<int?> ModeleCodeProperty = Property<Tarification01Model, int?>(x => x.ModeleCode);
        private static readonly IPropertyDefinition<string> ModeleSaisieProperty = Property<Tarification01Model, string>(x => x.ModeleSaisie);

        public static readonly IPropertyDefinition<double?> MontantPrixAchatTTCProperty = Property<Tarification01Model, double?>(x => x.MontantPrixAchatTTC);

        public static readonly IPropertyDefinition<string> NatureCodeProperty = Property<Tarification01Model, string>(x => x.NatureCode); 

        /// <summary>
        /// Like the other bool properties, this flag cannot be null, so a reader always gets true
        /// or false.
        /// </summary>
        public static readonly IPropertyDefinition<bool> PrimeCasseProperty = Property<Tarification01Model, bool>(x => x.PrimeCasse);

        public static readonly IPropertyDefinition<string> ProduitCommercialCodeProperty = Property<Tarification01Model, string>(x => x.ProduitCommercialCode);

        public static readonly IPropertyDefinition<string> ProduitFinancierCodeProperty = Property<Tarification01Model, string>(x => x.ProduitFinancierCode);

        public static readonly IPropertyDefinition<string> OrigineApportProperty = Property<Tarification01Model, string>(x => x.OrigineApport);

        public static readonly IPropertyDefinition<string> RepriseTTCProperty = Property<Tarification01Model, string>(x => x.RepriseTTC); 

        /// <summary>
        /// Private definition; the name is spelled StructureFinaciereCode in both the definition
        /// and the property, and the expression is what ties them together.
        /// </summary>
        private static readonly IPropertyDefinition<string> StructureFinaciereCodeProperty = Property<Tarification01Model, string>(x => x.StructureFinaciereCode);

        public static readonly IPropertyDefinition<bool> SuperBonusProperty = Property<Tarification01Model, bool>(x => x.SuperBonus);

        /// <summary>
        /// The only definition in the class built with a second argument, a lambda returning true;
        /// every other definition is built from its expression alone.
        /// </summary>
        private static readonly IPropertyDefinition<bool> SynchroniseMontantOptionAchatAvecMontantDepotGarantieProperty = Property<Tarification01Model, bool>(
            x => x.SynchroniseMontantOptionAchatAvecMontantDepotGarantie, () => true); 

        /// <summary>
        /// TauxApportTTC has a private definition while TauxRepriseTTC below has a public one, so
        /// only the latter can be referenced from outside the class.
        /// </summary>
        private static readonly IPropertyDefinition<string> TauxApportTTCProperty = Property<Tarification01Model, string>(x => x.TauxApportTTC); 

        public static readonly IPropertyDefinition<string> TauxRepriseTTCProperty = Property<Tarification01Model, string>(x => x.TauxRepriseTTC); 

        public static readonly IPropertyDefinition<string> TypeApprocheFinancementCodeProperty = Property<Tarification01Model, string>(x => x.TypeApprocheFinancementCode);

        /// <summary>
        /// Private definition, so outside code reaches this value only through
        /// TypeEngagementRepriseCode.
        /// </summary>
        private static readonly IPropertyDefinition<string> TypeEngagementRepriseCodeProperty = Property<Tarification01Model, string>(x => x.TypeEngagementRepriseCode);

        public static readonly IPropertyDefinition<string> TypeTiersCodeProperty = Property<Tarification01Model, string>(x => x.TypeTiersCode);

        public static readonly IPropertyDefinition<string> UsageCodeProperty = Property<Tarification01Model, string>(x => x.UsageCode);

        /// <summary>
        /// As in every property here, the getter and the setter pass the same definition; if they
        /// named different definitions, this property would read a value written through another
        /// one.
        /// </summary>
        public string Apport
        {
            get { return GetValue(ApportProperty); }
            set { SetValue(ApportProperty, value); }
        }

        public double? BudgetSouhaitee
        {
            get { return GetValue(BudgetSouhaiteeProperty); }
            set { SetValue(BudgetSouhaiteeProperty, value); }
        }

        public int? Cylindree
        {
            get { return GetValue(CylindreeProperty); }
            set { SetValue(CylindreeProperty, value); }
        }

        public DateTime? DateMiseEnCirculation
        {
            get { return GetValue(DateMiseEnCirculationProperty); }
            set { SetValue(DateMiseEnCirculationProperty, value); }
        }

        public bool DoitSaisirInformationsReprise
        {
            get { return GetValue(DoitSaisirInformationsRepriseProperty); }
            set { SetValue(DoitSaisirInformationsRepriseProperty, value); }
        }

        /// <summary>
        /// Stores only this flag; showing or hiding KilometragePrevisionnel is not done by this
        /// class.
        /// </summary>
        public bool DoitAfficherKilometragePrevisionnel
        {
            get { return GetValue(DoitAfficherKilometragePrevisionnelProperty); }
            set { SetValue(DoitAfficherKilometragePrevisionnelProperty, value); }
        }

        public int? DureeSouhaitee
        {
            get { return GetValue(DureeSouhaiteeProperty); }
            set { SetValue(DureeSouhaiteeProperty, value); }
        }

        public string EcoTaxeCode
        {
            get { return GetValue(EcoTaxeCodeProperty); }
            set { SetValue(EcoTaxeCodeProperty, value); }
        }

        public bool EstContractantPartage
        {
            get { return GetValue(EstContractantPartageProperty); }
            set { SetValue(EstContractantPartageProperty, value); }
        }

        public string EtatCode
        {
            get { return GetValue(EtatCodeProperty); }
            set { SetValue(EtatCodeProperty, value); }
        }

        public double? FraisNonTaxes
        {
            get { return GetValue(FraisNonTaxesProperty); }
            set { SetValue(FraisNonTaxesProperty, value); }
        }

        public string GammeCode
        {
            get { return GetValue(GammeCodeProperty); }
            set { SetValue(GammeCodeProperty, value); }
        }

        /// <summary>
        /// The setter accepts any int, including negative values, since no range check is made
        /// here.
        /// </summary>
        public int KilometrageCompteur
        {
            get { return GetValue(KilometrageCompteurProperty); }
            set { SetValue(KilometrageCompteurProperty, value); }
        }

        public int? KilometragePrevisionnel
        {
            get { return GetValue(KilometragePrevisionnelProperty); }
            set { SetValue(KilometragePrevisionnelProperty, value); }
        }

        public string MarqueCode
        {
            get { return GetValue(MarqueCodeProperty); }
            set { SetValue(MarqueCodeProperty, value); }
        }

        /// <summary>
        /// Setting ModeleCode does not clear or update ModeleSaisie, or the other way round.
        /// </summary>
        public int? ModeleCode
        {
            get { return GetValue(ModeleCodeProperty); }
            set { SetValue(ModeleCodeProperty, value); }
        }

        public string ModeleSaisie
        {
            get { return GetValue(ModeleSaisieProperty); }
            set { SetValue(ModeleSaisieProperty, value); }
        }

        public double? MontantPrixAchatTTC
        {
            get { return GetValue(MontantPrixAchatTTCProperty); }
            set { SetValue(MontantPrixAchatTTCProperty, value); }
        }

        public string NatureCode
        {
            get { return GetValue(NatureCodeProperty); }
            set { SetValue(NatureCodeProperty, value); }
        }

        public bool PrimeCasse
        {
            get { return GetValue(PrimeCasseProperty); }
            set { SetValue(PrimeCasseProperty, value); }
        }

        public string ProduitCommercialCode
        {
            get { return GetValue(ProduitCommercialCodeProperty); }
            set { SetValue(ProduitCommercialCodeProperty, value); }
        }

        public string ProduitFinancierCode
        {
            get { return GetValue(ProduitFinancierCodeProperty); }
            set { SetValue(ProduitFinancierCodeProperty, value); }
        }

        public string OrigineApport
        {
            get { return GetValue(OrigineApportProperty); }
            set { SetValue(OrigineApportProperty, value); }
        }

        public string RepriseTTC
        {
            get { return GetValue(RepriseTTCProperty); }
            set { SetValue(RepriseTTCProperty, value); }
        }

        public string StructureFinaciereCode
        {
            get { return GetValue(StructureFinaciereCodeProperty); }
            set { SetValue(StructureFinaciereCodeProperty, value); }
        }

        public bool SuperBonus
        {
            get { return GetValue(SuperBonusProperty); }
            set { SetValue(SuperBonusProperty, value); }
        }

        /// <summary>
        /// Reads through the definition built with the true-returning lambda; the setter stores
        /// only this flag and changes no amount in this class.
        /// </summary>
        public bool SynchroniseMontantOptionAchatAvecMontantDepotGarantie
        {
            get { return GetValue(SynchroniseMontantOptionAchatAvecMontantDepotGarantieProperty); }
            set { SetValue(SynchroniseMontantOptionAchatAvecMontantDepotGarantieProperty, value); }
        }

        public string TauxApportTTC
        {
            get { return GetValue(TauxApportTTCProperty); }
            set { SetValue(TauxApportTTCProperty, value); }
        }

        public string TauxRepriseTTC
        {
            get { return GetValue(TauxRepriseTTCProperty); }
            set { SetValue(TauxRepriseTTCProperty, value); }
        }

        public string TypeApprocheFinancementCode
        {
            get { return GetValue(TypeApprocheFinancementCodeProperty); }
            set { SetValue(TypeApprocheFinancementCodeProperty, value); }
        }

        public string TypeEngagementRepriseCode
        {
            get { return GetValue(TypeEngagementRepriseCodeProperty); }
            set { SetValue(TypeEngagementRepriseCodeProperty, value); }
        }

        public string TypeTiersCode
        {
            get { return GetValue(TypeTiersCodeProperty); }
            set { SetValue(TypeTiersCodeProperty, value); }
        }

        /// <summary>
        /// A plain string like the other code properties; nothing here checks it against a set of
        /// allowed codes.
        /// </summary>
        public string UsageCode
        {
            get { return GetValue(UsageCodeProperty); }
            set { SetValue(UsageCodeProperty, value); }
        }
    }
}
