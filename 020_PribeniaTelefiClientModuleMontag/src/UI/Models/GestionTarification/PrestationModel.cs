/*
 * Holds one benefit offered on the Tarification02 screen as bindable values with no logic of its
 * own: its choice lists, its current selections, its amounts and its optional sub-benefits. Each
 * value is registered once as a static property definition and read or written through the base
 * class's GetValue and SetValue. The data therefore sits in a per-instance store keyed by those
 * definitions, not in fields. Each choice list, the flag saying whether it applies and the code
 * picked from it are separate values, and nothing here keeps them consistent.
 * PrestationsOptionnelles holds further PrestationModel instances, so benefits form a tree.
 */
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification
{
    /// <summary>
    /// Une prestation (assurance ou service) proposée à l'écran Tarification02 : ses listes de choix (couvertures,
    /// franchises, garanties, niveaux de prix, tranches d'âge), ses choix en cours, ses montants et ses options.
    /// </summary>
    public class PrestationModel : ModelAbstractBase
    {
        /// <summary>
        /// The static definitions are built once for the type, before any instance exists, and
        /// every instance shares them as keys into its own store. The lambda names the property as
        /// an expression rather than a string, so renaming the property with a refactoring tool
        /// keeps the definition and the accessor in step.
        /// </summary>
        public static readonly IPropertyDefinition<string> CodeProperty = Property<PrestationModel, string>(x => x.Code);

        /// <summary>
        /// The application-type code and its label are stored side by side, and setting one never
        /// updates the other.
        /// </summary>
        public static readonly IPropertyDefinition<string> TypeApplicationPrestationCodeProperty = Property<PrestationModel, string>(x => x.TypeApplicationPrestationCode);

        public static readonly IPropertyDefinition<string> TypeApplicationPrestationLibelleProperty = Property<PrestationModel, string>(x => x.TypeApplicationPrestationLibelle);

        public static readonly IPropertyDefinition<string> LibelleProperty = Property<PrestationModel, string>(x => x.Libelle);

        /// <summary>
        /// Holds one text for the optional benefits that are selected. It is its own stored value
        /// and is not built here from PrestationsOptionnelles, so it keeps its last assigned text
        /// when selections inside that collection change.
        /// </summary>
        public static readonly IPropertyDefinition<string> LibellePrestationsOptionnellesSelectionneesProperty = Property<PrestationModel, string>(x => x.LibellePrestationsOptionnellesSelectionnees);

        public static readonly IPropertyDefinition<string> CommentaireProperty = Property<PrestationModel, string>(x => x.Commentaire);

        /// <summary>
        /// Each of the five choice lists (coverages, deductibles, guarantees, price levels, age
        /// brackets) is modelled as a flag, a list and a selected code, all stored separately. The
        /// flag is not derived from the list, so a list with items can sit under a false flag, and
        /// an empty list under a true one.
        /// </summary>
        public static readonly IPropertyDefinition<bool> ACouvertureProperty = Property<PrestationModel, bool>(x => x.ACouverture);

        /// <summary>
        /// The code chosen from this list is kept in CouvertureCodeSelectionnee, not in the list.
        /// Deductibles, guarantees and age brackets follow the same pattern with Pair&lt;string,
        /// string&gt; items.
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> CouverturesProperty = Property<PrestationModel, BindableCollection<Pair<string, string>>>(x => x.Couvertures);

        public static readonly IPropertyDefinition<bool> AFranchiseProperty = Property<PrestationModel, bool>(x => x.AFranchise);

        public static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> FranchisesProperty = Property<PrestationModel, BindableCollection<Pair<string, string>>>(x => x.Franchises);

        public static readonly IPropertyDefinition<bool> AGarantieProperty = Property<PrestationModel, bool>(x => x.AGarantie);

        public static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> GarantiesProperty = Property<PrestationModel, BindableCollection<Pair<string, string>>>(x => x.Garanties);

        public static readonly IPropertyDefinition<bool> ANiveauPrixProperty = Property<PrestationModel, bool>(x => x.ANiveauPrix);

        /// <summary>
        /// Price levels are the only choice list here with their own item type, NiveauPrixModel,
        /// instead of plain string pairs.
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<NiveauPrixModel>> NiveauxPrixProperty = Property<PrestationModel, BindableCollection<NiveauPrixModel>>(x => x.NiveauxPrix);

        /// <summary>
        /// This flag is separate from ANiveauPrix: one records that price levels exist, the other
        /// whether one may be picked. The two can be set independently.
        /// </summary>
        public static readonly IPropertyDefinition<bool> NiveauPrixPeutSelectionneProperty = Property<PrestationModel, bool>(x => x.NiveauPrixPeutSelectionne);

        public static readonly IPropertyDefinition<bool> ATrancheAgeProperty = Property<PrestationModel, bool>(x => x.ATrancheAge);

        public static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> TranchesAgeProperty = Property<PrestationModel, BindableCollection<Pair<string, string>>>(x => x.TranchesAge);

        public static readonly IPropertyDefinition<bool> APrestationOptionnelleProperty = Property<PrestationModel, bool>(x => x.APrestationOptionnelle);

        /// <summary>
        /// The list refers back to this class: each optional benefit is a full PrestationModel with
        /// its own lists, selections and optional benefits. Code that walks it must therefore
        /// handle any depth.
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<PrestationModel>> PrestationsOptionnellesProperty = Property<PrestationModel, BindableCollection<PrestationModel>>(x => x.PrestationsOptionnelles);

        public static readonly IPropertyDefinition<bool> EstUneAssuranceDePersonneProperty = Property<PrestationModel, bool>(x => x.EstUneAssuranceDePersonne);

        public static readonly IPropertyDefinition<bool> EstObligatoireProperty = Property<PrestationModel, bool>(x => x.EstObligatoire);

        /// <summary>
        /// EstObligatoire and EstSelectionnee are independent booleans. This class does not force a
        /// mandatory benefit to be selected, nor stop one from being deselected.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstSelectionneeProperty = Property<PrestationModel, bool>(x => x.EstSelectionnee);

        public static readonly IPropertyDefinition<bool> EstPackagePrestasProperty = Property<PrestationModel, bool>(x => x.EstPackagePrestas);

        /// <summary>
        /// The tax-inclusive and tax-exclusive amounts are two doubles with no conversion between
        /// them, so setting one leaves the other as it was. Being non-nullable, neither can express
        /// that no amount exists, only zero.
        /// </summary>
        public static readonly IPropertyDefinition<double> MontantPrestationTTCProperty = Property<PrestationModel, double>(x => x.MontantPrestationTTC);

        public static readonly IPropertyDefinition<double> MontantPrestationHTProperty = Property<PrestationModel, double>(x => x.MontantPrestationHT);

        /// <summary>
        /// Selected codes are plain strings. Nothing checks that a code appears in the matching
        /// list, so replacing a list keeps whatever code was stored before, whether or not it is
        /// still among the items.
        /// </summary>
        public static readonly IPropertyDefinition<string> CouvertureCodeSelectionneeProperty = Property<PrestationModel, string>(x => x.CouvertureCodeSelectionnee);

        public static readonly IPropertyDefinition<string> FranchiseCodeSelectionneeProperty = Property<PrestationModel, string>(x => x.FranchiseCodeSelectionnee);

        public static readonly IPropertyDefinition<string> GarantieCodeSelectionneeProperty = Property<PrestationModel, string>(x => x.GarantieCodeSelectionnee);

        public static readonly IPropertyDefinition<string> NiveauPrixCodeSelectionneProperty = Property<PrestationModel, string>(x => x.NiveauPrixCodeSelectionne);

        public static readonly IPropertyDefinition<string> TrancheAgeCodeSelectionneeProperty = Property<PrestationModel, string>(x => x.TrancheAgeCodeSelectionnee);

        /// <summary>
        /// This flag is only stored. No setter in this class refuses a change to
        /// TrancheAgeCodeSelectionnee when it is false, so any such restriction depends on whatever
        /// reads the flag.
        /// </summary>
        public static readonly IPropertyDefinition<bool> PeutModifierTrancheAgeSelectionneeProperty = Property<PrestationModel, bool>(x => x.PeutModifierTrancheAgeSelectionnee);

        /// <summary>
        /// Every accessor below is a pass-through. The getter returns the value stored for its
        /// static definition, and the setter hands the new value to SetValue. Any change tracking
        /// or notification the base class performs therefore happens there, identically for each
        /// property.
        /// </summary>
        public string Code
        {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }

        public string TypeApplicationPrestationCode
        {
            get { return GetValue(TypeApplicationPrestationCodeProperty); }
            set { SetValue(TypeApplicationPrestationCodeProperty, value); }
        }

        public string TypeApplicationPrestationLibelle
        {
            get { return GetValue(TypeApplicationPrestationLibelleProperty); }
            set { SetValue(TypeApplicationPrestationLibelleProperty, value); }
        }

        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        public string LibellePrestationsOptionnellesSelectionnees
        {
            get { return GetValue(LibellePrestationsOptionnellesSelectionneesProperty); }
            set { SetValue(LibellePrestationsOptionnellesSelectionneesProperty, value); }
        }

        public string Commentaire
        {
            get { return GetValue(CommentaireProperty); }
            set { SetValue(CommentaireProperty, value); }
        }

        public bool ACouverture
        {
            get { return GetValue(ACouvertureProperty); }
            set { SetValue(ACouvertureProperty, value); }
        }

        /// <summary>
        /// Assigning a new collection replaces the stored reference through SetValue. Adding or
        /// removing items instead changes the same BindableCollection in place without calling this
        /// setter, and is reported only by the collection's own change events.
        /// </summary>
        public BindableCollection<Pair<string, string>> Couvertures
        {
            get { return GetValue(CouverturesProperty); }
            set { SetValue(CouverturesProperty, value); }
        }

        public bool AFranchise
        {
            get { return GetValue(AFranchiseProperty); }
            set { SetValue(AFranchiseProperty, value); }
        }

        public BindableCollection<Pair<string, string>> Franchises
        {
            get { return GetValue(FranchisesProperty); }
            set { SetValue(FranchisesProperty, value); }
        }

        public bool AGarantie
        {
            get { return GetValue(AGarantieProperty); }
            set { SetValue(AGarantieProperty, value); }
        }

        public BindableCollection<Pair<string, string>> Garanties
        {
            get { return GetValue(GarantiesProperty); }
            set { SetValue(GarantiesProperty, value); }
        }

        public bool ANiveauPrix
        {
            get { return GetValue(ANiveauPrixProperty); }
            set { SetValue(ANiveauPrixProperty, value); }
        }

        public BindableCollection<NiveauPrixModel> NiveauxPrix
        {
            get { return GetValue(NiveauxPrixProperty); }
            set { SetValue(NiveauxPrixProperty, value); }
        }

        public bool NiveauPrixPeutSelectionne
        {
            get { return GetValue(NiveauPrixPeutSelectionneProperty); }
            set { SetValue(NiveauPrixPeutSelectionneProperty, value); }
        }

        public bool ATrancheAge
        {
            get { return GetValue(ATrancheAgeProperty); }
            set { SetValue(ATrancheAgeProperty, value); }
        }

        public BindableCollection<Pair<string, string>> TranchesAge
        {
            get { return GetValue(TranchesAgeProperty); }
            set { SetValue(TranchesAgeProperty, value); }
        }

        public bool APrestationOptionnelle
        {
            get { return GetValue(APrestationOptionnelleProperty); }
            set { SetValue(APrestationOptionnelleProperty, value); }
        }

        /// <summary>
        /// The same replace-versus-in-place distinction applies here. Whether a child optional
        /// benefit is chosen is read from that child's own EstSelectionnee, not from any value on
        /// this parent.
        /// </summary>
        public BindableCollection<PrestationModel> PrestationsOptionnelles
        {
            get { return GetValue(PrestationsOptionnellesProperty); }
            set { SetValue(PrestationsOptionnellesProperty, value); }
        }

        public bool EstUneAssuranceDePersonne
        {
            get { return GetValue(EstUneAssuranceDePersonneProperty); }
            set { SetValue(EstUneAssuranceDePersonneProperty, value); }
        }

        public bool EstObligatoire
        {
            get { return GetValue(EstObligatoireProperty); }
            set { SetValue(EstObligatoireProperty, value); }
        }

        public bool EstSelectionnee
        {
            get { return GetValue(EstSelectionneeProperty); }
            set { SetValue(EstSelectionneeProperty, value); }
        }

        public bool EstPackagePrestas
        {
            get { return GetValue(EstPackagePrestasProperty); }
            set { SetValue(EstPackagePrestasProperty, value); }
        }

        public double MontantPrestationTTC
        {
            get { return GetValue(MontantPrestationTTCProperty); }
            set { SetValue(MontantPrestationTTCProperty, value); }
        }

        public double MontantPrestationHT
        {
            get { return GetValue(MontantPrestationHTProperty); }
            set { SetValue(MontantPrestationHTProperty, value); }
        }

        public string CouvertureCodeSelectionnee
        {
            get { return GetValue(CouvertureCodeSelectionneeProperty); }
            set { SetValue(CouvertureCodeSelectionneeProperty, value); }
        }

        public string FranchiseCodeSelectionnee
        {
            get { return GetValue(FranchiseCodeSelectionneeProperty); }
            set { SetValue(FranchiseCodeSelectionneeProperty, value); }
        }

        public string GarantieCodeSelectionnee
        {
            get { return GetValue(GarantieCodeSelectionneeProperty); }
            set { SetValue(GarantieCodeSelectionneeProperty, value); }
        }

        public string NiveauPrixCodeSelectionne
        {
            get { return GetValue(NiveauPrixCodeSelectionneProperty); }
            set { SetValue(NiveauPrixCodeSelectionneProperty, value); }
        }

        public string TrancheAgeCodeSelectionnee
        {
            get { return GetValue(TrancheAgeCodeSelectionneeProperty); }
            set { SetValue(TrancheAgeCodeSelectionneeProperty, value); }
        }

        /// <summary>
        /// PeutModifierTrancheAgeSelectionnee is the last stored value. Like the others, it is
        /// neither read nor enforced by any member of this class.
        /// </summary>
        public bool PeutModifierTrancheAgeSelectionnee
        {
            get { return GetValue(PeutModifierTrancheAgeSelectionneeProperty); }
            set { SetValue(PeutModifierTrancheAgeSelectionneeProperty, value); }
        }
    }
}
