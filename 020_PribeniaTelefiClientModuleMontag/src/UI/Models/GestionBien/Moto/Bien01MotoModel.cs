/*
 * Holds the data entered for a motorbike asset, using the same pattern as the leisure model. Each
 * static IPropertyDefinition is created once from a lambda naming its accessor. Each accessor
 * reads and writes the instance's value through GetValue and SetValue on ModelAbstractBase.
 * Several names repeat those of the leisure model, but the two classes are unrelated types with
 * separate definitions. Values are stored as given, and any behaviour on set lies in the base
 * classes.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Moto
{
    /// <summary>
    /// Every definition here names Bien01MotoModel as its first type argument. That argument must
    /// stay this class so that the lambda refers to this class's accessor and not the same-named
    /// one on the leisure model.
    /// </summary>
    public class Bien01MotoModel : ModelAbstractBase
    {

        #region  Model properties and fields.

        /// <summary>
        /// Codes are plain strings accepted as given, including null.
        /// </summary>
        public static readonly IPropertyDefinition<string> NatureCodeProperty = ModelBase.Property<Bien01MotoModel, string>(x => x.NatureCode);
        public string NatureCode
        {
            get { return GetValue(NatureCodeProperty); }
            set { SetValue(NatureCodeProperty, value); }
        }

        public static readonly IPropertyDefinition<string> EtatCodeProperty = ModelBase.Property<Bien01MotoModel, string>(x => x.EtatCode);
        public string EtatCode
        {
            get { return GetValue(EtatCodeProperty); }
            set { SetValue(EtatCodeProperty, value); }
        }

        public static readonly IPropertyDefinition<string> MarqueCodeProperty = ModelBase.Property<Bien01MotoModel, string>(x => x.MarqueCode);
        public string MarqueCode
        {
            get { return GetValue(MarqueCodeProperty); }
            set { SetValue(MarqueCodeProperty, value); }
        }

        public static readonly IPropertyDefinition<string> UsageCodeProperty = ModelBase.Property<Bien01MotoModel, string>(x => x.UsageCode);
        public string UsageCode
        {
            get { return GetValue(UsageCodeProperty); }
            set { SetValue(UsageCodeProperty, value); }
        }

        public static readonly IPropertyDefinition<string> ModeleSaisieProperty = ModelBase.Property<Bien01MotoModel, string>(x => x.ModeleSaisie);
        public string ModeleSaisie
        {
            get { return GetValue(ModeleSaisieProperty); }
            set { SetValue(ModeleSaisieProperty, value); }
        }

        /// <summary>
        /// Non-nullable int, so PeriodeGarantie cannot be left null and always holds a number.
        /// </summary>
        public static readonly IPropertyDefinition<int> PeriodeGarantieProperty = ModelBase.Property<Bien01MotoModel, int>(x => x.PeriodeGarantie);
        public int PeriodeGarantie
        {
            get { return GetValue(PeriodeGarantieProperty); }
            set { SetValue(PeriodeGarantieProperty, value); }
        }

        /// <summary>
        /// MontantPrixAchatTTC is a double?, where null can stand for an amount not yet entered.
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantPrixAchatTTCProperty = ModelBase.Property<Bien01MotoModel, double?>(x => x.MontantPrixAchatTTC);
        public double? MontantPrixAchatTTC
        {
            get { return GetValue(MontantPrixAchatTTCProperty); }
            set { SetValue(MontantPrixAchatTTCProperty, value); }
        }

        /// <summary>
        /// Cylindree exists only on this model. It is nullable, so the engine size can stay unset.
        /// </summary>
        public static readonly IPropertyDefinition<int?> CylindreeProperty = ModelBase.Property<Bien01MotoModel, int?>(x => x.Cylindree);
        public int? Cylindree
        {
            get { return GetValue(CylindreeProperty); }
            set { SetValue(CylindreeProperty, value); }
        }

        /// <summary>
        /// DateMiseCirculation and the later DateMiseEnCirculation are two distinct properties with
        /// separate definitions. Writing one leaves the other unchanged, so code must read the same
        /// one it wrote.
        /// </summary>
        public static readonly IPropertyDefinition<DateTime?> DateMiseCirculationProperty = ModelBase.Property<Bien01MotoModel, DateTime?>(x => x.DateMiseCirculation);
        public DateTime? DateMiseCirculation
        {
            get { return GetValue(DateMiseCirculationProperty); }
            set { SetValue(DateMiseCirculationProperty, value); }
        }

        /// <summary>
        /// Kilometrage and KilometrageCompteur are likewise separate non-nullable ints. Neither is
        /// derived from or kept equal to the other.
        /// </summary>
        public static readonly IPropertyDefinition<int> KilometrageProperty = ModelBase.Property<Bien01MotoModel, int>(x => x.Kilometrage);
        public int Kilometrage
        {
            get { return GetValue(KilometrageProperty); }
            set { SetValue(KilometrageProperty, value); }
        }

        public static readonly IPropertyDefinition<double?> FraisNonTaxesProperty = ModelBase.Property<Bien01MotoModel, double?>(x => x.FraisNonTaxes);
        public double? FraisNonTaxes
        {
            get { return GetValue(FraisNonTaxesProperty); }
            set { SetValue(FraisNonTaxesProperty, value); }
        }

        /// <summary>
        /// EstImmatriculable is a plain bool, so it always reads true or false.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstImmatriculableProperty = ModelBase.Property<Bien01MotoModel, bool>(x => x.EstImmatriculable);
        public bool EstImmatriculable
        {
            get { return GetValue(EstImmatriculableProperty); }
            set { SetValue(EstImmatriculableProperty, value); }
        }

        /// <summary>
        /// Both guarantee durations are nullable and independent. Setting one does not change the
        /// other or PeriodeGarantie.
        /// </summary>
        public static readonly IPropertyDefinition<int?> GarantieConcessionnaireProperty = ModelBase.Property<Bien01MotoModel, int?>(x => x.GarantieConcessionnaire);
        public int? GarantieConcessionnaire
        {
            get { return GetValue(GarantieConcessionnaireProperty); }
            set { SetValue(GarantieConcessionnaireProperty, value); }
        }

        public static readonly IPropertyDefinition<int?> GarantieConstructeurProperty = ModelBase.Property<Bien01MotoModel, int?>(x => x.GarantieConstructeur);
        public int? GarantieConstructeur
        {
            get { return GetValue(GarantieConstructeurProperty); }
            set { SetValue(GarantieConstructeurProperty, value); }
        }

        /// <summary>
        /// Non-nullable here, while the leisure model's KilometrageCompteur is int?. Copying values
        /// between the two models therefore needs a choice of number whenever the leisure value is
        /// null.
        /// </summary>
        public static readonly IPropertyDefinition<int> KilometrageCompteurProperty = ModelBase.Property<Bien01MotoModel, int>(x => x.KilometrageCompteur);
        public int KilometrageCompteur
        {
            get { return GetValue(KilometrageCompteurProperty); }
            set { SetValue(KilometrageCompteurProperty, value); }
        }

        /// <summary>
        /// Same name and type as the leisure model's date property, but unrelated to
        /// DateMiseCirculation above.
        /// </summary>
        public static readonly IPropertyDefinition<DateTime?> DateMiseEnCirculationProperty = ModelBase.Property<Bien01MotoModel, DateTime?>(x => x.DateMiseEnCirculation);
        public DateTime? DateMiseEnCirculation
        {
            get { return GetValue(DateMiseEnCirculationProperty); }
            set { SetValue(DateMiseEnCirculationProperty, value); }
        }

        /// <summary>
        /// ValeurArgus is stored as assigned. This class neither compares it with
        /// MontantPrixAchatTTC nor derives anything from it.
        /// </summary>
        public static readonly IPropertyDefinition<double?> ValeurArgusProperty = ModelBase.Property<Bien01MotoModel, double?>(x => x.ValeurArgus);
        public double? ValeurArgus
        {
            get { return GetValue(ValeurArgusProperty); }
            set { SetValue(ValeurArgusProperty, value); }
        }
        # endregion
    }
}
