/*
 * Holds the values of an Auto item as bindable properties, each declared as a pair. The first half
 * is a static IPropertyDefinition registered through ModelBase.Property with a lambda pointing
 * back at its property. The second is an instance property whose getter and setter go through the
 * inherited GetValue and SetValue with that definition. No field in the class holds a value
 * itself: every read and write passes through the base class's storage, keyed by the definition
 * object. The definitions are static and shared by every instance, while the values stay per
 * instance. No member calls another, so no order of calls is required.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Auto
{
    /// <summary>
    /// Adds no logic of its own beyond the property pairs, so any effect of a set beyond storing
    /// the value lies in the inherited SetValue, not here.
    /// </summary>
    public class BienArgus01AutoModel : ModelAbstractBase
  {

    /// <summary>
    /// The lambda given to ModelBase.Property must name the property this definition belongs to,
    /// and the generic type argument must match that property's type. If a pair is copied and the
    /// old lambda is kept, the definition is tied to the wrong property.
    /// </summary>
    public static readonly IPropertyDefinition<int?> CO2Property =
        ModelBase.Property<BienArgus01AutoModel, int?>(x => x.CO2);

    /// <summary>
    /// Typed int?, so CO2 can hold null as well as a number, and GetValue with this definition
    /// returns int? directly without a cast.
    /// </summary>
    public int? CO2
    {
      get { return GetValue(CO2Property); }
      set { SetValue(CO2Property, value); }
    }
    /// <summary>
    /// Static readonly fields are initialized in text order when the type is first used, so every
    /// definition exists before any instance accessor reads it.
    /// </summary>
    public static readonly IPropertyDefinition<DateTime?> DateMiseEnCirculationProperty =
    ModelBase.Property<BienArgus01AutoModel, DateTime?>(x => x.DateMiseEnCirculation);

    public DateTime? DateMiseEnCirculation
    {
      get { return GetValue(DateMiseEnCirculationProperty); }
      set { SetValue(DateMiseEnCirculationProperty, value); }
    }

    public static readonly IPropertyDefinition<double?> MontantEcotaxeProperty =
    ModelBase.Property<BienArgus01AutoModel, double?>(x => x.MontantEcotaxe);

    public double? MontantEcotaxe
    {
      get { return GetValue(MontantEcotaxeProperty); }
      set { SetValue(MontantEcotaxeProperty, value); }
    }
    /// <summary>
    /// A plain bool rather than bool?, so unlike the Montant amounts this flag has no null state a
    /// caller could test to tell "never set" apart from false.
    /// </summary>
    public static readonly IPropertyDefinition<bool> EcotaxeEstBonusProperty =
    ModelBase.Property<BienArgus01AutoModel, bool>(x => x.EcotaxeEstBonus);

    public bool EcotaxeEstBonus
    {
      get { return GetValue(EcotaxeEstBonusProperty); }
      set { SetValue(EcotaxeEstBonusProperty, value); }
    }
    public static readonly IPropertyDefinition<double?> MontantSuperMalusProperty =
    ModelBase.Property<BienArgus01AutoModel, double?>(x => x.MontantSuperMalus);

    public double? MontantSuperMalus
    {
      get { return GetValue(MontantSuperMalusProperty); }
      set { SetValue(MontantSuperMalusProperty, value); }
    }
    public static readonly IPropertyDefinition<string> EnergieCodeProperty =
    ModelBase.Property<BienArgus01AutoModel, string>(x => x.EnergieCode);

    public string EnergieCode
    {
      get { return GetValue(EnergieCodeProperty); }
      set { SetValue(EnergieCodeProperty, value); }
    }

    public static readonly IPropertyDefinition<bool> EstContractantPartageProperty =
    ModelBase.Property<BienArgus01AutoModel, bool>(x => x.EstContractantPartage);

    public bool EstContractantPartage
    {
      get { return GetValue(EstContractantPartageProperty); }
      set { SetValue(EstContractantPartageProperty, value); }
    }

    public static readonly IPropertyDefinition<bool> EstModeleSaisiProperty =
    ModelBase.Property<BienArgus01AutoModel, bool>(x => x.EstModeleSaisi);

    public bool EstModeleSaisi
    {
      get { return GetValue(EstModeleSaisiProperty); }
      set { SetValue(EstModeleSaisiProperty, value); }
    }
    public static readonly IPropertyDefinition<string> EtatCodeProperty =
    ModelBase.Property<BienArgus01AutoModel, string>(x => x.EtatCode);

    public string EtatCode
    {
      get { return GetValue(EtatCodeProperty); }
      set { SetValue(EtatCodeProperty, value); }
    }

    public static readonly IPropertyDefinition<string> FiltreBaseModeleProperty =
    ModelBase.Property<BienArgus01AutoModel, string>(x => x.FiltreBaseModele);

    public string FiltreBaseModele
    {
      get { return GetValue(FiltreBaseModeleProperty); }
      set { SetValue(FiltreBaseModeleProperty, value); }
    }

    // Variable de support de filtre

    public static readonly IPropertyDefinition<string> FiltreEnergieCodeProperty =
         ModelBase.Property<BienArgus01AutoModel, string>(x => x.FiltreEnergieCode);

    public string FiltreEnergieCode
    {
      get { return GetValue(FiltreEnergieCodeProperty); }
      set { SetValue(FiltreEnergieCodeProperty, value); }
    }

    public static readonly IPropertyDefinition<string> FiltreLibelleModeleProperty =
      ModelBase.Property<BienArgus01AutoModel, string>(x => x.FiltreLibelleModele);

    public string FiltreLibelleModele
    {
      get { return GetValue(FiltreLibelleModeleProperty); }
      set { SetValue(FiltreLibelleModeleProperty, value); }
    }

    /// <summary>
    /// The name FiltreModeleCodeCYSATIX is used as it stands. Because the lambda refers to the
    /// property as an expression rather than a string, renaming the property without the lambda
    /// fails to compile instead of silently breaking the link.
    /// </summary>
    public static readonly IPropertyDefinition<string> FiltreModeleCodeCYSATIXProperty =
    ModelBase.Property<BienArgus01AutoModel, string>(x => x.FiltreModeleCodeCYSATIX);

    public string FiltreModeleCodeCYSATIX
    {
      get { return GetValue(FiltreModeleCodeCYSATIXProperty); }
      set { SetValue(FiltreModeleCodeCYSATIXProperty, value); }
    }

    public static readonly IPropertyDefinition<string> FiltreNatureVehiculeCodeProperty =
    ModelBase.Property<BienArgus01AutoModel, string>(x => x.FiltreNatureVehiculeCode);

    public string FiltreNatureVehiculeCode
    {
      get { return GetValue(FiltreNatureVehiculeCodeProperty); }
      set { SetValue(FiltreNatureVehiculeCodeProperty, value); }
    }

    /// <summary>
    /// The only numeric filter value; FiltreBaseModele, FiltreEnergieCode, FiltreLibelleModele,
    /// FiltreModeleCodeCYSATIX and FiltreNatureVehiculeCode are all strings.
    /// </summary>
    public static readonly IPropertyDefinition<double?> FiltrePrixCatalogueTTCProperty =
    ModelBase.Property<BienArgus01AutoModel, double?>(x => x.FiltrePrixCatalogueTTC);

    public double? FiltrePrixCatalogueTTC
    {
      get { return GetValue(FiltrePrixCatalogueTTCProperty); }
      set { SetValue(FiltrePrixCatalogueTTCProperty, value); }
    }


    public static readonly IPropertyDefinition<double?> FraisNonTaxesProperty =
        ModelBase.Property<BienArgus01AutoModel, double?>(x => x.FraisNonTaxes);

    public double? FraisNonTaxes
    {
      get { return GetValue(FraisNonTaxesProperty); }
      set { SetValue(FraisNonTaxesProperty, value); }
    }

    public static readonly IPropertyDefinition<string> GammeCodeProperty =
        ModelBase.Property<BienArgus01AutoModel, string>(x => x.GammeCode);

    public string GammeCode
    {
      get { return GetValue(GammeCodeProperty); }
      set { SetValue(GammeCodeProperty, value); }
    }
    /// <summary>
    /// GarantieConcessionnaire and GarantieConstructeur are separate int? values with no link
    /// between them in this class. Any rule tying them together must live in the code that sets
    /// them.
    /// </summary>
    public static readonly IPropertyDefinition<int?> GarantieConcessionnaireProperty =
    ModelBase.Property<BienArgus01AutoModel, int?>(x => x.GarantieConcessionnaire);

    public int? GarantieConcessionnaire
    {
      get { return GetValue(GarantieConcessionnaireProperty); }
      set { SetValue(GarantieConcessionnaireProperty, value); }
    }

    public static readonly IPropertyDefinition<int?> GarantieConstructeurProperty =
    ModelBase.Property<BienArgus01AutoModel, int?>(x => x.GarantieConstructeur);

    public int? GarantieConstructeur
    {
      get { return GetValue(GarantieConstructeurProperty); }
      set { SetValue(GarantieConstructeurProperty, value); }
    }
    //Immatriculable auto
    public static readonly IPropertyDefinition<bool> ImmatriculableProperty =
    ModelBase.Property<BienArgus01AutoModel, bool>(x => x.Immatriculable);

    /// <summary>
    /// The Immatriculable flag and the Immatriculation string are stored independently, so setting
    /// the flag to false does not clear an Immatriculation already set.
    /// </summary>
    public bool Immatriculable
    {
      get { return GetValue(ImmatriculableProperty); }
      set { SetValue(ImmatriculableProperty, value); }
    }
    public static readonly IPropertyDefinition<string> ImmatriculationProperty =
    ModelBase.Property<BienArgus01AutoModel, string>(x => x.Immatriculation);

    public string Immatriculation
    {
      get { return GetValue(ImmatriculationProperty); }
      set { SetValue(ImmatriculationProperty, value); }
    }
    /// <summary>
    /// Declared as int, not int?, so it cannot hold null. Code that maps a missing mileage into it
    /// must choose a number, such as 0, which is then indistinguishable from a real zero reading.
    /// </summary>
    public static readonly IPropertyDefinition<int> KilometrageCompteurProperty =
        ModelBase.Property<BienArgus01AutoModel, int>(x => x.KilometrageCompteur);

    public int KilometrageCompteur
    {
      get { return GetValue(KilometrageCompteurProperty); }
      set { SetValue(KilometrageCompteurProperty, value); }
    }
    public static readonly IPropertyDefinition<string> MarqueCodeProperty =
        ModelBase.Property<BienArgus01AutoModel, string>(x => x.MarqueCode);

    public string MarqueCode
    {
      get { return GetValue(MarqueCodeProperty); }
      set { SetValue(MarqueCodeProperty, value); }
    }
    /// <summary>
    /// ModeleCode is int? while FiltreModeleCodeCYSATIX, MarqueCode and GammeCode are strings.
    /// Comparing a model code with a filter value therefore needs a conversion, for example 1234
    /// against "1234".
    /// </summary>
    public static readonly IPropertyDefinition<int?> ModeleCodeProperty =
        ModelBase.Property<BienArgus01AutoModel, int?>(x => x.ModeleCode);

    public int? ModeleCode
    {
      get { return GetValue(ModeleCodeProperty); }
      set { SetValue(ModeleCodeProperty, value); }
    }
    /// <summary>
    /// ModeleSaisie holds text and EstModeleSaisi is a separate bool. Nothing in this class keeps
    /// the two consistent, so setting the text does not set the flag.
    /// </summary>
    public static readonly IPropertyDefinition<string> ModeleSaisieProperty =
        ModelBase.Property<BienArgus01AutoModel, string>(x => x.ModeleSaisie);

    public string ModeleSaisie
    {
      get { return GetValue(ModeleSaisieProperty); }
      set { SetValue(ModeleSaisieProperty, value); }
    }

    /// <summary>
    /// MontantAccessoires, MontantOptions and MontantPrixAchatTTC are stored side by side, and none
    /// is computed from the others here. A total such as options plus accessories must be formed by
    /// callers, and a null in either one has to be handled there.
    /// </summary>
    public static readonly IPropertyDefinition<double?> MontantAccessoiresProperty =
        ModelBase.Property<BienArgus01AutoModel, double?>(x => x.MontantAccessoires);

    public double? MontantAccessoires
    {
      get { return GetValue(MontantAccessoiresProperty); }
      set { SetValue(MontantAccessoiresProperty, value); }
    }

    public static readonly IPropertyDefinition<double?> MontantOptionsProperty =
    ModelBase.Property<BienArgus01AutoModel, double?>(x => x.MontantOptions);

    public double? MontantOptions
    {
      get { return GetValue(MontantOptionsProperty); }
      set { SetValue(MontantOptionsProperty, value); }
    }

    public static readonly IPropertyDefinition<double?> MontantPrixAchatTTCProperty =
        ModelBase.Property<BienArgus01AutoModel, double?>(x => x.MontantPrixAchatTTC);

    public double? MontantPrixAchatTTC
    {
      get { return GetValue(MontantPrixAchatTTCProperty); }
      set { SetValue(MontantPrixAchatTTCProperty, value); }
    }
    public static readonly IPropertyDefinition<string> NatureCodeProperty =
    ModelBase.Property<BienArgus01AutoModel, string>(x => x.NatureCode);

    public string NatureCode
    {
      get { return GetValue(NatureCodeProperty); }
      set { SetValue(NatureCodeProperty, value); }
    }


    public static readonly IPropertyDefinition<bool> PrimeCasseProperty =
    ModelBase.Property<BienArgus01AutoModel, bool>(x => x.PrimeCasse);

    public bool PrimeCasse
    {
      get { return GetValue(PrimeCasseProperty); }
      set { SetValue(PrimeCasseProperty, value); }
    }

    /// <summary>
    /// Stored as double? with no range check, so negative or zero values are kept as given.
    /// </summary>
    public static readonly IPropertyDefinition<double?> PTACProperty =
    ModelBase.Property<BienArgus01AutoModel, double?>(x => x.PTAC);

    public double? PTAC
    {
      get { return GetValue(PTACProperty); }
      set { SetValue(PTACProperty, value); }
    }


    public static readonly IPropertyDefinition<int?> PuissanceFiscaleProperty =
        ModelBase.Property<BienArgus01AutoModel, int?>(x => x.PuissanceFiscale);

    public int? PuissanceFiscale
    {
      get { return GetValue(PuissanceFiscaleProperty); }
      set { SetValue(PuissanceFiscaleProperty, value); }
    }


    /// <summary>
    /// SuperBonus, EcotaxeEstBonus and PrimeCasse are independent flags. Setting one changes
    /// neither the others nor MontantSuperMalus or MontantEcotaxe.
    /// </summary>
    public static readonly IPropertyDefinition<bool> SuperBonusProperty =
    ModelBase.Property<BienArgus01AutoModel, bool>(x => x.SuperBonus);

    public bool SuperBonus
    {
      get { return GetValue(SuperBonusProperty); }
      set { SetValue(SuperBonusProperty, value); }
    }
    public static readonly IPropertyDefinition<string> UsageCodeProperty =
    ModelBase.Property<BienArgus01AutoModel, string>(x => x.UsageCode);

    public string UsageCode
    {
      get { return GetValue(UsageCodeProperty); }
      set { SetValue(UsageCodeProperty, value); }
    }

    /// <summary>
    /// ValeurArgus is a number and CleArgus, declared below, is a string. Neither is derived from
    /// the other in this class, so updating one leaves the other as it was.
    /// </summary>
    public static readonly IPropertyDefinition<double?> ValeurArgusProperty =
        ModelBase.Property<BienArgus01AutoModel, double?>(x => x.ValeurArgus);

    public double? ValeurArgus
    {
      get { return GetValue(ValeurArgusProperty); }
      set { SetValue(ValeurArgusProperty, value); }
    }

    public static readonly IPropertyDefinition<string> CleArgusProperty =
        ModelBase.Property<BienArgus01AutoModel, string>(x => x.CleArgus);

    public string CleArgus
    {
      get { return GetValue(CleArgusProperty); }
      set { SetValue(CleArgusProperty, value); }
    }

    /// <summary>
    /// #SPD_3560 b
    /// </summary>
    public static readonly IPropertyDefinition<double?> MontantPrixPublicProperty =
        ModelBase.Property<BienArgus01AutoModel, double?>(x => x.MontantPrixPublic);

    /// <summary>
    /// Another double? amount, kept apart from MontantPrixAchatTTC and FiltrePrixCatalogueTTC. A
    /// value written here does not change those properties.
    /// </summary>
    public double? MontantPrixPublic
    {
      get { return GetValue(MontantPrixPublicProperty); }
      set { SetValue(MontantPrixPublicProperty, value); }
    }

    /// <summary>
    /// #SPD_3560 a
    /// </summary>
    public static readonly IPropertyDefinition<string> ReferenceVehiculeProperty =
        ModelBase.Property<BienArgus01AutoModel, string>(x => x.ReferenceVehicule);

    /// <summary>
    /// A free string with no format or length check here, unlike the numeric codes in this class.
    /// </summary>
    public string ReferenceVehicule
    {
      get { return GetValue(ReferenceVehiculeProperty); }
      set { SetValue(ReferenceVehiculeProperty, value); }
    }

    #region MULTIRISQUE EBASE ET DATA

    /// <summary>
    /// NumeroSerie and ImmatriculationRecherche are strings stored apart from Immatriculation. A
    /// value set for search here does not overwrite the stored Immatriculation, and the reverse
    /// holds too.
    /// </summary>
    public static readonly IPropertyDefinition<string> NumeroSerieProperty =
        ModelBase.Property<BienArgus01AutoModel, string>(x => x.NumeroSerie);

    public string NumeroSerie
    {
      get { return GetValue(NumeroSerieProperty); }
      set { SetValue(NumeroSerieProperty, value); }
    }

    public static readonly IPropertyDefinition<string> ImmatriculationRechercheProperty =
        ModelBase.Property<BienArgus01AutoModel, string>(x => x.ImmatriculationRecherche);

    public string ImmatriculationRecherche
    {
      get { return GetValue(ImmatriculationRechercheProperty); }
      set { SetValue(ImmatriculationRechercheProperty, value); }
    }
   
    /// <summary>
    /// Kept as a plain string; this class neither parses it nor checks that it forms a valid URI,
    /// so any value, including null or empty, is stored as given.
    /// </summary>
    public static readonly IPropertyDefinition<string> UrlPhotoProperty =
    ModelBase.Property<BienArgus01AutoModel, string>(x => x.UrlPhoto);

    public string UrlPhoto
    {
      get { return GetValue(UrlPhotoProperty); }
      set { SetValue(UrlPhotoProperty, value); }
    }

    public static readonly IPropertyDefinition<bool> TvaApplicableProperty =
    ModelBase.Property<BienArgus01AutoModel, bool>(x => x.TvaApplicable);

    /// <summary>
    /// Like the other bool properties, this one reads back whatever default the inherited storage
    /// gives until it is first set.
    /// </summary>
    public bool TvaApplicable
    {
      get { return GetValue(TvaApplicableProperty); }
      set { SetValue(TvaApplicableProperty, value); }
    }
    #endregion
  }
}
