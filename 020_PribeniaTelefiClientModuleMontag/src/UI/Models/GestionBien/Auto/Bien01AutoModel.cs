/*
 * Holds the editable values for one vehicle record as typed properties stored by the
 * ModelAbstractBase framework rather than in backing fields. Each property pairs a static
 * IPropertyDefinition, built once from a lambda naming the property, with an instance wrapper that
 * reads and writes through GetValue and SetValue using that definition as its key. Because every
 * value goes through those two calls, any notification or validation the base class provides
 * happens there. The only rule declared in this class is the non-blank check on ModeleSaisie. The
 * Filtre-prefixed values are stored the same way as the rest and are not linked to any other
 * property.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.Interrogators;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Auto
{
    /// <summary>
    /// Property, GetValue and SetValue come from ModelAbstractBase. To add a property, declare a
    /// static definition and a wrapper that uses that same definition, following the pattern
    /// repeated below.
    /// </summary>
    public class Bien01AutoModel : ModelAbstractBase
    {
        /// <summary>
        /// The lambda names the property, which ties the definition to it. The nullable int lets
        /// "no value entered" stay distinct from 0.
        /// </summary>
        public static readonly IPropertyDefinition<int?> CO2Property = Property<Bien01AutoModel, int?>(x => x.CO2);
        public int? CO2
        {
            // The getter reads by definition key, not from a field. If the wrong definition were
            // passed here, this property would silently read and write another property's value.
            get { return GetValue(CO2Property); }
            set { SetValue(CO2Property, value); }
        }

        /// <summary>
        /// A nullable DateTime lets an unset date stay null instead of reading as
        /// DateTime.MinValue.
        /// </summary>
        public static readonly IPropertyDefinition<DateTime?> DateMiseEnCirculationProperty = Property<Bien01AutoModel, DateTime?>(x => x.DateMiseEnCirculation);
        public DateTime? DateMiseEnCirculation
        {
            get { return GetValue(DateMiseEnCirculationProperty); }
            set { SetValue(DateMiseEnCirculationProperty, value); }
        }

        /// <summary>
        /// The amounts are double? throughout this class, so each one can be absent independently
        /// of the others.
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantEcotaxeProperty = Property<Bien01AutoModel, double?>(x => x.MontantEcotaxe);
        public double? MontantEcotaxe
        {
            get { return GetValue(MontantEcotaxeProperty); }
            set { SetValue(MontantEcotaxeProperty, value); }
        }

        public static readonly IPropertyDefinition<double?> MontantSuperMalusProperty = Property<Bien01AutoModel, double?>(x => x.MontantSuperMalus);
        public double? MontantSuperMalus
        {
            get { return GetValue(MontantSuperMalusProperty); }
            set { SetValue(MontantSuperMalusProperty, value); }
        }

        public static readonly IPropertyDefinition<string> EnergieCodeProperty = Property<Bien01AutoModel, string>(x => x.EnergieCode);
        public string EnergieCode
        {
            get { return GetValue(EnergieCodeProperty); }
            set { SetValue(EnergieCodeProperty, value); }
        }

        /// <summary>
        /// A non-nullable bool cannot hold "not set" apart from its default, so an unanswered flag
        /// and an explicit false look the same to callers.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstContractantPartageProperty = Property<Bien01AutoModel, bool>(x => x.EstContractantPartage);
        public bool EstContractantPartage
        {
            get { return GetValue(EstContractantPartageProperty); }
            set { SetValue(EstContractantPartageProperty, value); }
        }

        public static readonly IPropertyDefinition<string> EtatCodeProperty = Property<Bien01AutoModel, string>(x => x.EtatCode);
        public string EtatCode
        {
            get { return GetValue(EtatCodeProperty); }
            set { SetValue(EtatCodeProperty, value); }
        }

        /// <summary>
        /// The Filtre-prefixed properties are plain stored values. This class does no filtering
        /// with them and keeps no link to the similarly named values, such as EnergieCode, so
        /// keeping them in step is left to the code that sets them.
        /// </summary>
        public static readonly IPropertyDefinition<string> FiltreBaseModeleProperty = Property<Bien01AutoModel, string>(x => x.FiltreBaseModele);
        public string FiltreBaseModele
        {
            get { return GetValue(FiltreBaseModeleProperty); }
            set { SetValue(FiltreBaseModeleProperty, value); }
        }

        public static readonly IPropertyDefinition<string> FiltreEnergieCodeProperty = Property<Bien01AutoModel, string>(x => x.FiltreEnergieCode);
        public string FiltreEnergieCode
        {
            get { return GetValue(FiltreEnergieCodeProperty); }
            set { SetValue(FiltreEnergieCodeProperty, value); }
        }

        public static readonly IPropertyDefinition<string> FiltreLibelleModeleProperty = Property<Bien01AutoModel, string>(x => x.FiltreLibelleModele);
        public string FiltreLibelleModele
        {
            get { return GetValue(FiltreLibelleModeleProperty); }
            set { SetValue(FiltreLibelleModeleProperty, value); }
        }

        /// <summary>
        /// This is stored as a string, while ModeleCode is an int?. Copying a value between the two
        /// needs a conversion by the caller, and that conversion can fail on non-numeric text.
        /// </summary>
        public static readonly IPropertyDefinition<string> FiltreModeleCodeCYSATIXProperty = Property<Bien01AutoModel, string>(x => x.FiltreModeleCodeCYSATIX);
        public string FiltreModeleCodeCYSATIX
        {
            get { return GetValue(FiltreModeleCodeCYSATIXProperty); }
            set { SetValue(FiltreModeleCodeCYSATIXProperty, value); }
        }

        /// <summary>
        /// This value is independent of MontantPrixPublic and MontantPrixAchatTTC. Setting one
        /// leaves the others unchanged.
        /// </summary>
        public static readonly IPropertyDefinition<double?> FiltrePrixCatalogueTTCProperty = Property<Bien01AutoModel, double?>(x => x.FiltrePrixCatalogueTTC);
        public double? FiltrePrixCatalogueTTC
        {
            get { return GetValue(FiltrePrixCatalogueTTCProperty); }
            set { SetValue(FiltrePrixCatalogueTTCProperty, value); }
        }

        public static readonly IPropertyDefinition<double?> FraisNonTaxesProperty = Property<Bien01AutoModel, double?>(x => x.FraisNonTaxes);
        public double? FraisNonTaxes
        {
            get { return GetValue(FraisNonTaxesProperty); }
            set { SetValue(FraisNonTaxesProperty, value); }
        }

        public static readonly IPropertyDefinition<string> GammeCodeProperty = Property<Bien01AutoModel, string>(x => x.GammeCode);
        public string GammeCode
        {
            get { return GetValue(GammeCodeProperty); }
            set { SetValue(GammeCodeProperty, value); }
        }

        /// <summary>
        /// The two warranty values are separate int? properties. Nothing here adds them or compares
        /// them.
        /// </summary>
        public static readonly IPropertyDefinition<int?> GarantieConcessionnaireProperty = Property<Bien01AutoModel, int?>(x => x.GarantieConcessionnaire);
        public int? GarantieConcessionnaire
        {
            get { return GetValue(GarantieConcessionnaireProperty); }
            set { SetValue(GarantieConcessionnaireProperty, value); }
        }

        public static readonly IPropertyDefinition<int?> GarantieConstructeurProperty = Property<Bien01AutoModel, int?>(x => x.GarantieConstructeur);
        public int? GarantieConstructeur
        {
            get { return GetValue(GarantieConstructeurProperty); }
            set { SetValue(GarantieConstructeurProperty, value); }
        }

        public static readonly IPropertyDefinition<bool> ImmatriculableProperty = Property<Bien01AutoModel, bool>(x => x.Immatriculable);
        public bool Immatriculable
        {
            get { return GetValue(ImmatriculableProperty); }
            set { SetValue(ImmatriculableProperty, value); }
        }

        /// <summary>
        /// A non-nullable int means an unset meter reading and a reading of 0 are
        /// indistinguishable.
        /// </summary>
        public static readonly IPropertyDefinition<int> KilometrageCompteurProperty = Property<Bien01AutoModel, int>(x => x.KilometrageCompteur);
        public int KilometrageCompteur
        {
            get { return GetValue(KilometrageCompteurProperty); }
            set { SetValue(KilometrageCompteurProperty, value); }
        }

        public static readonly IPropertyDefinition<string> MarqueCodeProperty = Property<Bien01AutoModel, string>(x => x.MarqueCode);
        public string MarqueCode
        {
            get { return GetValue(MarqueCodeProperty); }
            set { SetValue(MarqueCodeProperty, value); }
        }

        /// <summary>
        /// The model holds both a numeric code and the free text in ModeleSaisie. Only the text is
        /// validated, so a record can have a null ModeleCode and still pass.
        /// </summary>
        public static readonly IPropertyDefinition<int?> ModeleCodeProperty = Property<Bien01AutoModel, int?>(x => x.ModeleCode);
        public int? ModeleCode
        {
            get { return GetValue(ModeleCodeProperty); }
            set { SetValue(ModeleCodeProperty, value); }
        }

        /// <summary>
        /// MustNotBeBlank attaches a rule to the definition, and the framework reports the French
        /// message when the rule fails. For example, a null or empty ModeleSaisie produces the
        /// error, while "abc" passes.
        /// </summary>
        public static readonly IPropertyDefinition<string> ModeleSaisieProperty = Property<Bien01AutoModel, string>(x => x.ModeleSaisie).MustNotBeBlank("Le Modèle doit être saisie.");
        public string ModeleSaisie
        {
            // The setter hands blank values to SetValue like any other value. The rule on the
            // definition, not this wrapper, decides whether the model reports an error.
            get { return GetValue(ModeleSaisieProperty); }
            set { SetValue(ModeleSaisieProperty, value); }
        }

        public static readonly IPropertyDefinition<double?> MontantAccessoiresProperty = Property<Bien01AutoModel, double?>(x => x.MontantAccessoires);
        public double? MontantAccessoires
        {
            get { return GetValue(MontantAccessoiresProperty); }
            set { SetValue(MontantAccessoiresProperty, value); }
        }

        public static readonly IPropertyDefinition<double?> MontantOptionsProperty = Property<Bien01AutoModel, double?>(x => x.MontantOptions);
        public double? MontantOptions
        {
            get { return GetValue(MontantOptionsProperty); }
            set { SetValue(MontantOptionsProperty, value); }
        }

        /// <summary>
        /// Nothing in this class derives the purchase price from MontantOptions, MontantAccessoires
        /// or FraisNonTaxes. Any total must be recomputed and set by the calling code whenever one
        /// of those changes.
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantPrixAchatTTCProperty = Property<Bien01AutoModel, double?>(x => x.MontantPrixAchatTTC);
        public double? MontantPrixAchatTTC
        {
            get { return GetValue(MontantPrixAchatTTCProperty); }
            set { SetValue(MontantPrixAchatTTCProperty, value); }
        }

        public static readonly IPropertyDefinition<string> NatureCodeProperty = Property<Bien01AutoModel, string>(x => x.NatureCode);
        public string NatureCode
        {
            get { return GetValue(NatureCodeProperty); }
            set { SetValue(NatureCodeProperty, value); }
        }

        /// <summary>
        /// PrimeCasse and SuperBonus are plain flags, while MontantSuperMalus is a separate
        /// nullable amount. Setting a flag does not change any amount.
        /// </summary>
        public static readonly IPropertyDefinition<bool> PrimeCasseProperty = Property<Bien01AutoModel, bool>(x => x.PrimeCasse);
        public bool PrimeCasse
        {
            get { return GetValue(PrimeCasseProperty); }
            set { SetValue(PrimeCasseProperty, value); }
        }

        /// <summary>
        /// PTAC is stored as double?, while PuissanceFiscale below is int?. A fractional value is
        /// therefore accepted here but cannot be stored there.
        /// </summary>
        public static readonly IPropertyDefinition<double?> PTACProperty = Property<Bien01AutoModel, double?>(x => x.PTAC);
        public double? PTAC
        {
            get { return GetValue(PTACProperty); }
            set { SetValue(PTACProperty, value); }
        }

        public static readonly IPropertyDefinition<int?> PuissanceFiscaleProperty = Property<Bien01AutoModel, int?>(x => x.PuissanceFiscale);
        public int? PuissanceFiscale
        {
            get { return GetValue(PuissanceFiscaleProperty); }
            set { SetValue(PuissanceFiscaleProperty, value); }
        }

        public static readonly IPropertyDefinition<bool> SuperBonusProperty = Property<Bien01AutoModel, bool>(x => x.SuperBonus);
        public bool SuperBonus
        {
            get { return GetValue(SuperBonusProperty); }
            set { SetValue(SuperBonusProperty, value); }
        }

        public static readonly IPropertyDefinition<string> UsageCodeProperty = Property<Bien01AutoModel, string>(x => x.UsageCode);
        public string UsageCode
        {
            get { return GetValue(UsageCodeProperty); }
            set { SetValue(UsageCodeProperty, value); }
        }

        public static readonly IPropertyDefinition<double?> ValeurArgusProperty = Property<Bien01AutoModel, double?>(x => x.ValeurArgus);
        public double? ValeurArgus
        {
            get { return GetValue(ValeurArgusProperty); }
            set { SetValue(ValeurArgusProperty, value); }
        }

        /// <summary>
        /// This is kept separately from FiltrePrixCatalogueTTC. The two can hold different values
        /// at the same time.
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantPrixPublicProperty = Property<Bien01AutoModel, double?>(x => x.MontantPrixPublic);
        public double? MontantPrixPublic
        {
            get { return GetValue(MontantPrixPublicProperty); }
            set { SetValue(MontantPrixPublicProperty, value); }
        }

        /// <summary>
        /// No rule is declared on this definition, so null or empty references are stored without
        /// any error being reported.
        /// </summary>
        public static readonly IPropertyDefinition<string> ReferenceVehiculeProperty = Property<Bien01AutoModel, string>(x => x.ReferenceVehicule);
        public string ReferenceVehicule
        {
            get { return GetValue(ReferenceVehiculeProperty); }
            set { SetValue(ReferenceVehiculeProperty, value); }
        }
    }
}
