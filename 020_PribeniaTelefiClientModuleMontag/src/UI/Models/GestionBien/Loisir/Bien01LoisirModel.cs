/*
 * Holds the data entered for a leisure-type asset as a set of typed properties. Their values are
 * kept in the ModelAbstractBase store rather than in fields of this class. Each property pairs a
 * static IPropertyDefinition with an instance accessor. The definition is built once per class
 * from a lambda that names the property. The accessor reads and writes the value through GetValue
 * and SetValue, using that definition as the key. Nothing here computes, converts or checks
 * values, so any behaviour on set comes from the base classes.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Loisir
{
    /// <summary>
    /// Declares no constructor or logic of its own. The definitions below are static and shared by
    /// every instance, while each value is read and written on the instance itself through GetValue
    /// and SetValue.
    /// </summary>
    public class Bien01LoisirModel : ModelAbstractBase
    {

        #region  Model properties and fields.

        /// <summary>
        /// The lambda only tells ModelBase.Property which accessor this definition belongs to. Its
        /// second type argument must match the accessor's type, because GetValue hands back the
        /// definition's type unchanged. DateTime? lets the date stay unset.
        /// </summary>
        public static readonly IPropertyDefinition<DateTime?> DateMiseEnCirculationProperty = ModelBase.Property<Bien01LoisirModel, DateTime?>(x => x.DateMiseEnCirculation);
        public DateTime? DateMiseEnCirculation
        {
            // The getter and setter both pass the same static definition, so a value written here
            // is the one read back by this property and by no other.
            get { return GetValue(DateMiseEnCirculationProperty); }
            set { SetValue(DateMiseEnCirculationProperty, value); }
        }

        /// <summary>
        /// Codes are plain strings. Nothing in this class compares them with any list of allowed
        /// values, and null or an empty string is stored as given.
        /// </summary>
        public static readonly IPropertyDefinition<string> EnergieCodeProperty = ModelBase.Property<Bien01LoisirModel, string>(x => x.EnergieCode);
        public string EnergieCode
        {
            get { return GetValue(EnergieCodeProperty); }
            set { SetValue(EnergieCodeProperty, value); }
        }

        /// <summary>
        /// A plain bool cannot hold null, unlike most members here, so the property always yields
        /// true or false and has no "not entered" state.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstContractantPartageProperty = ModelBase.Property<Bien01LoisirModel, bool>(x => x.EstContractantPartage);
        public bool EstContractantPartage
        {
            get { return GetValue(EstContractantPartageProperty); }
            set { SetValue(EstContractantPartageProperty, value); }
        }

        public static readonly IPropertyDefinition<bool> EstImmatriculableProperty = ModelBase.Property<Bien01LoisirModel, bool>(x => x.EstImmatriculable);
        public bool EstImmatriculable
        {
            get { return GetValue(EstImmatriculableProperty); }
            set { SetValue(EstImmatriculableProperty, value); }
        }

        public static readonly IPropertyDefinition<string> EtatCodeProperty = ModelBase.Property<Bien01LoisirModel, string>(x => x.EtatCode);
        public string EtatCode
        {
            get { return GetValue(EtatCodeProperty); }
            set { SetValue(EtatCodeProperty, value); }
        }

        /// <summary>
        /// Amounts are double? so null can mean "not entered". Double arithmetic rounds in binary
        /// (0.1 + 0.2 gives 0.30000000000000004), so sums of these amounts may need rounding before
        /// display or comparison.
        /// </summary>
        public static readonly IPropertyDefinition<double?> FraisNonTaxesProperty = ModelBase.Property<Bien01LoisirModel, double?>(x => x.FraisNonTaxes);
        public double? FraisNonTaxes
        {
            get { return GetValue(FraisNonTaxesProperty); }
            set { SetValue(FraisNonTaxesProperty, value); }
        }

        /// <summary>
        /// GarantieConcessionnaire and GarantieConstructeur are separate nullable ints with their
        /// own definitions. Nothing in this class links them to each other or to PeriodeGarantie.
        /// </summary>
        public static readonly IPropertyDefinition<int?> GarantieConcessionnaireProperty = ModelBase.Property<Bien01LoisirModel, int?>(x => x.GarantieConcessionnaire);
        public int? GarantieConcessionnaire
        {
            get { return GetValue(GarantieConcessionnaireProperty); }
            set { SetValue(GarantieConcessionnaireProperty, value); }
        }

        public static readonly IPropertyDefinition<int?> GarantieConstructeurProperty = ModelBase.Property<Bien01LoisirModel, int?>(x => x.GarantieConstructeur);
        public int? GarantieConstructeur
        {
            get { return GetValue(GarantieConstructeurProperty); }
            set { SetValue(GarantieConstructeurProperty, value); }
        }

        /// <summary>
        /// Nullable here, whereas the moto model declares its KilometrageCompteur as a non-nullable
        /// int. Code that handles both models must expect null only from this one.
        /// </summary>
        public static readonly IPropertyDefinition<int?> KilometrageCompteurProperty = ModelBase.Property<Bien01LoisirModel, int?>(x => x.KilometrageCompteur);
        public int? KilometrageCompteur
        {
            get { return GetValue(KilometrageCompteurProperty); }
            set { SetValue(KilometrageCompteurProperty, value); }
        }

        public static readonly IPropertyDefinition<string> MarqueCodeProperty = ModelBase.Property<Bien01LoisirModel, string>(x => x.MarqueCode);
        public string MarqueCode
        {
            get { return GetValue(MarqueCodeProperty); }
            set { SetValue(MarqueCodeProperty, value); }
        }

        public static readonly IPropertyDefinition<string> ModeleSaisieProperty = ModelBase.Property<Bien01LoisirModel, string>(x => x.ModeleSaisie);
        public string ModeleSaisie
        {
            get { return GetValue(ModeleSaisieProperty); }
            set { SetValue(ModeleSaisieProperty, value); }
        }

        /// <summary>
        /// MontantPrixAchatTTC is stored exactly as assigned. This class derives no other amount
        /// from it.
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantPrixAchatTTCProperty = ModelBase.Property<Bien01LoisirModel, double?>(x => x.MontantPrixAchatTTC);
        public double? MontantPrixAchatTTC
        {
            get { return GetValue(MontantPrixAchatTTCProperty); }
            set { SetValue(MontantPrixAchatTTCProperty, value); }
        }

        public static readonly IPropertyDefinition<string> NatureCodeProperty = ModelBase.Property<Bien01LoisirModel, string>(x => x.NatureCode);
        public string NatureCode
        {
            get { return GetValue(NatureCodeProperty); }
            set { SetValue(NatureCodeProperty, value); }
        }

        /// <summary>
        /// PeriodeGarantie is a non-nullable int, so a caller cannot assign null and must always
        /// supply a number.
        /// </summary>
        public static readonly IPropertyDefinition<int> PeriodeGarantieProperty = ModelBase.Property<Bien01LoisirModel, int>(x => x.PeriodeGarantie);
        public int PeriodeGarantie
        {
            get { return GetValue(PeriodeGarantieProperty); }
            set { SetValue(PeriodeGarantieProperty, value); }
        }

        /// <summary>
        /// PTAC is kept as a double? and, like the other values, is stored without unit conversion
        /// or range checks.
        /// </summary>
        public static readonly IPropertyDefinition<double?> PTACProperty = ModelBase.Property<Bien01LoisirModel, double?>(x => x.PTAC);
        public double? PTAC
        {
            get { return GetValue(PTACProperty); }
            set { SetValue(PTACProperty, value); }
        }

        public static readonly IPropertyDefinition<int?> PuissanceFiscaleProperty = ModelBase.Property<Bien01LoisirModel, int?>(x => x.PuissanceFiscale);
        public int? PuissanceFiscale
        {
            get { return GetValue(PuissanceFiscaleProperty); }
            set { SetValue(PuissanceFiscaleProperty, value); }
        }

        public static readonly IPropertyDefinition<string> UsageCodeProperty = ModelBase.Property<Bien01LoisirModel, string>(x => x.UsageCode);
        public string UsageCode
        {
            get { return GetValue(UsageCodeProperty); }
            set { SetValue(UsageCodeProperty, value); }
        }

        /// <summary>
        /// To add a property, add both a static definition whose first type argument is
        /// Bien01LoisirModel and an accessor that uses it. The lambda must point at an accessor of
        /// this class.
        /// </summary>
        public static readonly IPropertyDefinition<double?> ValeurArgusProperty = ModelBase.Property<Bien01LoisirModel, double?>(x => x.ValeurArgus);
        public double? ValeurArgus
        {
            get { return GetValue(ValeurArgusProperty); }
            set { SetValue(ValeurArgusProperty, value); }
        }
        # endregion
    }
}
