/*
 * Holds the data entered on the financial-information tab for three parties: incomes, charges and
 * bank details for a contractant, a co-contractant and a caution, plus third-party-payer and
 * mandate flags. Each value is declared twice: once as a static IPropertyDefinition built by
 * Property<Tiers08Model, T> from a lambda that names the instance property, and once as that
 * instance property, which reads and writes only through GetValue and SetValue with its own
 * definition. No value is kept in a field of this class, and no member reads or sets another, so
 * values can be set in any order and none is derived from the others here.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.InformationsFinancieres
{
    /// <summary>
    /// Modèle de l'onglet : Informations financières (revenus, charges, coordonnées bancaires du contractant,
    /// du co-contractant et de la caution, tiers payeur).
    /// </summary>
    public class Tiers08Model : ModelAbstractBase
    {
        /// <summary>
        /// The definitions are static readonly, so each is built once when the type is initialised
        /// and is shared by every instance; the instance decides only which value sits behind it.
        /// The lambda must point at the property this definition backs, and T must match that
        /// property's type, because GetValue and SetValue are typed by the definition. Adding a
        /// value to the tab therefore takes both a definition here and an accessor below that
        /// passes this exact definition.
        /// </summary>
        public static readonly IPropertyDefinition<bool> AutreTiersPayeurProperty = Property<Tiers08Model, bool>(x => x.AutreTiersPayeur);

        /// <summary>
        /// Start of the caution's bank-details block. The same 17 members, from the
        /// ACetteBanqueDepuis date to TitulaireCompte, are repeated with the CoContractant and
        /// Contractant prefixes, so a field added to or removed from one party usually has to be
        /// mirrored in the other two blocks and in their accessors. The date is nullable so that
        /// "no date entered" stays distinct from any real date, for example DateTime.MinValue.
        /// </summary>
        public static readonly IPropertyDefinition<DateTime?> CautionACetteBanqueDepuisProperty = Property<Tiers08Model, DateTime?>(x => x.CautionACetteBanqueDepuis);

        /// <summary>
        /// The branch address is kept as separate lines (Adresse1, Adresse2, NumeroRue, CodePostal,
        /// Ville), each a plain string; nothing here joins them into one address or requires any of
        /// them to be filled in.
        /// </summary>
        public static readonly IPropertyDefinition<string> CautionBanqueAdresse1Property = Property<Tiers08Model, string>(x => x.CautionBanqueAdresse1);

        public static readonly IPropertyDefinition<string> CautionBanqueAdresse2Property = Property<Tiers08Model, string>(x => x.CautionBanqueAdresse2);

        /// <summary>
        /// The postal code is a string, so a value such as "01000" keeps its leading zero; stored
        /// as a number it would become 1000 and lose a digit.
        /// </summary>
        public static readonly IPropertyDefinition<string> CautionBanqueCodePostalProperty = Property<Tiers08Model, string>(x => x.CautionBanqueCodePostal);

        public static readonly IPropertyDefinition<string> CautionBanqueNomProperty = Property<Tiers08Model, string>(x => x.CautionBanqueNom);

        public static readonly IPropertyDefinition<string> CautionBanqueNumeroRueProperty = Property<Tiers08Model, string>(x => x.CautionBanqueNumeroRue);

        public static readonly IPropertyDefinition<string> CautionBanqueVilleProperty = Property<Tiers08Model, string>(x => x.CautionBanqueVille);

        /// <summary>
        /// CleRib, CodeBanque, CodeGuichet and Compte hold the parts of a French RIB as strings,
        /// which keeps leading zeros: a bank code typed as "00012" stays five characters, where an
        /// int would hold 12. No length, digit or key check is made in this class.
        /// </summary>
        public static readonly IPropertyDefinition<string> CautionCleRibProperty = Property<Tiers08Model, string>(x => x.CautionCleRib);

        /// <summary>
        /// Two separate BIC values are kept for each party, one typed in (Saisi) and one picked
        /// from a list (Selectionne). Setting one leaves the other unchanged, and this class does
        /// not choose between them, so code that reads the BIC has to decide which of the two
        /// applies.
        /// </summary>
        public static readonly IPropertyDefinition<string> CautionCodeBICSaisiProperty = Property<Tiers08Model, string>(x => x.CautionCodeBICSaisi);

        public static readonly IPropertyDefinition<string> CautionCodeBICSelectionneProperty = Property<Tiers08Model, string>(x => x.CautionCodeBICSelectionne);

        public static readonly IPropertyDefinition<string> CautionCodeBanqueProperty = Property<Tiers08Model, string>(x => x.CautionCodeBanque);

        public static readonly IPropertyDefinition<string> CautionCodeGuichetProperty = Property<Tiers08Model, string>(x => x.CautionCodeGuichet);

        /// <summary>
        /// The country is stored as the selected code string, not as a country object; an empty or
        /// null value is stored as given.
        /// </summary>
        public static readonly IPropertyDefinition<string> CautionCodePaysSelectionneProperty = Property<Tiers08Model, string>(x => x.CautionCodePaysSelectionne);

        public static readonly IPropertyDefinition<string> CautionCompteProperty = Property<Tiers08Model, string>(x => x.CautionCompte);

        /// <summary>
        /// The IBAN is stored apart from the RIB parts above. Nothing here keeps the two in step,
        /// so changing CautionIBAN does not update CautionCodeBanque, CautionCodeGuichet,
        /// CautionCompte or CautionCleRib, and the reverse holds too.
        /// </summary>
        public static readonly IPropertyDefinition<string> CautionIBANProperty = Property<Tiers08Model, string>(x => x.CautionIBAN);

        /// <summary>
        /// NomBanqueBIC is a separate value from BanqueNom, so the bank name tied to the BIC and
        /// the bank name of the address block can differ.
        /// </summary>
        public static readonly IPropertyDefinition<string> CautionNomBanqueBICProperty = Property<Tiers08Model, string>(x => x.CautionNomBanqueBIC);

        public static readonly IPropertyDefinition<string> CautionTitulaireCompteProperty = Property<Tiers08Model, string>(x => x.CautionTitulaireCompte);

        /// <summary>
        /// Co-contractant bank-details block, with the same 17 members and types as the caution
        /// block above, in the same order.
        /// </summary>
        public static readonly IPropertyDefinition<DateTime?> CoContractantACetteBanqueDepuisProperty = Property<Tiers08Model, DateTime?>(x => x.CoContractantACetteBanqueDepuis);

        public static readonly IPropertyDefinition<string> CoContractantBanqueAdresse1Property = Property<Tiers08Model, string>(x => x.CoContractantBanqueAdresse1);

        public static readonly IPropertyDefinition<string> CoContractantBanqueAdresse2Property = Property<Tiers08Model, string>(x => x.CoContractantBanqueAdresse2);

        public static readonly IPropertyDefinition<string> CoContractantBanqueCodePostalProperty = Property<Tiers08Model, string>(x => x.CoContractantBanqueCodePostal);

        public static readonly IPropertyDefinition<string> CoContractantBanqueNomProperty = Property<Tiers08Model, string>(x => x.CoContractantBanqueNom);

        public static readonly IPropertyDefinition<string> CoContractantBanqueNumeroRueProperty = Property<Tiers08Model, string>(x => x.CoContractantBanqueNumeroRue);

        public static readonly IPropertyDefinition<string> CoContractantBanqueVilleProperty = Property<Tiers08Model, string>(x => x.CoContractantBanqueVille);

        public static readonly IPropertyDefinition<string> CoContractantCleRibProperty = Property<Tiers08Model, string>(x => x.CoContractantCleRib);

        public static readonly IPropertyDefinition<string> CoContractantCodeBICSaisiProperty = Property<Tiers08Model, string>(x => x.CoContractantCodeBICSaisi);

        public static readonly IPropertyDefinition<string> CoContractantCodeBICSelectionneProperty = Property<Tiers08Model, string>(x => x.CoContractantCodeBICSelectionne);

        public static readonly IPropertyDefinition<string> CoContractantCodeBanqueProperty = Property<Tiers08Model, string>(x => x.CoContractantCodeBanque);

        public static readonly IPropertyDefinition<string> CoContractantCodeGuichetProperty = Property<Tiers08Model, string>(x => x.CoContractantCodeGuichet);

        public static readonly IPropertyDefinition<string> CoContractantCodePaysSelectionneProperty = Property<Tiers08Model, string>(x => x.CoContractantCodePaysSelectionne);

        public static readonly IPropertyDefinition<string> CoContractantCompteProperty = Property<Tiers08Model, string>(x => x.CoContractantCompte);

        public static readonly IPropertyDefinition<string> CoContractantIBANProperty = Property<Tiers08Model, string>(x => x.CoContractantIBAN);

        public static readonly IPropertyDefinition<string> CoContractantNomBanqueBICProperty = Property<Tiers08Model, string>(x => x.CoContractantNomBanqueBIC);

        public static readonly IPropertyDefinition<string> CoContractantTitulaireCompteProperty = Property<Tiers08Model, string>(x => x.CoContractantTitulaireCompte);

        /// <summary>
        /// Contractant bank-details block, again with the same 17 members and types as the caution
        /// and co-contractant blocks.
        /// </summary>
        public static readonly IPropertyDefinition<DateTime?> ContractantACetteBanqueDepuisProperty = Property<Tiers08Model, DateTime?>(x => x.ContractantACetteBanqueDepuis);

        public static readonly IPropertyDefinition<string> ContractantBanqueAdresse1Property = Property<Tiers08Model, string>(x => x.ContractantBanqueAdresse1);

        public static readonly IPropertyDefinition<string> ContractantBanqueAdresse2Property = Property<Tiers08Model, string>(x => x.ContractantBanqueAdresse2);

        public static readonly IPropertyDefinition<string> ContractantBanqueCodePostalProperty = Property<Tiers08Model, string>(x => x.ContractantBanqueCodePostal);

        public static readonly IPropertyDefinition<string> ContractantBanqueNomProperty = Property<Tiers08Model, string>(x => x.ContractantBanqueNom);

        public static readonly IPropertyDefinition<string> ContractantBanqueNumeroRueProperty = Property<Tiers08Model, string>(x => x.ContractantBanqueNumeroRue);

        public static readonly IPropertyDefinition<string> ContractantBanqueVilleProperty = Property<Tiers08Model, string>(x => x.ContractantBanqueVille);

        public static readonly IPropertyDefinition<string> ContractantCleRibProperty = Property<Tiers08Model, string>(x => x.ContractantCleRib);

        public static readonly IPropertyDefinition<string> ContractantCodeBICSaisiProperty = Property<Tiers08Model, string>(x => x.ContractantCodeBICSaisi);

        public static readonly IPropertyDefinition<string> ContractantCodeBICSelectionneProperty = Property<Tiers08Model, string>(x => x.ContractantCodeBICSelectionne);

        public static readonly IPropertyDefinition<string> ContractantCodeBanqueProperty = Property<Tiers08Model, string>(x => x.ContractantCodeBanque);

        public static readonly IPropertyDefinition<string> ContractantCodeGuichetProperty = Property<Tiers08Model, string>(x => x.ContractantCodeGuichet);

        public static readonly IPropertyDefinition<string> ContractantCodePaysSelectionneProperty = Property<Tiers08Model, string>(x => x.ContractantCodePaysSelectionne);

        public static readonly IPropertyDefinition<string> ContractantCompteProperty = Property<Tiers08Model, string>(x => x.ContractantCompte);

        public static readonly IPropertyDefinition<string> ContractantIBANProperty = Property<Tiers08Model, string>(x => x.ContractantIBAN);

        public static readonly IPropertyDefinition<string> ContractantNomBanqueBICProperty = Property<Tiers08Model, string>(x => x.ContractantNomBanqueBIC);

        public static readonly IPropertyDefinition<string> ContractantTitulaireCompteProperty = Property<Tiers08Model, string>(x => x.ContractantTitulaireCompte);

        /// <summary>
        /// Plain flag with no link to the IBAN values: setting ContractantIBAN, CoContractantIBAN
        /// or CautionIBAN does not change it, and no member of this class sets it.
        /// </summary>
        public static readonly IPropertyDefinition<bool> IbanPourMandatAChangeProperty = Property<Tiers08Model, bool>(x => x.IbanPourMandatAChange);

        /// <summary>
        /// Stored flag only; none of the bank fields above are checked here to compute it, so it
        /// holds whatever value was last set.
        /// </summary>
        public static readonly IPropertyDefinition<bool> InformationsBancairesInvalidesProperty = Property<Tiers08Model, bool>(x => x.InformationsBancairesInvalides);

        /// <summary>
        /// One short label per party, in the same three-way split (Caution, CoContractant,
        /// Contractant) used by the other groups.
        /// </summary>
        public static readonly IPropertyDefinition<string> LibelleCourtCautionProperty = Property<Tiers08Model, string>(x => x.LibelleCourtCaution);

        public static readonly IPropertyDefinition<string> LibelleCourtCoContractantProperty = Property<Tiers08Model, string>(x => x.LibelleCourtCoContractant);

        public static readonly IPropertyDefinition<string> LibelleCourtContractantProperty = Property<Tiers08Model, string>(x => x.LibelleCourtContractant);

        /// <summary>
        /// Unlike the other amounts, which are double?, this one is text, so no numeric parsing or
        /// range check happens in this class and a value such as "1 500,00" is stored as typed.
        /// </summary>
        public static readonly IPropertyDefinition<string> MontantBudgetAutoriseProperty = Property<Tiers08Model, string>(x => x.MontantBudgetAutorise);

        /// <summary>
        /// Start of the charges: three kinds (Autre, Credit, Immobiliere) for each of the three
        /// parties. They are nullable, so an empty charge (null) stays distinct from an entered
        /// charge of 0, and no total of them is computed here.
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantChargeAutreCautionProperty = Property<Tiers08Model, double?>(x => x.MontantChargeAutreCaution);

        /// <summary>
        /// This name and MontantChargeAutreCocontractant, MontantChargeCreditCocontractant spell
        /// Cocontractant with a lower-case c, unlike the CoContractant spelling of the other
        /// members; binding or lookup by property name must use the exact spelling.
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantChargeAutreCocontractantProperty = Property<Tiers08Model, double?>(x => x.MontantChargeAutreCocontractant);

        public static readonly IPropertyDefinition<double?> MontantChargeAutreContractantProperty = Property<Tiers08Model, double?>(x => x.MontantChargeAutreContractant);

        public static readonly IPropertyDefinition<double?> MontantChargeCreditCautionProperty = Property<Tiers08Model, double?>(x => x.MontantChargeCreditCaution);

        public static readonly IPropertyDefinition<double?> MontantChargeCreditCocontractantProperty = Property<Tiers08Model, double?>(x => x.MontantChargeCreditCocontractant);

        public static readonly IPropertyDefinition<double?> MontantChargeCreditContractantProperty = Property<Tiers08Model, double?>(x => x.MontantChargeCreditContractant);

        public static readonly IPropertyDefinition<double?> MontantChargeImmobiliereCautionProperty = Property<Tiers08Model, double?>(x => x.MontantChargeImmobiliereCaution);

        public static readonly IPropertyDefinition<double?> MontantChargeImmobiliereCoContractantProperty = Property<Tiers08Model, double?>(x => x.MontantChargeImmobiliereCoContractant);

        public static readonly IPropertyDefinition<double?> MontantChargeImmobiliereContractantProperty = Property<Tiers08Model, double?>(x => x.MontantChargeImmobiliereContractant);

        /// <summary>
        /// Start of the incomes: for each party an amount for the party's own income, for an other
        /// income (Autre) and for the spouse's income (Conjoint). Each amount has a matching
        /// NombreMois count further down, while the charges have none.
        /// </summary>
        public static readonly IPropertyDefinition<double?> MontantRevenuAutreCautionProperty = Property<Tiers08Model, double?>(x => x.MontantRevenuAutreCaution);

        public static readonly IPropertyDefinition<double?> MontantRevenuAutreCoContractantProperty = Property<Tiers08Model, double?>(x => x.MontantRevenuAutreCoContractant);

        public static readonly IPropertyDefinition<double?> MontantRevenuAutreContractantProperty = Property<Tiers08Model, double?>(x => x.MontantRevenuAutreContractant);

        public static readonly IPropertyDefinition<double?> MontantRevenuCautionProperty = Property<Tiers08Model, double?>(x => x.MontantRevenuCaution);

        public static readonly IPropertyDefinition<double?> MontantRevenuCoContractantProperty = Property<Tiers08Model, double?>(x => x.MontantRevenuCoContractant);

        public static readonly IPropertyDefinition<double?> MontantRevenuConjointCautionProperty = Property<Tiers08Model, double?>(x => x.MontantRevenuConjointCaution);

        public static readonly IPropertyDefinition<double?> MontantRevenuConjointCoContractantProperty = Property<Tiers08Model, double?>(x => x.MontantRevenuConjointCoContractant);

        public static readonly IPropertyDefinition<double?> MontantRevenuConjointContractantProperty = Property<Tiers08Model, double?>(x => x.MontantRevenuConjointContractant);

        public static readonly IPropertyDefinition<double?> MontantRevenuContractantProperty = Property<Tiers08Model, double?>(x => x.MontantRevenuContractant);

        /// <summary>
        /// Month counts paired with the income amounts above. They are stored apart from the
        /// amounts and nothing here combines them: setting MontantRevenuContractant to 2000 and
        /// NombreMoisRevenuContractant to 13 keeps both values exactly as given, with no yearly
        /// figure of 26000 derived in this class.
        /// </summary>
        public static readonly IPropertyDefinition<int?> NombreMoisRevenuAutreCautionProperty = Property<Tiers08Model, int?>(x => x.NombreMoisRevenuAutreCaution);

        public static readonly IPropertyDefinition<int?> NombreMoisRevenuAutreCoContractantProperty = Property<Tiers08Model, int?>(x => x.NombreMoisRevenuAutreCoContractant);

        public static readonly IPropertyDefinition<int?> NombreMoisRevenuAutreContractantProperty = Property<Tiers08Model, int?>(x => x.NombreMoisRevenuAutreContractant);

        public static readonly IPropertyDefinition<int?> NombreMoisRevenuCautionProperty = Property<Tiers08Model, int?>(x => x.NombreMoisRevenuCaution);

        public static readonly IPropertyDefinition<int?> NombreMoisRevenuCoContractantProperty = Property<Tiers08Model, int?>(x => x.NombreMoisRevenuCoContractant);

        public static readonly IPropertyDefinition<int?> NombreMoisRevenuConjointCautionProperty = Property<Tiers08Model, int?>(x => x.NombreMoisRevenuConjointCaution);

        public static readonly IPropertyDefinition<int?> NombreMoisRevenuConjointCoContractantProperty = Property<Tiers08Model, int?>(x => x.NombreMoisRevenuConjointCoContractant);

        public static readonly IPropertyDefinition<int?> NombreMoisRevenuConjointContractantProperty = Property<Tiers08Model, int?>(x => x.NombreMoisRevenuConjointContractant);

        public static readonly IPropertyDefinition<int?> NombreMoisRevenuContractantProperty = Property<Tiers08Model, int?>(x => x.NombreMoisRevenuContractant);

        /// <summary>
        /// TiersPayeur is free text, held apart from the AutreTiersPayeur flag; setting one does
        /// not clear or fill the other.
        /// </summary>
        public static readonly IPropertyDefinition<string> TiersPayeurProperty = Property<Tiers08Model, string>(x => x.TiersPayeur);

        /// <summary>
        /// Last definition; like IbanPourMandatAChange it is a plain flag that no member of this
        /// class sets.
        /// </summary>
        public static readonly IPropertyDefinition<bool> TiersPayeurPourMandatAChangeProperty = Property<Tiers08Model, bool>(x => x.TiersPayeurPourMandatAChange);

        /// <summary>
        /// Every accessor below follows one pattern: the getter and the setter pass the same
        /// definition, the one declared for this property. If a copied accessor kept another
        /// property's definition, two properties would read and write one shared value.
        /// </summary>
        public bool AutreTiersPayeur
        {
            // GetValue is typed by the definition, here IPropertyDefinition<bool>, so the result
            // needs no cast.
            get { return GetValue(AutreTiersPayeurProperty); }
            // The value goes straight to SetValue with no check or conversion in this class.
            set { SetValue(AutreTiersPayeurProperty, value); }
        }

        /// <summary>
        /// Returns null until a date is set or after null is assigned; callers must handle HasValue
        /// before using the date.
        /// </summary>
        public DateTime? CautionACetteBanqueDepuis
        {
            get { return GetValue(CautionACetteBanqueDepuisProperty); }
            set { SetValue(CautionACetteBanqueDepuisProperty, value); }
        }

        public string CautionBanqueAdresse1
        {
            get { return GetValue(CautionBanqueAdresse1Property); }
            set { SetValue(CautionBanqueAdresse1Property, value); }
        }

        public string CautionBanqueAdresse2
        {
            get { return GetValue(CautionBanqueAdresse2Property); }
            set { SetValue(CautionBanqueAdresse2Property, value); }
        }

        public string CautionBanqueCodePostal
        {
            get { return GetValue(CautionBanqueCodePostalProperty); }
            set { SetValue(CautionBanqueCodePostalProperty, value); }
        }

        public string CautionBanqueNom
        {
            get { return GetValue(CautionBanqueNomProperty); }
            set { SetValue(CautionBanqueNomProperty, value); }
        }

        public string CautionBanqueNumeroRue
        {
            get { return GetValue(CautionBanqueNumeroRueProperty); }
            set { SetValue(CautionBanqueNumeroRueProperty, value); }
        }

        public string CautionBanqueVille
        {
            get { return GetValue(CautionBanqueVilleProperty); }
            set { SetValue(CautionBanqueVilleProperty, value); }
        }

        /// <summary>
        /// The RIB key is stored as text exactly as given; the class does not compute or verify it
        /// against the other RIB parts.
        /// </summary>
        public string CautionCleRib
        {
            get { return GetValue(CautionCleRibProperty); }
            set { SetValue(CautionCleRibProperty, value); }
        }

        /// <summary>
        /// Typed-in BIC; setting it does not touch CautionCodeBICSelectionne.
        /// </summary>
        public string CautionCodeBICSaisi
        {
            get { return GetValue(CautionCodeBICSaisiProperty); }
            set { SetValue(CautionCodeBICSaisiProperty, value); }
        }

        /// <summary>
        /// Selected BIC; setting it does not touch CautionCodeBICSaisi.
        /// </summary>
        public string CautionCodeBICSelectionne
        {
            get { return GetValue(CautionCodeBICSelectionneProperty); }
            set { SetValue(CautionCodeBICSelectionneProperty, value); }
        }

        public string CautionCodeBanque
        {
            get { return GetValue(CautionCodeBanqueProperty); }
            set { SetValue(CautionCodeBanqueProperty, value); }
        }

        public string CautionCodeGuichet
        {
            get { return GetValue(CautionCodeGuichetProperty); }
            set { SetValue(CautionCodeGuichetProperty, value); }
        }

        public string CautionCodePaysSelectionne
        {
            get { return GetValue(CautionCodePaysSelectionneProperty); }
            set { SetValue(CautionCodePaysSelectionneProperty, value); }
        }

        public string CautionCompte
        {
            get { return GetValue(CautionCompteProperty); }
            set { SetValue(CautionCompteProperty, value); }
        }

        /// <summary>
        /// Setting the caution IBAN leaves IbanPourMandatAChange and InformationsBancairesInvalides
        /// unchanged.
        /// </summary>
        public string CautionIBAN
        {
            get { return GetValue(CautionIBANProperty); }
            set { SetValue(CautionIBANProperty, value); }
        }

        public string CautionNomBanqueBIC
        {
            get { return GetValue(CautionNomBanqueBICProperty); }
            set { SetValue(CautionNomBanqueBICProperty, value); }
        }

        public string CautionTitulaireCompte
        {
            get { return GetValue(CautionTitulaireCompteProperty); }
            set { SetValue(CautionTitulaireCompteProperty, value); }
        }

        /// <summary>
        /// Co-contractant accessors start here and mirror the caution ones, each bound to its own
        /// CoContractant definition.
        /// </summary>
        public DateTime? CoContractantACetteBanqueDepuis
        {
            get { return GetValue(CoContractantACetteBanqueDepuisProperty); }
            set { SetValue(CoContractantACetteBanqueDepuisProperty, value); }
        }

        public string CoContractantBanqueAdresse1
        {
            get { return GetValue(CoContractantBanqueAdresse1Property); }
            set { SetValue(CoContractantBanqueAdresse1Property, value); }
        }

        public string CoContractantBanqueAdresse2
        {
            get { return GetValue(CoContractantBanqueAdresse2Property); }
            set { SetValue(CoContractantBanqueAdresse2Property, value); }
        }

        public string CoContractantBanqueCodePostal
        {
            get { return GetValue(CoContractantBanqueCodePostalProperty); }
            set { SetValue(CoContractantBanqueCodePostalProperty, value); }
        }

        public string CoContractantBanqueNom
        {
            get { return GetValue(CoContractantBanqueNomProperty); }
            set { SetValue(CoContractantBanqueNomProperty, value); }
        }

        public string CoContractantBanqueNumeroRue
        {
            get { return GetValue(CoContractantBanqueNumeroRueProperty); }
            set { SetValue(CoContractantBanqueNumeroRueProperty, value); }
        }

        public string CoContractantBanqueVille
        {
            get { return GetValue(CoContractantBanqueVilleProperty); }
            set { SetValue(CoContractantBanqueVilleProperty, value); }
        }

        public string CoContractantCleRib
        {
            get { return GetValue(CoContractantCleRibProperty); }
            set { SetValue(CoContractantCleRibProperty, value); }
        }

        /// <summary>
        /// Typed-in BIC of the co-contractant, kept apart from CoContractantCodeBICSelectionne.
        /// </summary>
        public string CoContractantCodeBICSaisi
        {
            get { return GetValue(CoContractantCodeBICSaisiProperty); }
            set { SetValue(CoContractantCodeBICSaisiProperty, value); }
        }

        public string CoContractantCodeBICSelectionne
        {
            get { return GetValue(CoContractantCodeBICSelectionneProperty); }
            set { SetValue(CoContractantCodeBICSelectionneProperty, value); }
        }

        public string CoContractantCodeBanque
        {
            get { return GetValue(CoContractantCodeBanqueProperty); }
            set { SetValue(CoContractantCodeBanqueProperty, value); }
        }

        public string CoContractantCodeGuichet
        {
            get { return GetValue(CoContractantCodeGuichetProperty); }
            set { SetValue(CoContractantCodeGuichetProperty, value); }
        }

        public string CoContractantCodePaysSelectionne
        {
            get { return GetValue(CoContractantCodePaysSelectionneProperty); }
            set { SetValue(CoContractantCodePaysSelectionneProperty, value); }
        }

        public string CoContractantCompte
        {
            get { return GetValue(CoContractantCompteProperty); }
            set { SetValue(CoContractantCompteProperty, value); }
        }

        /// <summary>
        /// Co-contractant IBAN; not synchronised with the co-contractant RIB parts.
        /// </summary>
        public string CoContractantIBAN
        {
            get { return GetValue(CoContractantIBANProperty); }
            set { SetValue(CoContractantIBANProperty, value); }
        }

        public string CoContractantNomBanqueBIC
        {
            get { return GetValue(CoContractantNomBanqueBICProperty); }
            set { SetValue(CoContractantNomBanqueBICProperty, value); }
        }

        public string CoContractantTitulaireCompte
        {
            get { return GetValue(CoContractantTitulaireCompteProperty); }
            set { SetValue(CoContractantTitulaireCompteProperty, value); }
        }

        /// <summary>
        /// Contractant accessors start here, again bound one to one to the Contractant definitions.
        /// </summary>
        public DateTime? ContractantACetteBanqueDepuis
        {
            get { return GetValue(ContractantACetteBanqueDepuisProperty); }
            set { SetValue(ContractantACetteBanqueDepuisProperty, value); }
        }

        public string ContractantBanqueAdresse1
        {
            get { return GetValue(ContractantBanqueAdresse1Property); }
            set { SetValue(ContractantBanqueAdresse1Property, value); }
        }

        public string ContractantBanqueAdresse2
        {
            get { return GetValue(ContractantBanqueAdresse2Property); }
            set { SetValue(ContractantBanqueAdresse2Property, value); }
        }

        public string ContractantBanqueCodePostal
        {
            get { return GetValue(ContractantBanqueCodePostalProperty); }
            set { SetValue(ContractantBanqueCodePostalProperty, value); }
        }

        public string ContractantBanqueNom
        {
            get { return GetValue(ContractantBanqueNomProperty); }
            set { SetValue(ContractantBanqueNomProperty, value); }
        }

        public string ContractantBanqueNumeroRue
        {
            get { return GetValue(ContractantBanqueNumeroRueProperty); }
            set { SetValue(ContractantBanqueNumeroRueProperty, value); }
        }

        public string ContractantBanqueVille
        {
            get { return GetValue(ContractantBanqueVilleProperty); }
            set { SetValue(ContractantBanqueVilleProperty, value); }
        }

        public string ContractantCleRib
        {
            get { return GetValue(ContractantCleRibProperty); }
            set { SetValue(ContractantCleRibProperty, value); }
        }

        /// <summary>
        /// Typed-in BIC of the contractant, kept apart from ContractantCodeBICSelectionne.
        /// </summary>
        public string ContractantCodeBICSaisi
        {
            get { return GetValue(ContractantCodeBICSaisiProperty); }
            set { SetValue(ContractantCodeBICSaisiProperty, value); }
        }

        public string ContractantCodeBICSelectionne
        {
            get { return GetValue(ContractantCodeBICSelectionneProperty); }
            set { SetValue(ContractantCodeBICSelectionneProperty, value); }
        }

        public string ContractantCodeBanque
        {
            get { return GetValue(ContractantCodeBanqueProperty); }
            set { SetValue(ContractantCodeBanqueProperty, value); }
        }

        public string ContractantCodeGuichet
        {
            get { return GetValue(ContractantCodeGuichetProperty); }
            set { SetValue(ContractantCodeGuichetProperty, value); }
        }

        public string ContractantCodePaysSelectionne
        {
            get { return GetValue(ContractantCodePaysSelectionneProperty); }
            set { SetValue(ContractantCodePaysSelectionneProperty, value); }
        }

        public string ContractantCompte
        {
            get { return GetValue(ContractantCompteProperty); }
            set { SetValue(ContractantCompteProperty, value); }
        }

        /// <summary>
        /// Contractant IBAN; not synchronised with the contractant RIB parts, and setting it does
        /// not raise IbanPourMandatAChange.
        /// </summary>
        public string ContractantIBAN
        {
            get { return GetValue(ContractantIBANProperty); }
            set { SetValue(ContractantIBANProperty, value); }
        }

        public string ContractantNomBanqueBIC
        {
            get { return GetValue(ContractantNomBanqueBICProperty); }
            set { SetValue(ContractantNomBanqueBICProperty, value); }
        }

        public string ContractantTitulaireCompte
        {
            get { return GetValue(ContractantTitulaireCompteProperty); }
            set { SetValue(ContractantTitulaireCompteProperty, value); }
        }

        /// <summary>
        /// Must be set explicitly; no IBAN setter in this class changes it.
        /// </summary>
        public bool IbanPourMandatAChange
        {
            get { return GetValue(IbanPourMandatAChangeProperty); }
            set { SetValue(IbanPourMandatAChangeProperty, value); }
        }

        /// <summary>
        /// Must be set explicitly; the bank fields do not feed it here.
        /// </summary>
        public bool InformationsBancairesInvalides
        {
            get { return GetValue(InformationsBancairesInvalidesProperty); }
            set { SetValue(InformationsBancairesInvalidesProperty, value); }
        }

        public string LibelleCourtCaution
        {
            get { return GetValue(LibelleCourtCautionProperty); }
            set { SetValue(LibelleCourtCautionProperty, value); }
        }

        public string LibelleCourtCoContractant
        {
            get { return GetValue(LibelleCourtCoContractantProperty); }
            set { SetValue(LibelleCourtCoContractantProperty, value); }
        }

        public string LibelleCourtContractant
        {
            get { return GetValue(LibelleCourtContractantProperty); }
            set { SetValue(LibelleCourtContractantProperty, value); }
        }

        /// <summary>
        /// Text getter and setter; any conversion of the budget to a number has to be done by the
        /// code that reads it.
        /// </summary>
        public string MontantBudgetAutorise
        {
            get { return GetValue(MontantBudgetAutoriseProperty); }
            set { SetValue(MontantBudgetAutoriseProperty, value); }
        }

        public double? MontantChargeAutreCaution
        {
            get { return GetValue(MontantChargeAutreCautionProperty); }
            set { SetValue(MontantChargeAutreCautionProperty, value); }
        }

        /// <summary>
        /// Lower-case c in Cocontractant, matching MontantChargeAutreCocontractantProperty.
        /// </summary>
        public double? MontantChargeAutreCocontractant
        {
            get { return GetValue(MontantChargeAutreCocontractantProperty); }
            set { SetValue(MontantChargeAutreCocontractantProperty, value); }
        }

        public double? MontantChargeAutreContractant
        {
            get { return GetValue(MontantChargeAutreContractantProperty); }
            set { SetValue(MontantChargeAutreContractantProperty, value); }
        }

        public double? MontantChargeCreditCaution
        {
            get { return GetValue(MontantChargeCreditCautionProperty); }
            set { SetValue(MontantChargeCreditCautionProperty, value); }
        }

        /// <summary>
        /// Lower-case c in Cocontractant, matching MontantChargeCreditCocontractantProperty.
        /// </summary>
        public double? MontantChargeCreditCocontractant
        {
            get { return GetValue(MontantChargeCreditCocontractantProperty); }
            set { SetValue(MontantChargeCreditCocontractantProperty, value); }
        }

        public double? MontantChargeCreditContractant
        {
            get { return GetValue(MontantChargeCreditContractantProperty); }
            set { SetValue(MontantChargeCreditContractantProperty, value); }
        }

        public double? MontantChargeImmobiliereCaution
        {
            get { return GetValue(MontantChargeImmobiliereCautionProperty); }
            set { SetValue(MontantChargeImmobiliereCautionProperty, value); }
        }

        /// <summary>
        /// Here the spelling is CoContractant, unlike the two charge properties above that use
        /// Cocontractant.
        /// </summary>
        public double? MontantChargeImmobiliereCoContractant
        {
            get { return GetValue(MontantChargeImmobiliereCoContractantProperty); }
            set { SetValue(MontantChargeImmobiliereCoContractantProperty, value); }
        }

        public double? MontantChargeImmobiliereContractant
        {
            get { return GetValue(MontantChargeImmobiliereContractantProperty); }
            set { SetValue(MontantChargeImmobiliereContractantProperty, value); }
        }

        /// <summary>
        /// Null means no other income entered; 0 is a real entry and is stored as 0.
        /// </summary>
        public double? MontantRevenuAutreCaution
        {
            get { return GetValue(MontantRevenuAutreCautionProperty); }
            set { SetValue(MontantRevenuAutreCautionProperty, value); }
        }

        public double? MontantRevenuAutreCoContractant
        {
            get { return GetValue(MontantRevenuAutreCoContractantProperty); }
            set { SetValue(MontantRevenuAutreCoContractantProperty, value); }
        }

        public double? MontantRevenuAutreContractant
        {
            get { return GetValue(MontantRevenuAutreContractantProperty); }
            set { SetValue(MontantRevenuAutreContractantProperty, value); }
        }

        public double? MontantRevenuCaution
        {
            get { return GetValue(MontantRevenuCautionProperty); }
            set { SetValue(MontantRevenuCautionProperty, value); }
        }

        public double? MontantRevenuCoContractant
        {
            get { return GetValue(MontantRevenuCoContractantProperty); }
            set { SetValue(MontantRevenuCoContractantProperty, value); }
        }

        public double? MontantRevenuConjointCaution
        {
            get { return GetValue(MontantRevenuConjointCautionProperty); }
            set { SetValue(MontantRevenuConjointCautionProperty, value); }
        }

        public double? MontantRevenuConjointCoContractant
        {
            get { return GetValue(MontantRevenuConjointCoContractantProperty); }
            set { SetValue(MontantRevenuConjointCoContractantProperty, value); }
        }

        public double? MontantRevenuConjointContractant
        {
            get { return GetValue(MontantRevenuConjointContractantProperty); }
            set { SetValue(MontantRevenuConjointContractantProperty, value); }
        }

        /// <summary>
        /// Contractant's own income; its month count is NombreMoisRevenuContractant, stored
        /// separately.
        /// </summary>
        public double? MontantRevenuContractant
        {
            get { return GetValue(MontantRevenuContractantProperty); }
            set { SetValue(MontantRevenuContractantProperty, value); }
        }

        /// <summary>
        /// Month counts are nullable ints; no range such as 1 to 12 is enforced here, so 0 or a
        /// negative number is stored as given.
        /// </summary>
        public int? NombreMoisRevenuAutreCaution
        {
            get { return GetValue(NombreMoisRevenuAutreCautionProperty); }
            set { SetValue(NombreMoisRevenuAutreCautionProperty, value); }
        }

        public int? NombreMoisRevenuAutreCoContractant
        {
            get { return GetValue(NombreMoisRevenuAutreCoContractantProperty); }
            set { SetValue(NombreMoisRevenuAutreCoContractantProperty, value); }
        }

        public int? NombreMoisRevenuAutreContractant
        {
            get { return GetValue(NombreMoisRevenuAutreContractantProperty); }
            set { SetValue(NombreMoisRevenuAutreContractantProperty, value); }
        }

        public int? NombreMoisRevenuCaution
        {
            get { return GetValue(NombreMoisRevenuCautionProperty); }
            set { SetValue(NombreMoisRevenuCautionProperty, value); }
        }

        public int? NombreMoisRevenuCoContractant
        {
            get { return GetValue(NombreMoisRevenuCoContractantProperty); }
            set { SetValue(NombreMoisRevenuCoContractantProperty, value); }
        }

        public int? NombreMoisRevenuConjointCaution
        {
            get { return GetValue(NombreMoisRevenuConjointCautionProperty); }
            set { SetValue(NombreMoisRevenuConjointCautionProperty, value); }
        }

        public int? NombreMoisRevenuConjointCoContractant
        {
            get { return GetValue(NombreMoisRevenuConjointCoContractantProperty); }
            set { SetValue(NombreMoisRevenuConjointCoContractantProperty, value); }
        }

        public int? NombreMoisRevenuConjointContractant
        {
            get { return GetValue(NombreMoisRevenuConjointContractantProperty); }
            set { SetValue(NombreMoisRevenuConjointContractantProperty, value); }
        }

        /// <summary>
        /// Pairs with MontantRevenuContractant; nothing here multiplies the two.
        /// </summary>
        public int? NombreMoisRevenuContractant
        {
            get { return GetValue(NombreMoisRevenuContractantProperty); }
            set { SetValue(NombreMoisRevenuContractantProperty, value); }
        }

        /// <summary>
        /// Free-text payer, independent of the AutreTiersPayeur flag.
        /// </summary>
        public string TiersPayeur
        {
            get { return GetValue(TiersPayeurProperty); }
            set { SetValue(TiersPayeurProperty, value); }
        }

        /// <summary>
        /// Last accessor of the model; like the others it holds no logic beyond its definition.
        /// </summary>
        public bool TiersPayeurPourMandatAChange
        {
            get { return GetValue(TiersPayeurPourMandatAChangeProperty); }
            set { SetValue(TiersPayeurPourMandatAChangeProperty, value); }
        }
    }
}
