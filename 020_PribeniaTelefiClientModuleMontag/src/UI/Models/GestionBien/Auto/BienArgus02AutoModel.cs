using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionBien.Auto
{
    /// <summary>
    /// Modèle de saisie du bien : onglet Argus 2
    /// </summary>
    public class BienArgus02AutoModel : ModelAbstractBase
    {
        #region Ctor

        /// <summary>
        /// Contructeur du model
        /// </summary>
        public BienArgus02AutoModel()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        ///  Libellé de l'accessoire courant
        /// </summary>
        public string AccessoireCourantLibelle
        {
            // Every value is stored through its static property definition rather than a backing
            // field, so reads and writes go through the model framework's GetValue and SetValue.
            // Renaming a property means updating the matching lambda in its definition as well.
            get => GetValue(AccessoireCourantLibelleProperty);
            set => SetValue(AccessoireCourantLibelleProperty, value);
        }

        /// <summary>
        ///  Libellé de l'accessoire
        /// </summary>
        public string AccessoireLibelle
        {
            // This label is kept apart from AccessoireCourantLibelle. Writing one never changes
            // the other within this class.
            get => GetValue(AccessoireLibelleProperty);
            set => SetValue(AccessoireLibelleProperty, value);
        }

        /// <summary>
        ///  Montant de l'accessoire
        /// </summary>
        public double? AccessoireMontant
        {
            // Nullable, so an empty entry stays null instead of becoming 0. Code that sums amounts
            // must decide how to treat null before adding.
            get => GetValue(AccessoireMontantProperty);
            set => SetValue(AccessoireMontantProperty, value);
        }

        /// <summary>
        ///  Collection d'accessoires
        /// </summary>
        public BindableCollection<BienAccessoireModel> Accessoires
        {
            // The definition passes a factory that builds an empty BindableCollection, so this can
            // be read before any assignment. Assigning a new collection replaces the instance that
            // bindings point to, while Add and Remove change it in place.
            get => GetValue(AccessoiresProperty);
            set => SetValue(AccessoiresProperty, value);
        }

        /// <summary>
        ///  Détail du modèle (ligne 1)
        /// </summary>
        public string DetailModeleLigne1
        {
            // The four detail lines are independent strings. Nothing here splits or joins them, so
            // any length or wrapping rule is applied by whoever sets them.
            get => GetValue(DetailModeleLigne1Property);
            set => SetValue(DetailModeleLigne1Property, value);
        }

        /// <summary>
        ///  Détail du modèle (ligne 2)
        /// </summary>
        public string DetailModeleLigne2
        {
            get => GetValue(DetailModeleLigne2Property);
            set => SetValue(DetailModeleLigne2Property, value);
        }

        /// <summary>
        ///  Détail du modèle (ligne 3)
        /// </summary>
        public string DetailModeleLigne3
        {
            get => GetValue(DetailModeleLigne3Property);
            set => SetValue(DetailModeleLigne3Property, value);
        }

        /// <summary>
        ///  Détail du modèle (ligne 4)
        /// </summary>
        public string DetailModeleLigne4
        {
            get => GetValue(DetailModeleLigne4Property);
            set => SetValue(DetailModeleLigne4Property, value);
        }

        /// <summary>
        ///  Montant écotaxe
        /// </summary>
        public double? MontantEcotaxe
        {
            // Kept separate from the untaxed fee amounts. Nothing in this class adds it to a
            // total.
            get => GetValue(MontantEcotaxeProperty);
            set => SetValue(MontantEcotaxeProperty, value);
        }

        /// <summary>
        ///  Montant super malus
        /// </summary>
        public double? MontantSuperMalus
        {
            // Nullable like the other amounts: null means not entered, which is not the same as a
            // malus of zero.
            get => GetValue(MontantSuperMalusProperty);
            set => SetValue(MontantSuperMalusProperty, value);
        }

        /// <summary>
        ///  Montant accessoires HT
        /// </summary>
        public double? MontantAccessoiresHT
        {
            // The HT and TTC accessory totals are stored separately. Setting one never recomputes
            // the other here, so a caller that changes one must update both.
            get => GetValue(MontantAccessoiresHTProperty);
            set => SetValue(MontantAccessoiresHTProperty, value);
        }

        /// <summary>
        ///  Montant accessoires TTC
        /// </summary>
        public double? MontantAccessoiresTTC
        {
            // Holds whatever value it was given. No tax rate is applied inside the model.
            get => GetValue(MontantAccessoiresTTCProperty);
            set => SetValue(MontantAccessoiresTTCProperty, value);
        }

        /// <summary>
        ///  Montant frais non taxés autres
        /// </summary>
        public double? MontantFraisNonTaxesAutres
        {
            // One of the components shown next to MontantFraisNonTaxesTotal. The total is not
            // recalculated when this changes.
            get => GetValue(MontantFraisNonTaxesAutresProperty);
            set => SetValue(MontantFraisNonTaxesAutresProperty, value);
        }

        /// <summary>
        ///  Montant frais non taxés carburant
        /// </summary>
        public double? MontantFraisNonTaxesCarburant
        {
            // Nullable, so a fuel fee that was never entered stays null rather than 0.
            get => GetValue(MontantFraisNonTaxesCarburantProperty);
            set => SetValue(MontantFraisNonTaxesCarburantProperty, value);
        }

        /// <summary>
        ///  Montant frais carte grise
        /// </summary>
        public double? MontantFraisNonTaxesCarteGrise
        {
            // Stored alongside the other untaxed fees and follows the same rule: no automatic
            // roll-up into the total.
            get => GetValue(MontantFraisNonTaxesCarteGriseProperty);
            set => SetValue(MontantFraisNonTaxesCarteGriseProperty, value);
        }

        /// <summary>
        ///  Montant frais non taxés total
        /// </summary>
        public double? MontantFraisNonTaxesTotal
        {
            // Set from outside like any other value. With other fees of 10 and fuel of 20 and
            // registration of 30, it only shows 60 if a caller writes 60.
            get => GetValue(MontantFraisNonTaxesTotalProperty);
            set => SetValue(MontantFraisNonTaxesTotalProperty, value);
        }

        /// <summary>
        ///  Montant options HT
        /// </summary>
        public double? MontantOptionsHT
        {
            // The plain and discounted option amounts are four separate values. Changing
            // TauxRemise does not update them.
            get => GetValue(MontantOptionsHTProperty);
            set => SetValue(MontantOptionsHTProperty, value);
        }

        /// <summary>
        ///  Montant options remisées HT
        /// </summary>
        public double? MontantOptionsRemiseHT
        {
            // The discounted HT amount for the options. The class never derives it from
            // MontantOptionsHT.
            get => GetValue(MontantOptionsRemiseHTProperty);
            set => SetValue(MontantOptionsRemiseHTProperty, value);
        }

        /// <summary>
        ///  Montant options remisées TTC
        /// </summary>
        public double? MontantOptionsRemiseTTC
        {
            // The discounted TTC amount for the options, held in its own slot with no link to the
            // HT value.
            get => GetValue(MontantOptionsRemiseTTCProperty);
            set => SetValue(MontantOptionsRemiseTTCProperty, value);
        }

        /// <summary>
        ///  Montant options TTC
        /// </summary>
        public double? MontantOptionsTTC
        {
            // The TTC amount for the options. It is not computed from the selected options
            // collection.
            get => GetValue(MontantOptionsTTCProperty);
            set => SetValue(MontantOptionsTTCProperty, value);
        }

        /// <summary>
        ///  Montant prix public HT
        /// </summary>
        public double? MontantPrixPublicHT
        {
            // The public price pair. HT and TTC are written separately and have no built-in
            // consistency check.
            get => GetValue(MontantPrixPublicHTProperty);
            set => SetValue(MontantPrixPublicHTProperty, value);
        }

        /// <summary>
        ///  Montant prix public TTC
        /// </summary>
        public double? MontantPrixPublicTTC
        {
            // Not derived from MontantPrixPublicHT. Both must be set for them to agree.
            get => GetValue(MontantPrixPublicTTCProperty);
            set => SetValue(MontantPrixPublicTTCProperty, value);
        }

        /// <summary>
        ///  Montant prix remisé HT
        /// </summary>
        public double? MontantPrixRemiseHT
        {
            // The discounted price. Any relation to the public price and TauxRemise is maintained
            // outside this class.
            get => GetValue(MontantPrixRemiseHTProperty);
            set => SetValue(MontantPrixRemiseHTProperty, value);
        }

        /// <summary>
        ///  Montant prix remisé TTC
        /// </summary>
        public double? MontantPrixRemiseTTC
        {
            // TTC counterpart of MontantPrixRemiseHT, stored on its own.
            get => GetValue(MontantPrixRemiseTTCProperty);
            set => SetValue(MontantPrixRemiseTTCProperty, value);
        }

        /// <summary>
        ///  Montant prix total HT
        /// </summary>
        public double? MontantPrixTotalHT
        {
            // The total price is a plain stored value. Setting parts of the price does not refresh
            // it.
            get => GetValue(MontantPrixTotalHTProperty);
            set => SetValue(MontantPrixTotalHTProperty, value);
        }

        /// <summary>
        ///  Montant prix total TTC
        /// </summary>
        public double? MontantPrixTotalTTC
        {
            // Needs its own update whenever the HT total or the taxes change.
            get => GetValue(MontantPrixTotalTTCProperty);
            set => SetValue(MontantPrixTotalTTCProperty, value);
        }

        /// <summary>
        ///  Montant remise HT
        /// </summary>
        public double? MontantRemiseHT
        {
            // The discount amount is kept separately from TauxRemise. Setting one leaves the other
            // as it was.
            get => GetValue(MontantRemiseHTProperty);
            set => SetValue(MontantRemiseHTProperty, value);
        }

        /// <summary>
        ///  Montant remise TTC
        /// </summary>
        public double? MontantRemiseTTC
        {
            // TTC discount amount, independent of the HT one.
            get => GetValue(MontantRemiseTTCProperty);
            set => SetValue(MontantRemiseTTCProperty, value);
        }

        /// <summary>
        ///  Libellé de l'option
        /// </summary>
        public string OptionLibelle
        {
            // The label and amount of the option being entered, apart from the selected options
            // list. Adding it to the list is done by a caller.
            get => GetValue(OptionLibelleProperty);
            set => SetValue(OptionLibelleProperty, value);
        }

        /// <summary>
        ///  Montant de l'option courante
        /// </summary>
        public double? OptionMontant
        {
            // Nullable. A cleared input leaves it at null.
            get => GetValue(OptionMontantProperty);
            set => SetValue(OptionMontantProperty, value);
        }

        /// <summary>
        ///  Code de l'option sélectionnable courante
        /// </summary>
        public long? OptionSelectionnableCouranteCode
        {
            // Holds a code of the long type, like BienOptionModel.Code. Null means no option is
            // picked.
            get => GetValue(OptionSelectionnableCouranteCodeProperty);
            set => SetValue(OptionSelectionnableCouranteCodeProperty, value);
        }

        /// <summary>
        ///  Option sélectionnée courante
        /// </summary>
        public BienOptionModel OptionSelectionneeCourante
        {
            // May be null when nothing is selected. Callers must check before reading its members.
            get => GetValue(OptionSelectionneeCouranteProperty);
            set => SetValue(OptionSelectionneeCouranteProperty, value);
        }

        /// <summary>
        ///  Liste des options sélectionnables
        /// </summary>
        public BindableCollection<BienOptionModel> OptionsSelectionnables
        {
            // Created empty by its definition's factory, so it is never null before the first
            // assignment.
            get => GetValue(OptionsSelectionnablesProperty);
            set => SetValue(OptionsSelectionnablesProperty, value);
        }

        /// <summary>
        ///  Liste des options sélectionnées
        /// </summary>
        public BindableCollection<BienOptionModel> OptionsSelectionnees
        {
            // Also created empty by its definition's factory. The same BienOptionModel instance
            // can appear in both lists, because nothing here prevents it.
            get => GetValue(OptionsSelectionneesProperty);
            set => SetValue(OptionsSelectionneesProperty, value);
        }

        /// <summary>
        ///  P.T.A.C.
        /// </summary>
        public double? PTAC
        {
            // Nullable, so a missing weight stays null rather than 0.
            get => GetValue(PTACProperty);
            set => SetValue(PTACProperty, value);
        }

        /// <summary>
        ///  Super-bonus
        /// </summary>
        public bool SuperBonus
        {
            // A non-nullable bool, so it starts false and cannot mean "not entered".
            get => GetValue(SuperBonusProperty);
            set => SetValue(SuperBonusProperty, value);
        }

        /// <summary>
        ///  Taux de remise
        /// </summary>
        public double? TauxRemise
        {
            // Nullable rate. None of the amounts in this class are derived from it.
            get => GetValue(TauxRemiseProperty);
            set => SetValue(TauxRemiseProperty, value);
        }
        #endregion

        #region core
        /// <summary>
        /// PropertyDefinition : Libellé accessoire courant
        /// </summary>
        public static readonly IPropertyDefinition<string> AccessoireCourantLibelleProperty = Property<BienArgus02AutoModel, string>(x => x.AccessoireCourantLibelle);

        /// <summary>
        /// PropertyDefinition : Libellé accessoire
        /// </summary>
        public static readonly IPropertyDefinition<string> AccessoireLibelleProperty = Property<BienArgus02AutoModel, string>(x => x.AccessoireLibelle);

        /// <summary>
        /// PropertyDefinition : Montant accessoire
        /// </summary>
        public static readonly IPropertyDefinition<double?> AccessoireMontantProperty = Property<BienArgus02AutoModel, double?>(x => x.AccessoireMontant);

        /// <summary>
        /// PropertyDefinition : Collection d'accessoires
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<BienAccessoireModel>> AccessoiresProperty = Property<BienArgus02AutoModel, BindableCollection<BienAccessoireModel>>(x => x.Accessoires, () => new BindableCollection<BienAccessoireModel>());

        /// <summary>
        /// PropertyDefinition : Détail du modèle (ligne 1)
        /// </summary>
        public static readonly IPropertyDefinition<string> DetailModeleLigne1Property = Property<BienArgus02AutoModel, string>(x => x.DetailModeleLigne1);

        /// <summary>
        /// PropertyDefinition : Détail du modèle (ligne 2)
        /// </summary>
        public static readonly IPropertyDefinition<string> DetailModeleLigne2Property = Property<BienArgus02AutoModel, string>(x => x.DetailModeleLigne2);

        /// <summary>
        /// PropertyDefinition : Détail du modèle (ligne 3)
        /// </summary>
        public static readonly IPropertyDefinition<string> DetailModeleLigne3Property = Property<BienArgus02AutoModel, string>(x => x.DetailModeleLigne3);

        /// <summary>
        /// PropertyDefinition : Détail du modèle (ligne 4)
        /// </summary>
        public static readonly IPropertyDefinition<string> DetailModeleLigne4Property = Property<BienArgus02AutoModel, string>(x => x.DetailModeleLigne4);

        /// <summary>
        /// PropertyDefinition : Montant écotaxe
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantEcotaxeProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantEcotaxe);

        /// <summary>
        /// PropertyDefinition : Montant super malus
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantSuperMalusProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantSuperMalus);

        /// <summary>
        /// PropertyDefinition : Montant accessoires HT
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantAccessoiresHTProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantAccessoiresHT);

        /// <summary>
        /// PropertyDefinition : Montant accessoires TTC
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantAccessoiresTTCProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantAccessoiresTTC);

        /// <summary>
        /// PropertyDefinition : Montant frais non taxés autres
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantFraisNonTaxesAutresProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantFraisNonTaxesAutres);

        /// <summary>
        /// PropertyDefinition : Montant frais non taxés carburant
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantFraisNonTaxesCarburantProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantFraisNonTaxesCarburant);

        /// <summary>
        /// PropertyDefinition : Montant frais carte grise
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantFraisNonTaxesCarteGriseProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantFraisNonTaxesCarteGrise);

        /// <summary>
        /// PropertyDefinition : Montant frais non taxés total
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantFraisNonTaxesTotalProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantFraisNonTaxesTotal);

        /// <summary>
        /// PropertyDefinition : Montant options HT
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantOptionsHTProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantOptionsHT);

        /// <summary>
        /// PropertyDefinition : Montant options remisées HT
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantOptionsRemiseHTProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantOptionsRemiseHT);

        /// <summary>
        /// PropertyDefinition : Montant options remisées TTC
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantOptionsRemiseTTCProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantOptionsRemiseTTC);

        /// <summary>
        /// PropertyDefinition : Montant options TTC
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantOptionsTTCProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantOptionsTTC);

        /// <summary>
        /// PropertyDefinition : Montant prix public HT
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantPrixPublicHTProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantPrixPublicHT);

        /// <summary>
        /// PropertyDefinition : Montant prix public TTC
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantPrixPublicTTCProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantPrixPublicTTC);

        /// <summary>
        /// PropertyDefinition : Montant prix remisé HT
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantPrixRemiseHTProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantPrixRemiseHT);

        /// <summary>
        /// PropertyDefinition : Montant prix remisé TTC
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantPrixRemiseTTCProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantPrixRemiseTTC);

        /// <summary>
        /// PropertyDefinition : Montant prix total HT
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantPrixTotalHTProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantPrixTotalHT);

        /// <summary>
        /// PropertyDefinition : Montant prix total TTC
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantPrixTotalTTCProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantPrixTotalTTC);

        /// <summary>
        /// PropertyDefinition : Montant remise HT
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantRemiseHTProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantRemiseHT);

        /// <summary>
        /// PropertyDefinition : Montant remise TTC
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantRemiseTTCProperty = Property<BienArgus02AutoModel, double?>(x => x.MontantRemiseTTC);

        /// <summary>
        /// PropertyDefinition : Libellé option
        /// </summary>
        public static readonly IPropertyDefinition<string> OptionLibelleProperty = Property<BienArgus02AutoModel, string>(x => x.OptionLibelle);

        /// <summary>
        /// PropertyDefinition : Montant option courante
        /// </summary>
        public static readonly IPropertyDefinition<double?> OptionMontantProperty = Property<BienArgus02AutoModel, double?>(x => x.OptionMontant);

        /// <summary>
        /// PropertyDefinition : Code de l'option sélectionnable courante
        /// </summary>
        public static readonly IPropertyDefinition<long?> OptionSelectionnableCouranteCodeProperty = Property<BienArgus02AutoModel, long?>(x => x.OptionSelectionnableCouranteCode);

        /// <summary>
        /// PropertyDefinition : Liste des options sélectionnables
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<BienOptionModel>> OptionsSelectionnablesProperty = Property<BienArgus02AutoModel, BindableCollection<BienOptionModel>>(x => x.OptionsSelectionnables, () => new BindableCollection<BienOptionModel>());

        /// <summary>
        /// PropertyDefinition : Liste des options sélectionnées
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<BienOptionModel>> OptionsSelectionneesProperty = Property<BienArgus02AutoModel, BindableCollection<BienOptionModel>>(x => x.OptionsSelectionnees, () => new BindableCollection<BienOptionModel>());

        /// <summary>
        /// PropertyDefinition : Option courante
        /// </summary>
        public static readonly IPropertyDefinition<BienOptionModel> OptionSelectionneeCouranteProperty = Property<BienArgus02AutoModel, BienOptionModel>(x => x.OptionSelectionneeCourante);

        /// <summary>
        /// PropertyDefinition : P.T.A.C.
        /// </summary>
        public static readonly IPropertyDefinition<double?> PTACProperty = Property<BienArgus02AutoModel, double?>(x => x.PTAC);

        /// <summary>
        /// PropertyDefinition : Super-bonus
        /// </summary>
        public static readonly IPropertyDefinition<bool> SuperBonusProperty = Property<BienArgus02AutoModel, bool>(x => x.SuperBonus);

        /// <summary>
        /// PropertyDefinition : Taux de remise
        /// </summary>
        public static readonly IPropertyDefinition<double?> TauxRemiseProperty = Property<BienArgus02AutoModel, double?>(x => x.TauxRemise);
        #endregion
    }
}
