/*
 * Holds the entries and computed values of a pricing form as a bindable model: vehicle data,
 * financing choices, amounts, rates and buy-back values. It has no logic of its own. Each field
 * pairs a static definition, built by ModelBase.Property from a lambda that selects the matching
 * property, with an instance property whose getter and setter go through the base class's GetValue
 * and SetValue instead of a backing field. All state therefore lives in the base store, keyed by
 * these definitions. Most amounts and rates are held as strings, while dates, counts and some
 * amounts are nullable so that an empty entry stays distinct from zero.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification
{
    using System;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Caliburn.ModelFramework;

    /// <summary>
    /// The class adds no constructor, validation or computed members to ModelAbstractBase. No rule
    /// linking fields is enforced here, such as a flag and the fields it seems to govern, or an HT
    /// value and its TTC counterpart. Setting one property never changes another.
    /// </summary>
    public class TarificationArgus01Model : ModelAbstractBase
    { 
        #region Public Property

        /// <summary>
        /// Apport is kept as text and never parsed or checked by the model. Any numeric use needs a
        /// conversion by the caller, which must also handle empty or malformed text.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> ApportProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.Apport );
        public System.String Apport
        {
            // The getter must pass the definition declared for this property. Passing another
            // property's definition would read that property's slot in the base store.
            get { return GetValue(ApportProperty); }
            // The setter does nothing besides SetValue, so any change tracking or notification to
            // bound views comes from the base class.
            set { SetValue(ApportProperty, value); }
        }

        /// <summary>
        /// Nullable double: null means no budget has been given, which differs from a budget of
        /// 0.0.
        /// </summary>
        public static readonly IPropertyDefinition<System.Nullable<System.Double>> BudgetSouhaiteeProperty = ModelBase.Property<TarificationArgus01Model, System.Nullable<System.Double>>(x => x.BudgetSouhaitee );
        public System.Nullable<System.Double> BudgetSouhaitee
        {
            get { return GetValue(BudgetSouhaiteeProperty); }
            set { SetValue(BudgetSouhaiteeProperty, value); }
        }

        /// <summary>
        /// Nullable Int32, so a missing displacement is null rather than 0.
        /// </summary>
        public static readonly IPropertyDefinition<System.Nullable<System.Int32>> CylindreeProperty = ModelBase.Property<TarificationArgus01Model, System.Nullable<System.Int32>>(x => x.Cylindree);
        public System.Nullable<System.Int32> Cylindree
        {
            get { return GetValue(CylindreeProperty); }
            set { SetValue(CylindreeProperty, value); }
        }

        /// <summary>
        /// Null when no date is set. A DateTime value carries both date and time, and the model
        /// does not strip the time part.
        /// </summary>
        public static readonly IPropertyDefinition<System.Nullable<System.DateTime>> DateMiseEnCirculationProperty = ModelBase.Property<TarificationArgus01Model, System.Nullable<System.DateTime>>(x => x.DateMiseEnCirculation );
        public System.Nullable<System.DateTime> DateMiseEnCirculation
        {
            get { return GetValue(DateMiseEnCirculationProperty); }
            set { SetValue(DateMiseEnCirculationProperty, value); }
        }

        /// <summary>
        /// This definition is private, so other classes can reach the flag only through the
        /// property. The public definitions, by contrast, can be referenced from outside as
        /// objects.
        /// </summary>
        private static readonly IPropertyDefinition<System.Boolean> DoitAfficherKilometragePrevisionnelProperty = ModelBase.Property<TarificationArgus01Model, System.Boolean>(x => x.DoitAfficherKilometragePrevisionnel);
        public System.Boolean DoitAfficherKilometragePrevisionnel
        {
            get { return GetValue(DoitAfficherKilometragePrevisionnelProperty); }
            set { SetValue(DoitAfficherKilometragePrevisionnelProperty, value); }
        }

        /// <summary>
        /// The model does not clear RepriseTTC, TauxRepriseTTC or TypeEngagementRepriseCode when
        /// this flag is set to false. Those values stay stored until set explicitly.
        /// </summary>
        private static readonly IPropertyDefinition<System.Boolean> DoitSaisirInformationsRepriseProperty = ModelBase.Property<TarificationArgus01Model, System.Boolean>(x => x.DoitSaisirInformationsReprise);
        public System.Boolean DoitSaisirInformationsReprise
        {
            get { return GetValue(DoitSaisirInformationsRepriseProperty); }
            set { SetValue(DoitSaisirInformationsRepriseProperty, value); }
        }

        /// <summary>
        /// Nullable Int32, where null means no duration has been chosen. The model places no range
        /// on the value, so zero or negative numbers are stored as given.
        /// </summary>
        public static readonly IPropertyDefinition<System.Nullable<System.Int32>> DureeSouhaiteeProperty = ModelBase.Property<TarificationArgus01Model, System.Nullable<System.Int32>>(x => x.DureeSouhaitee );
        public System.Nullable<System.Int32> DureeSouhaitee
        {
            get { return GetValue(DureeSouhaiteeProperty); }
            set { SetValue(DureeSouhaiteeProperty, value); }
        }

        /// <summary>
        /// Nullable double amount, independent of MontantSuperMalus and SuperBonus. Setting any of
        /// these does not change the others.
        /// </summary>
        public static readonly IPropertyDefinition<System.Nullable<System.Double>> MontantEcotaxeProperty = ModelBase.Property<TarificationArgus01Model, System.Nullable<System.Double>>(x => x.MontantEcotaxe);
        public System.Nullable<System.Double> MontantEcotaxe
        {
            get { return GetValue(MontantEcotaxeProperty); }
            set { SetValue(MontantEcotaxeProperty, value); }
        }

        /// <summary>
        /// Null when no amount applies or none has been entered. The model does not distinguish
        /// between these two cases.
        /// </summary>
        public static readonly IPropertyDefinition<System.Nullable<System.Double>> MontantSuperMalusProperty = ModelBase.Property<TarificationArgus01Model, System.Nullable<System.Double>>(x => x.MontantSuperMalus);
        public System.Nullable<System.Double> MontantSuperMalus
        {
            get { return GetValue(MontantSuperMalusProperty); }
            set { SetValue(MontantSuperMalusProperty, value); }
        }

        /// <summary>
        /// A plain boolean, so it has no unset state separate from false.
        /// </summary>
        public static readonly IPropertyDefinition<System.Boolean> EstContractantPartageProperty = ModelBase.Property<TarificationArgus01Model, System.Boolean>(x => x.EstContractantPartage);
        public System.Boolean EstContractantPartage
        {
            get { return GetValue(EstContractantPartageProperty); }
            set { SetValue(EstContractantPartageProperty, value); }
        }

        /// <summary>
        /// EstModeleSaisi sits beside ModeleCode and ModeleSaisie, but nothing here checks that the
        /// filled one matches this flag. Both can hold values at once.
        /// </summary>
        public static readonly IPropertyDefinition<System.Boolean> EstModeleSaisiProperty = ModelBase.Property<TarificationArgus01Model, System.Boolean>(x => x.EstModeleSaisi);
        public System.Boolean EstModeleSaisi
        {
            get { return GetValue(EstModeleSaisiProperty); }
            set { SetValue(EstModeleSaisiProperty, value); }
        }

        /// <summary>
        /// Codes such as EtatCode are stored as free strings. Their allowed values are not checked
        /// in this class.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> EtatCodeProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.EtatCode);
        public System.String EtatCode
        {
            get { return GetValue(EtatCodeProperty); }
            set { SetValue(EtatCodeProperty, value); }
        }

        /// <summary>
        /// Nullable double. Unlike Apport or RepriseTTC, this amount is numeric, so callers get a
        /// number or null, never text.
        /// </summary>
        public static readonly IPropertyDefinition<System.Nullable<System.Double>> FraisNonTaxesProperty = ModelBase.Property<TarificationArgus01Model, System.Nullable<System.Double>>(x => x.FraisNonTaxes);
        public System.Nullable<System.Double> FraisNonTaxes
        {
            get { return GetValue(FraisNonTaxesProperty); }
            set { SetValue(FraisNonTaxesProperty, value); }
        }

        /// <summary>
        /// Private definition, like the others declared private in this class.
        /// </summary>
        private static readonly IPropertyDefinition<System.String> GammeCodeProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.GammeCode);
        public System.String GammeCode
        {
            get { return GetValue(GammeCodeProperty); }
            set { SetValue(GammeCodeProperty, value); }
        }

        /// <summary>
        /// Nullable Int32, where null means no warranty value is set. The model puts no bounds on
        /// it.
        /// </summary>
        public static readonly IPropertyDefinition<System.Nullable<System.Int32>> GarantieConstructeurProperty = ModelBase.Property<TarificationArgus01Model, System.Nullable<System.Int32>>(x => x.GarantieConstructeur);
        public System.Nullable<System.Int32> GarantieConstructeur
        {
            get { return GetValue(GarantieConstructeurProperty); }
            set { SetValue(GarantieConstructeurProperty, value); }
        }

        public static readonly IPropertyDefinition<System.String> ImmatriculationProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.Immatriculation);
        public System.String Immatriculation
        {
            get { return GetValue(ImmatriculationProperty); }
            set { SetValue(ImmatriculationProperty, value); }
        }

        /// <summary>
        /// Unlike KilometragePrevisionnel, this is a non-nullable Int32. It cannot hold null, so no
        /// value of this property signals that a reading was never entered.
        /// </summary>
        public static readonly IPropertyDefinition<System.Int32> KilometrageCompteurProperty = ModelBase.Property<TarificationArgus01Model, System.Int32>(x => x.KilometrageCompteur );
        public System.Int32 KilometrageCompteur
        {
            get { return GetValue(KilometrageCompteurProperty); }
            set { SetValue(KilometrageCompteurProperty, value); }
        }

        /// <summary>
        /// Nullable and stored whatever DoitAfficherKilometragePrevisionnel says. Hiding the field
        /// does not reset this value.
        /// </summary>
        public static readonly IPropertyDefinition<System.Nullable<System.Int32>> KilometragePrevisionnelProperty = ModelBase.Property<TarificationArgus01Model, System.Nullable<System.Int32>>(x => x.KilometragePrevisionnel );
        public System.Nullable<System.Int32> KilometragePrevisionnel
        {
            get { return GetValue(KilometragePrevisionnelProperty); }
            set { SetValue(KilometragePrevisionnelProperty, value); }
        }

        public static readonly IPropertyDefinition<System.String> MarqueCodeProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.MarqueCode);
        public System.String MarqueCode
        {
            get { return GetValue(MarqueCodeProperty); }
            set { SetValue(MarqueCodeProperty, value); }
        }
        /// <summary>
        /// ModeleCode is a nullable Int32, unlike the other code properties, which are strings.
        /// Callers must treat null as no model selected.
        /// </summary>
        private static readonly IPropertyDefinition<System.Nullable<System.Int32>> ModeleCodeProperty = ModelBase.Property<TarificationArgus01Model, System.Nullable<System.Int32>>(x => x.ModeleCode);
        public System.Nullable<System.Int32> ModeleCode
        {
            get { return GetValue(ModeleCodeProperty); }
            set { SetValue(ModeleCodeProperty, value); }
        }
        /// <summary>
        /// Free-text model entry kept beside the numeric ModeleCode. The two are not reconciled
        /// here.
        /// </summary>
        private static readonly IPropertyDefinition<System.String> ModeleSaisieProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.ModeleSaisie);
        public System.String ModeleSaisie
        {
            get { return GetValue(ModeleSaisieProperty); }
            set { SetValue(ModeleSaisieProperty, value); }
        }

        /// <summary>
        /// A nullable double amount. Most of the TTC figures further down are strings, so code
        /// combining them must convert between number and text.
        /// </summary>
        public static readonly IPropertyDefinition<System.Nullable<System.Double>> MontantPrixAchatTTCProperty = ModelBase.Property<TarificationArgus01Model, System.Nullable<System.Double>>(x => x.MontantPrixAchatTTC);
        public System.Nullable<System.Double> MontantPrixAchatTTC
        {
            get { return GetValue(MontantPrixAchatTTCProperty); }
            set { SetValue(MontantPrixAchatTTCProperty, value); }
        }

        /// <summary>
        /// A plain flag with no unset state. Nothing in this class ties it to any amount.
        /// </summary>
        public static readonly IPropertyDefinition<System.Boolean> PrimeCasseProperty = ModelBase.Property<TarificationArgus01Model, System.Boolean>(x => x.PrimeCasse );
        public System.Boolean PrimeCasse
        {
            get { return GetValue(PrimeCasseProperty); }
            set { SetValue(PrimeCasseProperty, value); }
        }

        /// <summary>
        /// Holds a code as a string. It is not checked against ProduitFinancierCode or any other
        /// code here.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> ProduitCommercialCodeProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.ProduitCommercialCode );
        public System.String ProduitCommercialCode
        {
            get { return GetValue(ProduitCommercialCodeProperty); }
            set { SetValue(ProduitCommercialCodeProperty, value); }
        }

        /// <summary>
        /// OrigineApportCode and Apport are set independently. Clearing Apport leaves this code
        /// unchanged.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> OrigineApportCodeProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.OrigineApportCode );
        public System.String OrigineApportCode
        {
            get { return GetValue(OrigineApportCodeProperty); }
            set { SetValue(OrigineApportCodeProperty, value); }
        }

        /// <summary>
        /// Each code property keeps only the string it was given. Null and empty strings are both
        /// accepted.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> ProduitFinancierCodeProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.ProduitFinancierCode );
        public System.String ProduitFinancierCode
        {
            get { return GetValue(ProduitFinancierCodeProperty); }
            set { SetValue(ProduitFinancierCodeProperty, value); }
        }

        /// <summary>
        /// Stored as text like Apport. Its relation to TauxRepriseTTC, whether as rate or amount,
        /// is not computed here.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> RepriseTTCProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.RepriseTTC);
        public System.String RepriseTTC
        {
            get { return GetValue(RepriseTTCProperty); }
            set { SetValue(RepriseTTCProperty, value); }
        }

        /// <summary>
        /// Private definition. The property name is used as it stands in the selector lambda, so
        /// both names must stay in step when renamed.
        /// </summary>
        private static readonly IPropertyDefinition<System.String> StructureFinaciereCodeProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.StructureFinaciereCode);
        public System.String StructureFinaciereCode
        {
            get { return GetValue(StructureFinaciereCodeProperty); }
            set { SetValue(StructureFinaciereCodeProperty, value); }
        }

        /// <summary>
        /// A boolean with no link to MontantSuperMalus. Both can be set at the same time.
        /// </summary>
        public static readonly IPropertyDefinition<System.Boolean> SuperBonusProperty = ModelBase.Property<TarificationArgus01Model, System.Boolean>(x => x.SuperBonus);
        public System.Boolean SuperBonus
        {
            get { return GetValue(SuperBonusProperty); }
            set { SetValue(SuperBonusProperty, value); }
        }

        /// <summary>
        /// This is the only definition given a default-value factory. The factory returns true, so
        /// the flag reads true on a fresh model until something sets it, while the other booleans
        /// get no explicit default here.
        /// </summary>
        private static readonly IPropertyDefinition<System.Boolean> SynchroniseMontantOptionAchatAvecMontantDepotGarantieProperty = ModelBase.Property<TarificationArgus01Model, System.Boolean>(x => x.SynchroniseMontantOptionAchatAvecMontantDepotGarantie, () => true);
        public System.Boolean SynchroniseMontantOptionAchatAvecMontantDepotGarantie
        {
            get { return GetValue(SynchroniseMontantOptionAchatAvecMontantDepotGarantieProperty); }
            set { SetValue(SynchroniseMontantOptionAchatAvecMontantDepotGarantieProperty, value); }
        }

        /// <summary>
        /// A private rate definition stored as text. It is not recomputed when Apport changes.
        /// </summary>
        private static readonly IPropertyDefinition<System.String> TauxApportTTCProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.TauxApportTTC);
        public System.String TauxApportTTC
        {
            get { return GetValue(TauxApportTTCProperty); }
            set { SetValue(TauxApportTTCProperty, value); }
        }

        /// <summary>
        /// Text like TauxApportTTC. Rate and amount for the reprise are stored separately and can
        /// disagree.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> TauxRepriseTTCProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.TauxRepriseTTC);
        public System.String TauxRepriseTTC
        {
            get { return GetValue(TauxRepriseTTCProperty); }
            set { SetValue(TauxRepriseTTCProperty, value); }
        }

        /// <summary>
        /// A string code. Nothing in this model derives it from other fields.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> TypeApprocheFinancementCodeProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.TypeApprocheFinancementCode);
        public System.String TypeApprocheFinancementCode
        {
            get { return GetValue(TypeApprocheFinancementCodeProperty); }
            set { SetValue(TypeApprocheFinancementCodeProperty, value); }
        }

        /// <summary>
        /// Private definition. It is meaningful beside DoitSaisirInformationsReprise, but it is not
        /// cleared by that flag.
        /// </summary>
        private static readonly IPropertyDefinition<System.String> TypeEngagementRepriseCodeProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.TypeEngagementRepriseCode);
        public System.String TypeEngagementRepriseCode
        {
            get { return GetValue(TypeEngagementRepriseCodeProperty); }
            set { SetValue(TypeEngagementRepriseCodeProperty, value); }
        }

        /// <summary>
        /// A string code, held as given.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> TypeTiersCodeProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.TypeTiersCode);
        public System.String TypeTiersCode
        {
            get { return GetValue(TypeTiersCodeProperty); }
            set { SetValue(TypeTiersCodeProperty, value); }
        }

        /// <summary>
        /// A string code. Null is stored and returned unchanged.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> UsageCodeProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.UsageCode);
        public System.String UsageCode
        {
            get { return GetValue(UsageCodeProperty); }
            set { SetValue(UsageCodeProperty, value); }
        }

        /// <summary>
        /// The four ValeurRachat properties, in HT and TTC forms with and without the _SDG suffix,
        /// are independent strings. Setting the HT value does not update the TTC value, so each
        /// must be written by whoever computes it.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> ValeurRachat_HTProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.ValeurRachat_HT);
        public System.String ValeurRachat_HT
        {
            get { return GetValue(ValeurRachat_HTProperty); }
            set { SetValue(ValeurRachat_HTProperty, value); }
        }

        /// <summary>
        /// Set separately from ValeurRachat_HT. The model applies no tax rate between them.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> ValeurRachat_TTCProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.ValeurRachat_TTC);
        public System.String ValeurRachat_TTC
        {
            get { return GetValue(ValeurRachat_TTCProperty); }
            set { SetValue(ValeurRachat_TTCProperty, value); }
        }

        /// <summary>
        /// The _SDG variant is stored apart from ValeurRachat_HT. A change to one leaves the other
        /// as it was.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> ValeurRachat_HT_SDGProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.ValeurRachat_HT_SDG);
        public System.String ValeurRachat_HT_SDG
        {
            get { return GetValue(ValeurRachat_HT_SDGProperty); }
            set { SetValue(ValeurRachat_HT_SDGProperty, value); }
        }

        /// <summary>
        /// The fourth independent buy-back value. Consumers must read the variant they need
        /// explicitly.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> ValeurRachat_TTC_SDGProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.ValeurRachat_TTC_SDG);
        public System.String ValeurRachat_TTC_SDG
        {
            get { return GetValue(ValeurRachat_TTC_SDGProperty); }
            set { SetValue(ValeurRachat_TTC_SDGProperty, value); }
        }

        /// <summary>
        /// The ValeurFuture properties are four separate strings: gross, with option, and the two
        /// personalised values. None is derived from another inside this model.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> ValeurFutureBruteTtcProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.ValeurFutureBruteTtc);
        public System.String ValeurFutureBruteTtc
        {
            get { return GetValue(ValeurFutureBruteTtcProperty); }
            set { SetValue(ValeurFutureBruteTtcProperty, value); }
        }

        /// <summary>
        /// Stored as text. It is not checked against ValeurFutureBruteTtc.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> ValeurFutureAvecOptionTtcProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.ValeurFutureAvecOptionTtc);
        public System.String ValeurFutureAvecOptionTtc
        {
            get { return GetValue(ValeurFutureAvecOptionTtcProperty); }
            set { SetValue(ValeurFutureAvecOptionTtcProperty, value); }
        }

        /// <summary>
        /// A personalised value kept apart from ValeurFuturesPersoPartenaireTtc. Both may hold
        /// different values at once.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> ValeurFuturePersoSocieteGestionTtcProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.ValeurFuturePersoSocieteGestionTtc);
        public System.String ValeurFuturePersoSocieteGestionTtc
        {
            get { return GetValue(ValeurFuturePersoSocieteGestionTtcProperty); }
            set { SetValue(ValeurFuturePersoSocieteGestionTtcProperty, value); }
        }

        /// <summary>
        /// The property name is used exactly as spelled, so the lambda and any bindings must use
        /// that same name.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> ValeurFuturesPersoPartenaireTtcProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.ValeurFuturesPersoPartenaireTtc);
        public System.String ValeurFuturesPersoPartenaireTtc
        {
            get { return GetValue(ValeurFuturesPersoPartenaireTtcProperty); }
            set { SetValue(ValeurFuturesPersoPartenaireTtcProperty, value); }
        }

        /// <summary>
        /// Free text. No value list is enforced here.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> OrganismeCotationProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.OrganismeCotation);
        public System.String OrganismeCotation
        {
            get { return GetValue(OrganismeCotationProperty); }
            set { SetValue(OrganismeCotationProperty, value); }
        }

        /// <summary>
        /// Stored independently of OrganismeCotation. Nothing pairs a method with an organisation
        /// in this class.
        /// </summary>
        public static readonly IPropertyDefinition<System.String> MethodeCotationProperty = ModelBase.Property<TarificationArgus01Model, System.String>(x => x.MethodeCotation);
        public System.String MethodeCotation
        {
            get { return GetValue(MethodeCotationProperty); }
            set { SetValue(MethodeCotationProperty, value); }
        }

        #endregion
    }
}
