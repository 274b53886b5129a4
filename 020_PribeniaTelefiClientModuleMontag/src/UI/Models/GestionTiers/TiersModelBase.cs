/*
 * Holds the shared field set of a third-party record as a bindable model. Every value lives in the
 * storage of ModelAbstractBase and is reached only through a static IPropertyDefinition, which
 * Property creates from a lambda naming the matching property. Each instance property is a thin
 * wrapper: its getter calls GetValue and its setter calls SetValue with that same definition, so
 * reads and writes from code and from bindings take one path. The static definitions are built
 * once, when the type is initialized and before any instance is used, and every subclass shares
 * them. The class is abstract and holds no logic beyond these wrappers.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers
{
    /// <summary>
    /// Champs communs des onglets Tiers (contractant, co-contractant, caution) : identité, adresses, situation
    /// personnelle et professionnelle, déclaration d'état de santé. Chaque écran ne lie que les champs qu'il affiche.
    /// </summary>
    public abstract class TiersModelBase : ModelAbstractBase
    {
        /// <summary>
        /// Definitions are typed on TiersModelBase rather than on a subclass, so every derived tab
        /// model reuses these same objects. A subclass that needs an extra field should add its own
        /// definition rather than redeclare one of these. The lambda refers to the property by
        /// member access, so renaming a property fails to compile until the lambda follows it.
        /// </summary>
        public static readonly IPropertyDefinition<string> AdresseAdresse1Property = Property<TiersModelBase, string>(x => x.AdresseAdresse1);

        /// <summary>
        /// The home address keeps its postal code only in a Saisi form, while the professional
        /// address and both birth places keep both a Code and a Saisi form. Nothing in this class
        /// copies one form into the other or checks them against each other, so any syncing is left
        /// to the code that sets them.
        /// </summary>
        public static readonly IPropertyDefinition<string> AdresseCodePostalSaisiProperty = Property<TiersModelBase, string>(x => x.AdresseCodePostalSaisi);

        public static readonly IPropertyDefinition<string> AdresseComplementAdresseProperty = Property<TiersModelBase, string>(x => x.AdresseComplementAdresse);

        /// <summary>
        /// This is a plain bool, unlike the bool? health declaration field further down, so at the
        /// type level it has no separate not-set state.
        /// </summary>
        public static readonly IPropertyDefinition<bool> AdresseEstPaysEtrangerProperty = Property<TiersModelBase, bool>(x => x.AdresseEstPaysEtranger);

        public static readonly IPropertyDefinition<string> AdresseNumeroRueProperty = Property<TiersModelBase, string>(x => x.AdresseNumeroRue);

        public static readonly IPropertyDefinition<string> AdressePaysCodeProperty = Property<TiersModelBase, string>(x => x.AdressePaysCode);

        /// <summary>
        /// Despite the Adresse prefix, this fiscal residence code is stored on its own; no rule
        /// here ties it to AdressePaysCode or to AdresseEstPaysEtranger.
        /// </summary>
        public static readonly IPropertyDefinition<string> AdressePaysResidenceFiscaleCodeProperty = Property<TiersModelBase, string>(x => x.AdressePaysResidenceFiscaleCode);

        /// <summary>
        /// The professional address group mirrors the home address fields and adds a
        /// CodePostalCode. The two groups use separate storage, so setting one never changes the
        /// other.
        /// </summary>
        public static readonly IPropertyDefinition<string> AdresseProfessionnelleAdresse1Property = Property<TiersModelBase, string>(x => x.AdresseProfessionnelleAdresse1);

        public static readonly IPropertyDefinition<string> AdresseProfessionnelleCodePostalCodeProperty = Property<TiersModelBase, string>(x => x.AdresseProfessionnelleCodePostalCode);

        public static readonly IPropertyDefinition<string> AdresseProfessionnelleCodePostalSaisiProperty = Property<TiersModelBase, string>(x => x.AdresseProfessionnelleCodePostalSaisi);

        public static readonly IPropertyDefinition<string> AdresseProfessionnelleComplementAdresseProperty = Property<TiersModelBase, string>(x => x.AdresseProfessionnelleComplementAdresse);

        /// <summary>
        /// Each address group has its own foreign-country flag. It is stored next to the pays code
        /// and is not derived from it.
        /// </summary>
        public static readonly IPropertyDefinition<bool> AdresseProfessionnelleEstPaysEtrangerProperty = Property<TiersModelBase, bool>(x => x.AdresseProfessionnelleEstPaysEtranger);

        public static readonly IPropertyDefinition<string> AdresseProfessionnelleNumeroRueProperty = Property<TiersModelBase, string>(x => x.AdresseProfessionnelleNumeroRue);

        public static readonly IPropertyDefinition<string> AdresseProfessionnellePaysCodeProperty = Property<TiersModelBase, string>(x => x.AdresseProfessionnellePaysCode);

        public static readonly IPropertyDefinition<string> AdresseProfessionnelleVilleCodeProperty = Property<TiersModelBase, string>(x => x.AdresseProfessionnelleVilleCode);

        /// <summary>
        /// City, like postal code, comes in a Code and a Saisie variant that are independent
        /// values. Clearing one leaves the other as it was.
        /// </summary>
        public static readonly IPropertyDefinition<string> AdresseProfessionnelleVilleSaisieProperty = Property<TiersModelBase, string>(x => x.AdresseProfessionnelleVilleSaisie);

        public static readonly IPropertyDefinition<string> AdresseVilleCodeProperty = Property<TiersModelBase, string>(x => x.AdresseVilleCode);

        public static readonly IPropertyDefinition<string> AdresseVilleSaisieProperty = Property<TiersModelBase, string>(x => x.AdresseVilleSaisie);

        /// <summary>
        /// int? lets an unanswered field stay null instead of reading as 0. Seniority is split
        /// across AnneesAnciennete and MoisAnciennete, so 2 years and 3 months is held as 2 and 3.
        /// Nothing here folds a month value of 12 or more into years.
        /// </summary>
        public static readonly IPropertyDefinition<int?> AnneesAncienneteProperty = Property<TiersModelBase, int?>(x => x.AnneesAnciennete);

        public static readonly IPropertyDefinition<string> CiviliteCodeProperty = Property<TiersModelBase, string>(x => x.CiviliteCode);

        public static readonly IPropertyDefinition<string> CodeAPECodeProperty = Property<TiersModelBase, string>(x => x.CodeAPECode);

        public static readonly IPropertyDefinition<string> CodePostalNaissanceCodeProperty = Property<TiersModelBase, string>(x => x.CodePostalNaissanceCode);

        public static readonly IPropertyDefinition<string> CodePostalNaissanceSaisiProperty = Property<TiersModelBase, string>(x => x.CodePostalNaissanceSaisi);

        public static readonly IPropertyDefinition<string> ContratTravailCodeProperty = Property<TiersModelBase, string>(x => x.ContratTravailCode);

        /// <summary>
        /// Dates are DateTime?, so null means not entered. The definitions set no range, so this
        /// class accepts, for example, a DateNaissance in the future; any limit belongs to
        /// validation elsewhere.
        /// </summary>
        public static readonly IPropertyDefinition<DateTime?> DateActiviteProperty = Property<TiersModelBase, DateTime?>(x => x.DateActivite);

        public static readonly IPropertyDefinition<DateTime?> DateCreationEntrepriseProperty = Property<TiersModelBase, DateTime?>(x => x.DateCreationEntreprise);

        public static readonly IPropertyDefinition<DateTime?> DateNaissanceProperty = Property<TiersModelBase, DateTime?>(x => x.DateNaissance);

        public static readonly IPropertyDefinition<DateTime?> DateSituationImmoProperty = Property<TiersModelBase, DateTime?>(x => x.DateSituationImmo);

        /// <summary>
        /// bool? gives three states (true, false and null), and the model never turns null into
        /// false. Code that reads it must handle null, for example by comparing with == true rather
        /// than casting to bool.
        /// </summary>
        public static readonly IPropertyDefinition<bool?> DeclarationEtatSanteNonCertifieeProperty = Property<TiersModelBase, bool?>(x => x.DeclarationEtatSanteNonCertifiee);

        /// <summary>
        /// The Dirigeant group repeats the civility, name, birth and nationality fields under a
        /// Dirigeant prefix, with its own storage. It is separate from the tiers' own Nom, Prenom
        /// and DateNaissance fields.
        /// </summary>
        public static readonly IPropertyDefinition<string> DirigeantCiviliteCodeProperty = Property<TiersModelBase, string>(x => x.DirigeantCiviliteCode);

        public static readonly IPropertyDefinition<string> DirigeantCodePostalNaissanceCodeProperty = Property<TiersModelBase, string>(x => x.DirigeantCodePostalNaissanceCode);

        public static readonly IPropertyDefinition<string> DirigeantCodePostalNaissanceSaisiProperty = Property<TiersModelBase, string>(x => x.DirigeantCodePostalNaissanceSaisi);

        public static readonly IPropertyDefinition<DateTime?> DirigeantDateNaissanceProperty = Property<TiersModelBase, DateTime?>(x => x.DirigeantDateNaissance);

        /// <summary>
        /// DirigeantEstMadame and DirigeantCiviliteCode are both stored and neither is computed
        /// from the other, just like EstMadame and CiviliteCode. Code that sets one must set the
        /// other if both are shown.
        /// </summary>
        public static readonly IPropertyDefinition<bool> DirigeantEstMadameProperty = Property<TiersModelBase, bool>(x => x.DirigeantEstMadame);

        public static readonly IPropertyDefinition<string> DirigeantNomProperty = Property<TiersModelBase, string>(x => x.DirigeantNom);

        public static readonly IPropertyDefinition<string> DirigeantNomJFProperty = Property<TiersModelBase, string>(x => x.DirigeantNomJF);

        public static readonly IPropertyDefinition<string> DirigeantPaysNaissanceCodeProperty = Property<TiersModelBase, string>(x => x.DirigeantPaysNaissanceCode);

        public static readonly IPropertyDefinition<string> DirigeantPaysNationaliteCodeProperty = Property<TiersModelBase, string>(x => x.DirigeantPaysNationaliteCode);

        public static readonly IPropertyDefinition<string> DirigeantPrenomProperty = Property<TiersModelBase, string>(x => x.DirigeantPrenom);

        public static readonly IPropertyDefinition<string> DirigeantVilleNaissanceCodeProperty = Property<TiersModelBase, string>(x => x.DirigeantVilleNaissanceCode);

        public static readonly IPropertyDefinition<string> DirigeantVilleNaissanceSaisieProperty = Property<TiersModelBase, string>(x => x.DirigeantVilleNaissanceSaisie);

        public static readonly IPropertyDefinition<string> EMailProperty = Property<TiersModelBase, string>(x => x.EMail);

        /// <summary>
        /// EstDirigeant is an ordinary stored flag. Setting it neither fills nor clears the
        /// Dirigeant fields above.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstDirigeantProperty = Property<TiersModelBase, bool>(x => x.EstDirigeant);

        public static readonly IPropertyDefinition<bool> EstMadameProperty = Property<TiersModelBase, bool>(x => x.EstMadame);

        /// <summary>
        /// EstSeniorDeclarationEtatSante and EstVisibleDeclarationEtatSante are stored values, not
        /// computed from DateNaissance or any other field here. They keep whatever was last
        /// assigned until someone sets them again.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstSeniorDeclarationEtatSanteProperty = Property<TiersModelBase, bool>(x => x.EstSeniorDeclarationEtatSante);

        public static readonly IPropertyDefinition<bool> EstVisibleDeclarationEtatSanteProperty = Property<TiersModelBase, bool>(x => x.EstVisibleDeclarationEtatSante);

        public static readonly IPropertyDefinition<string> FormeJuridiqueCodeProperty = Property<TiersModelBase, string>(x => x.FormeJuridiqueCode);

        /// <summary>
        /// MoisAnciennete has no range set here, so 15 or -1 is accepted as given.
        /// </summary>
        public static readonly IPropertyDefinition<int?> MoisAncienneteProperty = Property<TiersModelBase, int?>(x => x.MoisAnciennete);

        /// <summary>
        /// double? is binary floating point, so an amount such as 0.1 is not held exactly. Exact
        /// comparisons or sums on MontantCapital can differ in the last digits. Null means no
        /// amount was entered.
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantCapitalProperty = Property<TiersModelBase, double?>(x => x.MontantCapital);

        public static readonly IPropertyDefinition<string> NomProperty = Property<TiersModelBase, string>(x => x.Nom);

        public static readonly IPropertyDefinition<string> NomJFProperty = Property<TiersModelBase, string>(x => x.NomJF);

        /// <summary>
        /// The counts are int? with no lower bound, so a negative value or null passes through the
        /// model unchanged.
        /// </summary>
        public static readonly IPropertyDefinition<int?> NombreEmployeProperty = Property<TiersModelBase, int?>(x => x.NombreEmploye);

        public static readonly IPropertyDefinition<int?> NombreEnfantAChargeProperty = Property<TiersModelBase, int?>(x => x.NombreEnfantACharge);

        public static readonly IPropertyDefinition<string> PaysImmatriculationCodeProperty = Property<TiersModelBase, string>(x => x.PaysImmatriculationCode);

        public static readonly IPropertyDefinition<string> PaysNaissanceCodeProperty = Property<TiersModelBase, string>(x => x.PaysNaissanceCode);

        public static readonly IPropertyDefinition<string> PaysNationaliteCodeProperty = Property<TiersModelBase, string>(x => x.PaysNationaliteCode);

        public static readonly IPropertyDefinition<string> PrenomProperty = Property<TiersModelBase, string>(x => x.Prenom);

        public static readonly IPropertyDefinition<string> ProfessionCodeProperty = Property<TiersModelBase, string>(x => x.ProfessionCode);

        public static readonly IPropertyDefinition<string> RaisonSocialeProperty = Property<TiersModelBase, string>(x => x.RaisonSociale);

        public static readonly IPropertyDefinition<string> RaisonSocialeEmployeurProperty = Property<TiersModelBase, string>(x => x.RaisonSocialeEmployeur);

        public static readonly IPropertyDefinition<string> RoleTiersCodeProperty = Property<TiersModelBase, string>(x => x.RoleTiersCode);

        /// <summary>
        /// The SIREN number and its complement are two separate strings. This class checks neither
        /// length nor format.
        /// </summary>
        public static readonly IPropertyDefinition<string> SIRENCodeProperty = Property<TiersModelBase, string>(x => x.SIRENCode);

        public static readonly IPropertyDefinition<string> SIRENComplementProperty = Property<TiersModelBase, string>(x => x.SIRENComplement);

        public static readonly IPropertyDefinition<string> SecteurActiviteCodeProperty = Property<TiersModelBase, string>(x => x.SecteurActiviteCode);

        public static readonly IPropertyDefinition<string> SituationFamilialeCodeProperty = Property<TiersModelBase, string>(x => x.SituationFamilialeCode);

        public static readonly IPropertyDefinition<string> SituationImmobiliereCodeProperty = Property<TiersModelBase, string>(x => x.SituationImmobiliereCode);

        public static readonly IPropertyDefinition<string> TelFixProperty = Property<TiersModelBase, string>(x => x.TelFix);

        public static readonly IPropertyDefinition<string> TelMobileProperty = Property<TiersModelBase, string>(x => x.TelMobile);

        /// <summary>
        /// TypeTiersCodeModifiable is stored next to TypeTiersCode but does not guard it. The
        /// TypeTiersCode setter writes regardless of this flag.
        /// </summary>
        public static readonly IPropertyDefinition<string> TypeTiersCodeProperty = Property<TiersModelBase, string>(x => x.TypeTiersCode);

        public static readonly IPropertyDefinition<bool> TypeTiersCodeModifiableProperty = Property<TiersModelBase, bool>(x => x.TypeTiersCodeModifiable);

        public static readonly IPropertyDefinition<string> VilleNaissanceCodeProperty = Property<TiersModelBase, string>(x => x.VilleNaissanceCode);

        public static readonly IPropertyDefinition<string> VilleNaissanceSaisieProperty = Property<TiersModelBase, string>(x => x.VilleNaissanceSaisie);

        /// <summary>
        /// This is the last definition. Adding a field takes both a new static definition here and
        /// a matching wrapper property below.
        /// </summary>
        public static readonly IPropertyDefinition<string> VilleRCSCodeProperty = Property<TiersModelBase, string>(x => x.VilleRCSCode);

        /// <summary>
        /// Each wrapper must pass its own definition to both GetValue and SetValue. If a setter
        /// pointed at another property's definition, the two properties would share one value and a
        /// binding on one would silently change the other.
        /// </summary>
        public string AdresseAdresse1
        {
            get { return GetValue(AdresseAdresse1Property); }
            // The setter adds no check, trimming or conversion. The value, including null or an
            // empty string, goes to SetValue exactly as given.
            set { SetValue(AdresseAdresse1Property, value); }
        }

        public string AdresseCodePostalSaisi
        {
            get { return GetValue(AdresseCodePostalSaisiProperty); }
            set { SetValue(AdresseCodePostalSaisiProperty, value); }
        }

        public string AdresseComplementAdresse
        {
            get { return GetValue(AdresseComplementAdresseProperty); }
            set { SetValue(AdresseComplementAdresseProperty, value); }
        }

        /// <summary>
        /// The getter returns bool without a cast, because the definition's generic type fixes the
        /// type GetValue returns.
        /// </summary>
        public bool AdresseEstPaysEtranger
        {
            get { return GetValue(AdresseEstPaysEtrangerProperty); }
            // Writing false and leaving the flag never written are both possible, and GetValue
            // alone decides what an unwritten flag reads as.
            set { SetValue(AdresseEstPaysEtrangerProperty, value); }
        }

        public string AdresseNumeroRue
        {
            get { return GetValue(AdresseNumeroRueProperty); }
            set { SetValue(AdresseNumeroRueProperty, value); }
        }

        public string AdressePaysCode
        {
            get { return GetValue(AdressePaysCodeProperty); }
            set { SetValue(AdressePaysCodeProperty, value); }
        }

        public string AdressePaysResidenceFiscaleCode
        {
            get { return GetValue(AdressePaysResidenceFiscaleCodeProperty); }
            set { SetValue(AdressePaysResidenceFiscaleCodeProperty, value); }
        }

        public string AdresseProfessionnelleAdresse1
        {
            get { return GetValue(AdresseProfessionnelleAdresse1Property); }
            set { SetValue(AdresseProfessionnelleAdresse1Property, value); }
        }

        /// <summary>
        /// This Code form of the postal code exists only for the professional address. The home
        /// address has only AdresseCodePostalSaisi.
        /// </summary>
        public string AdresseProfessionnelleCodePostalCode
        {
            get { return GetValue(AdresseProfessionnelleCodePostalCodeProperty); }
            set { SetValue(AdresseProfessionnelleCodePostalCodeProperty, value); }
        }

        public string AdresseProfessionnelleCodePostalSaisi
        {
            get { return GetValue(AdresseProfessionnelleCodePostalSaisiProperty); }
            set { SetValue(AdresseProfessionnelleCodePostalSaisiProperty, value); }
        }

        public string AdresseProfessionnelleComplementAdresse
        {
            get { return GetValue(AdresseProfessionnelleComplementAdresseProperty); }
            set { SetValue(AdresseProfessionnelleComplementAdresseProperty, value); }
        }

        /// <summary>
        /// Independent of AdresseEstPaysEtranger: a home address abroad and a professional address
        /// at home are both possible.
        /// </summary>
        public bool AdresseProfessionnelleEstPaysEtranger
        {
            get { return GetValue(AdresseProfessionnelleEstPaysEtrangerProperty); }
            set { SetValue(AdresseProfessionnelleEstPaysEtrangerProperty, value); }
        }

        public string AdresseProfessionnelleNumeroRue
        {
            get { return GetValue(AdresseProfessionnelleNumeroRueProperty); }
            set { SetValue(AdresseProfessionnelleNumeroRueProperty, value); }
        }

        public string AdresseProfessionnellePaysCode
        {
            get { return GetValue(AdresseProfessionnellePaysCodeProperty); }
            set { SetValue(AdresseProfessionnellePaysCodeProperty, value); }
        }

        public string AdresseProfessionnelleVilleCode
        {
            get { return GetValue(AdresseProfessionnelleVilleCodeProperty); }
            set { SetValue(AdresseProfessionnelleVilleCodeProperty, value); }
        }

        public string AdresseProfessionnelleVilleSaisie
        {
            get { return GetValue(AdresseProfessionnelleVilleSaisieProperty); }
            set { SetValue(AdresseProfessionnelleVilleSaisieProperty, value); }
        }

        public string AdresseVilleCode
        {
            get { return GetValue(AdresseVilleCodeProperty); }
            set { SetValue(AdresseVilleCodeProperty, value); }
        }

        public string AdresseVilleSaisie
        {
            get { return GetValue(AdresseVilleSaisieProperty); }
            set { SetValue(AdresseVilleSaisieProperty, value); }
        }

        /// <summary>
        /// A null assigned here is stored as null, not turned into 0, so "not answered" stays
        /// distinct from "zero years".
        /// </summary>
        public int? AnneesAnciennete
        {
            get { return GetValue(AnneesAncienneteProperty); }
            set { SetValue(AnneesAncienneteProperty, value); }
        }

        public string CiviliteCode
        {
            get { return GetValue(CiviliteCodeProperty); }
            set { SetValue(CiviliteCodeProperty, value); }
        }

        public string CodeAPECode
        {
            get { return GetValue(CodeAPECodeProperty); }
            set { SetValue(CodeAPECodeProperty, value); }
        }

        /// <summary>
        /// CodePostalNaissanceCode and CodePostalNaissanceSaisi below are set separately. Writing
        /// one leaves the other as it was.
        /// </summary>
        public string CodePostalNaissanceCode
        {
            get { return GetValue(CodePostalNaissanceCodeProperty); }
            set { SetValue(CodePostalNaissanceCodeProperty, value); }
        }

        public string CodePostalNaissanceSaisi
        {
            get { return GetValue(CodePostalNaissanceSaisiProperty); }
            set { SetValue(CodePostalNaissanceSaisiProperty, value); }
        }

        public string ContratTravailCode
        {
            get { return GetValue(ContratTravailCodeProperty); }
            set { SetValue(ContratTravailCodeProperty, value); }
        }

        /// <summary>
        /// Like the other dates, DateActivite keeps its time-of-day part if one is assigned; the
        /// wrapper does not truncate to the date.
        /// </summary>
        public DateTime? DateActivite
        {
            get { return GetValue(DateActiviteProperty); }
            set { SetValue(DateActiviteProperty, value); }
        }

        public DateTime? DateCreationEntreprise
        {
            get { return GetValue(DateCreationEntrepriseProperty); }
            set { SetValue(DateCreationEntrepriseProperty, value); }
        }

        public DateTime? DateNaissance
        {
            get { return GetValue(DateNaissanceProperty); }
            set { SetValue(DateNaissanceProperty, value); }
        }

        public DateTime? DateSituationImmo
        {
            get { return GetValue(DateSituationImmoProperty); }
            set { SetValue(DateSituationImmoProperty, value); }
        }

        /// <summary>
        /// Returns bool? as stored, so a caller that needs a yes/no answer must choose what null
        /// means.
        /// </summary>
        public bool? DeclarationEtatSanteNonCertifiee
        {
            get { return GetValue(DeclarationEtatSanteNonCertifieeProperty); }
            set { SetValue(DeclarationEtatSanteNonCertifieeProperty, value); }
        }

        public string DirigeantCiviliteCode
        {
            get { return GetValue(DirigeantCiviliteCodeProperty); }
            set { SetValue(DirigeantCiviliteCodeProperty, value); }
        }

        public string DirigeantCodePostalNaissanceCode
        {
            get { return GetValue(DirigeantCodePostalNaissanceCodeProperty); }
            set { SetValue(DirigeantCodePostalNaissanceCodeProperty, value); }
        }

        public string DirigeantCodePostalNaissanceSaisi
        {
            get { return GetValue(DirigeantCodePostalNaissanceSaisiProperty); }
            set { SetValue(DirigeantCodePostalNaissanceSaisiProperty, value); }
        }

        public DateTime? DirigeantDateNaissance
        {
            get { return GetValue(DirigeantDateNaissanceProperty); }
            set { SetValue(DirigeantDateNaissanceProperty, value); }
        }

        /// <summary>
        /// Paired with DirigeantCiviliteCode, but the wrapper does not update it; both are plain
        /// stored values.
        /// </summary>
        public bool DirigeantEstMadame
        {
            get { return GetValue(DirigeantEstMadameProperty); }
            set { SetValue(DirigeantEstMadameProperty, value); }
        }

        public string DirigeantNom
        {
            get { return GetValue(DirigeantNomProperty); }
            set { SetValue(DirigeantNomProperty, value); }
        }

        public string DirigeantNomJF
        {
            get { return GetValue(DirigeantNomJFProperty); }
            set { SetValue(DirigeantNomJFProperty, value); }
        }

        public string DirigeantPaysNaissanceCode
        {
            get { return GetValue(DirigeantPaysNaissanceCodeProperty); }
            set { SetValue(DirigeantPaysNaissanceCodeProperty, value); }
        }

        public string DirigeantPaysNationaliteCode
        {
            get { return GetValue(DirigeantPaysNationaliteCodeProperty); }
            set { SetValue(DirigeantPaysNationaliteCodeProperty, value); }
        }

        public string DirigeantPrenom
        {
            get { return GetValue(DirigeantPrenomProperty); }
            set { SetValue(DirigeantPrenomProperty, value); }
        }

        public string DirigeantVilleNaissanceCode
        {
            get { return GetValue(DirigeantVilleNaissanceCodeProperty); }
            set { SetValue(DirigeantVilleNaissanceCodeProperty, value); }
        }

        public string DirigeantVilleNaissanceSaisie
        {
            get { return GetValue(DirigeantVilleNaissanceSaisieProperty); }
            set { SetValue(DirigeantVilleNaissanceSaisieProperty, value); }
        }

        public string EMail
        {
            get { return GetValue(EMailProperty); }
            set { SetValue(EMailProperty, value); }
        }

        /// <summary>
        /// Setting this to false leaves the Dirigeant fields holding their last values.
        /// </summary>
        public bool EstDirigeant
        {
            get { return GetValue(EstDirigeantProperty); }
            set { SetValue(EstDirigeantProperty, value); }
        }

        public bool EstMadame
        {
            get { return GetValue(EstMadameProperty); }
            set { SetValue(EstMadameProperty, value); }
        }

        /// <summary>
        /// The getter returns the last assigned value; it never recomputes from DateNaissance.
        /// </summary>
        public bool EstSeniorDeclarationEtatSante
        {
            get { return GetValue(EstSeniorDeclarationEtatSanteProperty); }
            set { SetValue(EstSeniorDeclarationEtatSanteProperty, value); }
        }

        public bool EstVisibleDeclarationEtatSante
        {
            get { return GetValue(EstVisibleDeclarationEtatSanteProperty); }
            set { SetValue(EstVisibleDeclarationEtatSanteProperty, value); }
        }

        public string FormeJuridiqueCode
        {
            get { return GetValue(FormeJuridiqueCodeProperty); }
            set { SetValue(FormeJuridiqueCodeProperty, value); }
        }

        /// <summary>
        /// Together with AnneesAnciennete, a total in months would be Annees * 12 + Mois, for
        /// example 2 and 3 giving 27. That sum is not computed anywhere in this class.
        /// </summary>
        public int? MoisAnciennete
        {
            get { return GetValue(MoisAncienneteProperty); }
            set { SetValue(MoisAncienneteProperty, value); }
        }

        /// <summary>
        /// Null and 0 are different values here: null means not entered, while 0 is an entered
        /// amount of zero.
        /// </summary>
        public double? MontantCapital
        {
            get { return GetValue(MontantCapitalProperty); }
            set { SetValue(MontantCapitalProperty, value); }
        }

        public string Nom
        {
            get { return GetValue(NomProperty); }
            set { SetValue(NomProperty, value); }
        }

        public string NomJF
        {
            get { return GetValue(NomJFProperty); }
            set { SetValue(NomJFProperty, value); }
        }

        /// <summary>
        /// No upper or lower bound is applied on write, so any int, including negative values, is
        /// stored.
        /// </summary>
        public int? NombreEmploye
        {
            get { return GetValue(NombreEmployeProperty); }
            set { SetValue(NombreEmployeProperty, value); }
        }

        public int? NombreEnfantACharge
        {
            get { return GetValue(NombreEnfantAChargeProperty); }
            set { SetValue(NombreEnfantAChargeProperty, value); }
        }

        public string PaysImmatriculationCode
        {
            get { return GetValue(PaysImmatriculationCodeProperty); }
            set { SetValue(PaysImmatriculationCodeProperty, value); }
        }

        public string PaysNaissanceCode
        {
            get { return GetValue(PaysNaissanceCodeProperty); }
            set { SetValue(PaysNaissanceCodeProperty, value); }
        }

        public string PaysNationaliteCode
        {
            get { return GetValue(PaysNationaliteCodeProperty); }
            set { SetValue(PaysNationaliteCodeProperty, value); }
        }

        public string Prenom
        {
            get { return GetValue(PrenomProperty); }
            set { SetValue(PrenomProperty, value); }
        }

        public string ProfessionCode
        {
            get { return GetValue(ProfessionCodeProperty); }
            set { SetValue(ProfessionCodeProperty, value); }
        }

        public string RaisonSociale
        {
            get { return GetValue(RaisonSocialeProperty); }
            set { SetValue(RaisonSocialeProperty, value); }
        }

        public string RaisonSocialeEmployeur
        {
            get { return GetValue(RaisonSocialeEmployeurProperty); }
            set { SetValue(RaisonSocialeEmployeurProperty, value); }
        }

        public string RoleTiersCode
        {
            get { return GetValue(RoleTiersCodeProperty); }
            set { SetValue(RoleTiersCodeProperty, value); }
        }

        /// <summary>
        /// Because the value is a string, leading zeros are kept as typed rather than lost as they
        /// would be in a numeric type.
        /// </summary>
        public string SIRENCode
        {
            get { return GetValue(SIRENCodeProperty); }
            set { SetValue(SIRENCodeProperty, value); }
        }

        public string SIRENComplement
        {
            get { return GetValue(SIRENComplementProperty); }
            set { SetValue(SIRENComplementProperty, value); }
        }

        public string SecteurActiviteCode
        {
            get { return GetValue(SecteurActiviteCodeProperty); }
            set { SetValue(SecteurActiviteCodeProperty, value); }
        }

        public string SituationFamilialeCode
        {
            get { return GetValue(SituationFamilialeCodeProperty); }
            set { SetValue(SituationFamilialeCodeProperty, value); }
        }

        public string SituationImmobiliereCode
        {
            get { return GetValue(SituationImmobiliereCodeProperty); }
            set { SetValue(SituationImmobiliereCodeProperty, value); }
        }

        public string TelFix
        {
            get { return GetValue(TelFixProperty); }
            set { SetValue(TelFixProperty, value); }
        }

        public string TelMobile
        {
            get { return GetValue(TelMobileProperty); }
            set { SetValue(TelMobileProperty, value); }
        }

        /// <summary>
        /// The setter does not consult TypeTiersCodeModifiable, so code that assigns this directly
        /// can change it even when that flag is false.
        /// </summary>
        public string TypeTiersCode
        {
            get { return GetValue(TypeTiersCodeProperty); }
            set { SetValue(TypeTiersCodeProperty, value); }
        }

        /// <summary>
        /// A plain stored flag; it only has an effect where a binding or caller reads it.
        /// </summary>
        public bool TypeTiersCodeModifiable
        {
            get { return GetValue(TypeTiersCodeModifiableProperty); }
            set { SetValue(TypeTiersCodeModifiableProperty, value); }
        }

        /// <summary>
        /// VilleNaissanceCode and VilleNaissanceSaisie below are independent, like the address city
        /// pairs, so both may hold different values at once.
        /// </summary>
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

        /// <summary>
        /// VilleRCSCode has only a Code form, with no Saisi counterpart, unlike the address and
        /// birth-place cities.
        /// </summary>
        public string VilleRCSCode
        {
            get { return GetValue(VilleRCSCodeProperty); }
            set { SetValue(VilleRCSCodeProperty, value); }
        }
    }
}
