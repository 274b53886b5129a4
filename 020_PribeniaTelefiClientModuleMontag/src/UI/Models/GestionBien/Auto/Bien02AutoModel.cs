/*
 * Holds a set of bindable values for a view: text labels, nullable amounts grouped in HT and TTC
 * pairs, a nullable long code, a discount rate, a bool flag, and three collections, two of which
 * have a matching current-item slot. Each public property is paired with a static
 * IPropertyDefinition registered through Property<Bien02AutoModel, T>. Its getter and setter only
 * forward to GetValue and SetValue with that definition, so storage and change handling live in
 * ModelAbstractBase and the model framework. No property here is computed from another, so totals,
 * rates and current selections hold whatever callers assign.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Auto
{
   public class Bien02AutoModel : ModelAbstractBase
   {
      #region Programmeur - Personnalisation

      #region Constructeur

      #endregion

      #region Méthodes

      #endregion

      #endregion

      #region Modèles

      #endregion

      #region Propriétés

      #region Generated

      /// <summary>
      /// The definition is static, so it is created once for the type and shared by every instance.
      /// The lambda names the property by expression rather than by string, so renaming the
      /// property keeps the definition in step. Unlike the collection properties below, no default
      /// factory is passed.
      /// </summary>
      public static readonly IPropertyDefinition<string> AccessoireCourantLibelleProperty =
         Property<Bien02AutoModel, string>(x => x.AccessoireCourantLibelle);

      public string AccessoireCourantLibelle
      {
         // Reads go through the definition instead of a backing field. A plain field would bypass
         // whatever tracking the base class does in GetValue and SetValue, and this holds for
         // every property in the class.
         get => GetValue(AccessoireCourantLibelleProperty);
         set => SetValue(AccessoireCourantLibelleProperty, value);
      }

      public static readonly IPropertyDefinition<string> AccessoireLibelleProperty =
         Property<Bien02AutoModel, string>(x => x.AccessoireLibelle);

      public string AccessoireLibelle
      {
         get => GetValue(AccessoireLibelleProperty);
         set => SetValue(AccessoireLibelleProperty, value);
      }

      /// <summary>
      /// The nullable double lets "no amount entered" stay distinct from an amount of 0.
      /// </summary>
      public static readonly IPropertyDefinition<double?> AccessoireMontantProperty =
         Property<Bien02AutoModel, double?>(x => x.AccessoireMontant);

      public double? AccessoireMontant
      {
         get => GetValue(AccessoireMontantProperty);
         set => SetValue(AccessoireMontantProperty, value);
      }

      /// <summary>
      /// The second argument is a factory. Each call returns a new BindableCollection, so instances
      /// do not share one list the way a single static instance would.
      /// </summary>
      public static readonly IPropertyDefinition<BindableCollection<BienAccessoireModel>> AccessoiresProperty =
         Property<Bien02AutoModel, BindableCollection<BienAccessoireModel>>(
            x => x.Accessoires, () => new BindableCollection<BienAccessoireModel>());

      /// <summary>
      /// Adding or removing items changes the collection's contents without calling SetValue. Only
      /// assigning a whole new collection goes through the setter.
      /// </summary>
      public BindableCollection<BienAccessoireModel> Accessoires
      {
         get => GetValue(AccessoiresProperty);
         set => SetValue(AccessoiresProperty, value);
      }

      /// <summary>
      /// The four DetailModeleLigne strings are independent. Nothing here joins them, orders them
      /// or limits their length.
      /// </summary>
      public static readonly IPropertyDefinition<string> DetailModeleLigne1Property =
         Property<Bien02AutoModel, string>(x => x.DetailModeleLigne1);

      public string DetailModeleLigne1
      {
         get => GetValue(DetailModeleLigne1Property);
         set => SetValue(DetailModeleLigne1Property, value);
      }

      public static readonly IPropertyDefinition<string> DetailModeleLigne2Property =
         Property<Bien02AutoModel, string>(x => x.DetailModeleLigne2);

      public string DetailModeleLigne2
      {
         get => GetValue(DetailModeleLigne2Property);
         set => SetValue(DetailModeleLigne2Property, value);
      }

      public static readonly IPropertyDefinition<string> DetailModeleLigne3Property =
         Property<Bien02AutoModel, string>(x => x.DetailModeleLigne3);

      public string DetailModeleLigne3
      {
         get => GetValue(DetailModeleLigne3Property);
         set => SetValue(DetailModeleLigne3Property, value);
      }

      public static readonly IPropertyDefinition<string> DetailModeleLigne4Property =
         Property<Bien02AutoModel, string>(x => x.DetailModeleLigne4);

      public string DetailModeleLigne4
      {
         get => GetValue(DetailModeleLigne4Property);
         set => SetValue(DetailModeleLigne4Property, value);
      }

      /// <summary>
      /// The accessory amounts are stored, not derived. Nothing in this class sums Accessoires into
      /// MontantAccessoiresHT or MontantAccessoiresTTC, so they stay as last assigned when the
      /// collection changes.
      /// </summary>
      public static readonly IPropertyDefinition<double?> MontantAccessoiresHTProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantAccessoiresHT);

      public double? MontantAccessoiresHT
      {
         get => GetValue(MontantAccessoiresHTProperty);
         set => SetValue(MontantAccessoiresHTProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantAccessoiresTTCProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantAccessoiresTTC);

      public double? MontantAccessoiresTTC
      {
         get => GetValue(MontantAccessoiresTTCProperty);
         set => SetValue(MontantAccessoiresTTCProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantFraisNonTaxesAutresProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantFraisNonTaxesAutres);

      public double? MontantFraisNonTaxesAutres
      {
         get => GetValue(MontantFraisNonTaxesAutresProperty);
         set => SetValue(MontantFraisNonTaxesAutresProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantFraisNonTaxesCarburantProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantFraisNonTaxesCarburant);

      public double? MontantFraisNonTaxesCarburant
      {
         get => GetValue(MontantFraisNonTaxesCarburantProperty);
         set => SetValue(MontantFraisNonTaxesCarburantProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantFraisNonTaxesCarteGriseProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantFraisNonTaxesCarteGrise);

      public double? MontantFraisNonTaxesCarteGrise
      {
         get => GetValue(MontantFraisNonTaxesCarteGriseProperty);
         set => SetValue(MontantFraisNonTaxesCarteGriseProperty, value);
      }

      /// <summary>
      /// The total is not recomputed from the three fee properties. For example, Carburant 50,
      /// CarteGrise 200 and Autres 30 leave MontantFraisNonTaxesTotal unchanged unless other code
      /// sets it to 280.
      /// </summary>
      public static readonly IPropertyDefinition<double?> MontantFraisNonTaxesTotalProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantFraisNonTaxesTotal);

      public double? MontantFraisNonTaxesTotal
      {
         get => GetValue(MontantFraisNonTaxesTotalProperty);
         set => SetValue(MontantFraisNonTaxesTotalProperty, value);
      }

      /// <summary>
      /// Each HT and TTC pair is held as two separate values. No rate is applied here, so setting
      /// MontantOptionsHT leaves MontantOptionsTTC untouched.
      /// </summary>
      public static readonly IPropertyDefinition<double?> MontantOptionsHTProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantOptionsHT);

      public double? MontantOptionsHT
      {
         get => GetValue(MontantOptionsHTProperty);
         set => SetValue(MontantOptionsHTProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantOptionsRemiseHTProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantOptionsRemiseHT);

      public double? MontantOptionsRemiseHT
      {
         get => GetValue(MontantOptionsRemiseHTProperty);
         set => SetValue(MontantOptionsRemiseHTProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantOptionsRemiseTTCProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantOptionsRemiseTTC);

      public double? MontantOptionsRemiseTTC
      {
         get => GetValue(MontantOptionsRemiseTTCProperty);
         set => SetValue(MontantOptionsRemiseTTCProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantOptionsTTCProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantOptionsTTC);

      public double? MontantOptionsTTC
      {
         get => GetValue(MontantOptionsTTCProperty);
         set => SetValue(MontantOptionsTTCProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantPrixPublicHTProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantPrixPublicHT);

      public double? MontantPrixPublicHT
      {
         get => GetValue(MontantPrixPublicHTProperty);
         set => SetValue(MontantPrixPublicHTProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantPrixPublicTTCProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantPrixPublicTTC);

      public double? MontantPrixPublicTTC
      {
         get => GetValue(MontantPrixPublicTTCProperty);
         set => SetValue(MontantPrixPublicTTCProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantPrixRemiseHTProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantPrixRemiseHT);

      public double? MontantPrixRemiseHT
      {
         get => GetValue(MontantPrixRemiseHTProperty);
         set => SetValue(MontantPrixRemiseHTProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantPrixRemiseTTCProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantPrixRemiseTTC);

      public double? MontantPrixRemiseTTC
      {
         get => GetValue(MontantPrixRemiseTTCProperty);
         set => SetValue(MontantPrixRemiseTTCProperty, value);
      }

      /// <summary>
      /// The price totals sit beside the public price and discount amounts but are not calculated
      /// from them in this class.
      /// </summary>
      public static readonly IPropertyDefinition<double?> MontantPrixTotalHTProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantPrixTotalHT);

      public double? MontantPrixTotalHT
      {
         get => GetValue(MontantPrixTotalHTProperty);
         set => SetValue(MontantPrixTotalHTProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantPrixTotalTTCProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantPrixTotalTTC);

      public double? MontantPrixTotalTTC
      {
         get => GetValue(MontantPrixTotalTTCProperty);
         set => SetValue(MontantPrixTotalTTCProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantRemiseHTProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantRemiseHT);

      public double? MontantRemiseHT
      {
         get => GetValue(MontantRemiseHTProperty);
         set => SetValue(MontantRemiseHTProperty, value);
      }

      public static readonly IPropertyDefinition<double?> MontantRemiseTTCProperty =
         Property<Bien02AutoModel, double?>(x => x.MontantRemiseTTC);

      public double? MontantRemiseTTC
      {
         get => GetValue(MontantRemiseTTCProperty);
         set => SetValue(MontantRemiseTTCProperty, value);
      }

      /// <summary>
      /// OptionLibelle and OptionMontant hold a single label and amount outside both option
      /// collections. Nothing here adds them to a collection.
      /// </summary>
      public static readonly IPropertyDefinition<string> OptionLibelleProperty =
         Property<Bien02AutoModel, string>(x => x.OptionLibelle);

      public string OptionLibelle
      {
         get => GetValue(OptionLibelleProperty);
         set => SetValue(OptionLibelleProperty, value);
      }

      public static readonly IPropertyDefinition<double?> OptionMontantProperty =
         Property<Bien02AutoModel, double?>(x => x.OptionMontant);

      public double? OptionMontant
      {
         get => GetValue(OptionMontantProperty);
         set => SetValue(OptionMontantProperty, value);
      }

      /// <summary>
      /// The current selectable option is tracked by a long code, while the current selected option
      /// is tracked by object reference. Nothing here checks that this code matches an item in
      /// OptionsSelectionnables.
      /// </summary>
      public static readonly IPropertyDefinition<long?> OptionSelectionnableCouranteCodeProperty =
         Property<Bien02AutoModel, long?>(x => x.OptionSelectionnableCouranteCode);

      public long? OptionSelectionnableCouranteCode
      {
         get => GetValue(OptionSelectionnableCouranteCodeProperty);
         set => SetValue(OptionSelectionnableCouranteCodeProperty, value);
      }

      /// <summary>
      /// The selectable and selected lists share one item type, and each has its own factory.
      /// Nothing here moves items between them or stops the same BienOptionModel from appearing in
      /// both.
      /// </summary>
      public static readonly IPropertyDefinition<BindableCollection<BienOptionModel>> OptionsSelectionnablesProperty =
         Property<Bien02AutoModel, BindableCollection<BienOptionModel>>(
            x => x.OptionsSelectionnables, () => new BindableCollection<BienOptionModel>());

      public BindableCollection<BienOptionModel> OptionsSelectionnables
      {
         get => GetValue(OptionsSelectionnablesProperty);
         set => SetValue(OptionsSelectionnablesProperty, value);
      }

      public static readonly IPropertyDefinition<BindableCollection<BienOptionModel>> OptionsSelectionneesProperty =
         Property<Bien02AutoModel, BindableCollection<BienOptionModel>>(
            x => x.OptionsSelectionnees, () => new BindableCollection<BienOptionModel>());

      public BindableCollection<BienOptionModel> OptionsSelectionnees
      {
         get => GetValue(OptionsSelectionneesProperty);
         set => SetValue(OptionsSelectionneesProperty, value);
      }

      /// <summary>
      /// The reference is not checked for membership in OptionsSelectionnees, so it can point to an
      /// item the list no longer holds.
      /// </summary>
      public static readonly IPropertyDefinition<BienOptionModel> OptionSelectionneeCouranteProperty =
         Property<Bien02AutoModel, BienOptionModel>(x => x.OptionSelectionneeCourante);

      public BienOptionModel OptionSelectionneeCourante
      {
         get => GetValue(OptionSelectionneeCouranteProperty);
         set => SetValue(OptionSelectionneeCouranteProperty, value);
      }

      public static readonly IPropertyDefinition<double?> PTACProperty =
         Property<Bien02AutoModel, double?>(x => x.PTAC);

      public double? PTAC
      {
         get => GetValue(PTACProperty);
         set => SetValue(PTACProperty, value);
      }

      /// <summary>
      /// Unlike most properties here, this one is a non-nullable bool, so it has no unset state.
      /// </summary>
      public static readonly IPropertyDefinition<bool> SuperBonusProperty =
         Property<Bien02AutoModel, bool>(x => x.SuperBonus);

      public bool SuperBonus
      {
         get => GetValue(SuperBonusProperty);
         set => SetValue(SuperBonusProperty, value);
      }

      /// <summary>
      /// The rate is stored next to the discount amounts, but none of those amounts is computed
      /// from it here.
      /// </summary>
      public static readonly IPropertyDefinition<double?> TauxRemiseProperty =
          Property<Bien02AutoModel, double?>(x => x.TauxRemise);

      public double? TauxRemise
      {
         get => GetValue(TauxRemiseProperty);
         set => SetValue(TauxRemiseProperty, value);
      }

      #endregion
      #endregion
   }
}
