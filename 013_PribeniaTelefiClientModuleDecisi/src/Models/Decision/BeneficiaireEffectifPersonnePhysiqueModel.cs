/*
 * Models a BeneficiaireEffectif person in two forms that share one abstract base. The base holds
 * the common identity fields: civilite code, names, birth date and detention percentage.
 * BeneficiaireEffectifPersonnePhysiqueSaisieModel adds entry-side birth place fields.
 * BeneficiaireEffectifPersonnePhysiqueValidationModel adds detailed birth place fields, a source,
 * a validation status and a list of selectable statuses. All values except StatutsPossibles are
 * stored through public static property definitions and the base GetValue/SetValue. The two
 * subclasses are siblings, so only the base members are common to both.
 */
using Caliburn.ModelFramework;

using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using System;


namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    /// <summary>
    /// Abstract, so it cannot be created directly. Its definitions are keyed on the base type, so
    /// both subclasses read and write these six values through the same definitions.
    /// </summary>
    public abstract class BeneficiaireEffectifPersonnePhysiqueModelBase : ModelAbstractBase
    {
        /// <summary>
        /// Unlike the private definitions in the other models here, these are public, so code
        /// outside the class can refer to them directly.
        /// </summary>
        public static readonly IPropertyDefinition<string> CiviliteCodeProperty =
            Property<BeneficiaireEffectifPersonnePhysiqueModelBase, string>(x => x.CiviliteCode);
        public static readonly IPropertyDefinition<string> NomProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueModelBase, string>(x => x.Nom);
        public static readonly IPropertyDefinition<string> NomJeuneFilleProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueModelBase, string>(x => x.NomJeuneFille);
        public static readonly IPropertyDefinition<string> PrenomProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueModelBase, string>(x => x.Prenom);
        /// <summary>
        /// Nullable, so an unknown birth date stays null instead of defaulting to
        /// DateTime.MinValue.
        /// </summary>
        public static readonly IPropertyDefinition<DateTime?> DateNaissanceProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueModelBase, DateTime?>(x => x.DateNaissance);
        /// <summary>
        /// No range is enforced here; any double, or null, is stored as given.
        /// </summary>
        public static readonly IPropertyDefinition<double?> PourcentageDetentionProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueModelBase, double?>(x => x.PourcentageDetention);

        public string CiviliteCode
        {
            get { return GetValue(CiviliteCodeProperty); }
            set { SetValue(CiviliteCodeProperty, value); }
        }
        public string Nom
        {
            get { return GetValue(NomProperty); }
            set { SetValue(NomProperty, value); }
        }
        public string NomJeuneFille
        {
            get { return GetValue(NomJeuneFilleProperty); }
            set { SetValue(NomJeuneFilleProperty, value); }
        }
        public string Prenom
        {
            get { return GetValue(PrenomProperty); }
            set { SetValue(PrenomProperty, value); }
        }
        public DateTime? DateNaissance
        {
            get { return GetValue(DateNaissanceProperty); }
            set { SetValue(DateNaissanceProperty, value); }
        }
        public double? PourcentageDetention
        {
            get { return GetValue(PourcentageDetentionProperty); }
            set { SetValue(PourcentageDetentionProperty, value); }
        }
    }


    /// <summary>
    /// Entry-side variant that stores the birth place as an INSEE country code, a city code and a
    /// separately typed city text. It also adds a bool EstMadame alongside the inherited
    /// CiviliteCode; both are stored independently, and nothing in this class keeps them
    /// consistent.
    /// </summary>
    public class BeneficiaireEffectifPersonnePhysiqueSaisieModel : BeneficiaireEffectifPersonnePhysiqueModelBase
    {
        /// <summary>
        /// A plain bool defaults to false and cannot express an unknown value, unlike the nullable
        /// fields of the base.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstMadameProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueSaisieModel, bool>(x => x.EstMadame);

        public static readonly IPropertyDefinition<string> PaysNaissanceCodeInseeProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueSaisieModel, string>(x => x.PaysNaissanceCodeInsee);

        public static readonly IPropertyDefinition<string> VilleNaissanceCodeProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueSaisieModel, string>(x => x.VilleNaissanceCode);

        /// <summary>
        /// Held apart from VilleNaissanceCode. Both can be set at the same time, and setting one
        /// does not clear the other.
        /// </summary>
        public static readonly IPropertyDefinition<string> VilleNaissanceSaisieProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueSaisieModel, string>(x => x.VilleNaissanceSaisie);

        public bool EstMadame
        {
            get { return GetValue(EstMadameProperty); }
            set { SetValue(EstMadameProperty, value); }
        }
        public string PaysNaissanceCodeInsee
        {
            get { return GetValue(PaysNaissanceCodeInseeProperty); }
            set { SetValue(PaysNaissanceCodeInseeProperty, value); }
        }
        public string VilleNaissanceCode
        {
            get { return GetValue(VilleNaissanceCodeProperty); }
            set { SetValue(VilleNaissanceCodeProperty, value); }
        }
        public string VilleNaissanceSaisie
        {
            get { return GetValue(VilleNaissanceSaisieProperty); }
            set { SetValue(VilleNaissanceSaisieProperty, value); }
        }
    }

    /// <summary>
    /// Validation-side variant. It holds the birth place as postal code, city name, city code, ISO
    /// country code and country name, and adds a director flag, where the data came from and its
    /// validation status.
    /// </summary>
    public class BeneficiaireEffectifPersonnePhysiqueValidationModel : BeneficiaireEffectifPersonnePhysiqueModelBase
    {
        public static readonly IPropertyDefinition<bool> EstDirigeantProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueValidationModel, bool>(x => x.EstDirigeant);
        public static readonly IPropertyDefinition<string> CodePostalNaissanceProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueValidationModel, string>(x => x.CodePostalNaissance);

        public static readonly IPropertyDefinition<string> VilleNaissanceProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueValidationModel, string>(x => x.VilleNaissance);

        public static readonly IPropertyDefinition<string> CodeVilleNaissanceProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueValidationModel, string>(x => x.CodeVilleNaissance);

        public static readonly IPropertyDefinition<string> PaysNaissanceCodeIsoProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueValidationModel, string>(x => x.PaysNaissanceCodeIso);

        public static readonly IPropertyDefinition<string> PaysNaissanceProperty =
           Property<BeneficiaireEffectifPersonnePhysiqueValidationModel, string>(x => x.PaysNaissance);

        /// <summary>
        /// Source and Validation are nullable enums, so a value not yet set is null, which is
        /// distinct from every enum member. SourceLibelle is separate text that this class does not
        /// derive from Source.
        /// </summary>
        public static readonly IPropertyDefinition<SourceBeneficiaireEffectif?> SourceProperty =
          Property<BeneficiaireEffectifPersonnePhysiqueValidationModel, SourceBeneficiaireEffectif?>(x => x.Source);

        public static readonly IPropertyDefinition<string> SourceLibelleProperty =
         Property<BeneficiaireEffectifPersonnePhysiqueValidationModel, string>(x => x.SourceLibelle);

        public static readonly IPropertyDefinition<StatutBeneficiaireEffectif?> ValidationProperty =
          Property<BeneficiaireEffectifPersonnePhysiqueValidationModel, StatutBeneficiaireEffectif?>(x => x.Validation);

        public bool EstDirigeant
        {
            get { return GetValue(EstDirigeantProperty); }
            set { SetValue(EstDirigeantProperty, value); }
        }
        public string CodePostalNaissance
        {
            get { return GetValue(CodePostalNaissanceProperty); }
            set { SetValue(CodePostalNaissanceProperty, value); }
        }
        public string VilleNaissance
        {
            get { return GetValue(VilleNaissanceProperty); }
            set { SetValue(VilleNaissanceProperty, value); }
        }
        public string CodeVilleNaissance
        {
            get { return GetValue(CodeVilleNaissanceProperty); }
            set { SetValue(CodeVilleNaissanceProperty, value); }
        }
        public string PaysNaissanceCodeIso
        {
            get { return GetValue(PaysNaissanceCodeIsoProperty); }
            set { SetValue(PaysNaissanceCodeIsoProperty, value); }
        }
        public string PaysNaissance
        {
            get { return GetValue(PaysNaissanceProperty); }
            set { SetValue(PaysNaissanceProperty, value); }
        }
        public SourceBeneficiaireEffectif? Source
        {
            get { return GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }
        public string SourceLibelle
        {
            get { return GetValue(SourceLibelleProperty); }
            set { SetValue(SourceLibelleProperty, value); }
        }
        public StatutBeneficiaireEffectif? Validation
        {
            get { return GetValue(ValidationProperty); }
            set { SetValue(ValidationProperty, value); }
        }

        /// <summary>
        /// A plain auto-property outside the property-definition mechanism: its getter and setter
        /// bypass GetValue/SetValue, and it stays null until assigned. Each Pair couples a
        /// StatutBeneficiaireEffectif with a string, so the statuses offered for Validation are
        /// supplied from outside rather than built here.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Pribenia.Telefi.Client.Infrastructure.Collections.Pair<StatutBeneficiaireEffectif,string>>
            StatutsPossibles{get;set;}

    }
}
