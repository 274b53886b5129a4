/*
 * Carries every field shown for one party of a case in the summary view: contact details, banking
 * display, health questionnaire, personal and household situation, income and charges, company
 * identity, and the company's manager. Each property is a thin pass-through to a static
 * IPropertyDefinition built from a lambda on that same property, and the base model holds the
 * value for each instance. No property is computed from another, and none clears or checks the
 * others. Person fields and company fields therefore sit side by side on every instance, and
 * keeping them consistent falls to the code that fills the model.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Modèle d'un tiers du dossier (contractant, co-contractant ou caution) affiché dans la synthèse.
    /// </summary>
    public class TiersModel : ModelAbstractBase
    {
        #region Définitions des propriétés

        /// <summary>
        /// Definitions are static readonly, so each is created once when the type is first used and
        /// is shared by all instances. The type argument of each definition must match its
        /// property's type, since the getter returns the GetValue result directly.
        /// </summary>
        private static readonly IPropertyDefinition<string> Telephone1Property = Property<TiersModel, string>(x => x.Telephone1);

        private static readonly IPropertyDefinition<string> Telephone2Property = Property<TiersModel, string>(x => x.Telephone2);

        private static readonly IPropertyDefinition<string> EmailProperty = Property<TiersModel, string>(x => x.Email);

        /// <summary>
        /// A plain flag: setting it neither clears the personal fields nor the company fields, so
        /// both groups can hold values at the same time.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstUneEntrepriseProperty = Property<TiersModel, bool>(x => x.EstUneEntreprise);

        /// <summary>
        /// A non-nullable int, so unlike the nullable counts further down it cannot hold null for
        /// an unknown value.
        /// </summary>
        private static readonly IPropertyDefinition<int> AnterioriteTiersProperty = Property<TiersModel, int>(x => x.AnterioriteTiers);

        private static readonly IPropertyDefinition<string> RoleProperty = Property<TiersModel, string>(x => x.Role);

        /// <summary>
        /// Stored apart from Role and never derived from it, so code that changes Role has to
        /// update this flag as well.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstContractantProperty = Property<TiersModel, bool>(x => x.EstContractant);

        /// <summary>
        /// The RIB text and the DoitAfficherRib flag are separate values; the flag is not worked
        /// out from whether Rib is empty.
        /// </summary>
        private static readonly IPropertyDefinition<string> RibProperty = Property<TiersModel, string>(x => x.Rib);

        private static readonly IPropertyDefinition<bool> DoitAfficherRibProperty = Property<TiersModel, bool>(x => x.DoitAfficherRib);

        /// <summary>
        /// Works the same way as the RIB flag: it is independent of the Iban text it refers to.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DoitAfficherIbanProperty = Property<TiersModel, bool>(x => x.DoitAfficherIban);

        /// <summary>
        /// A single string holding both BIC and IBAN, so this model has no separate BIC property.
        /// </summary>
        private static readonly IPropertyDefinition<string> IbanProperty = Property<TiersModel, string>(x => x.Iban);

        /// <summary>
        /// One display string combining the mandate reference and its state; no separate state
        /// field is kept.
        /// </summary>
        private static readonly IPropertyDefinition<string> RumProperty = Property<TiersModel, string>(x => x.Rum);

        private static readonly IPropertyDefinition<string> AdresseProperty = Property<TiersModel, string>(x => x.Adresse);

        private static readonly IPropertyDefinition<string> VilleProperty = Property<TiersModel, string>(x => x.Ville);

        /// <summary>
        /// A nullable bool with three states: true, false, or null when not known. The Oui/Non
        /// label below is a separate string and is not refreshed when this value changes.
        /// </summary>
        private static readonly IPropertyDefinition<bool?> QuestionnaireDeSanteRequisProperty = Property<TiersModel, bool?>(x => x.QuestionnaireDeSanteRequis);

        private static readonly IPropertyDefinition<string> QuestionnaireDeSanteRequisLibelleProperty = Property<TiersModel, string>(x => x.QuestionnaireDeSanteRequisLibelle);

        /// <summary>
        /// Free display text for the reasons; nothing here ties it to the nullable bool or to its
        /// label.
        /// </summary>
        private static readonly IPropertyDefinition<string> QuestionnaireDeSanteMotifsLibelleProperty = Property<TiersModel, string>(x => x.QuestionnaireDeSanteMotifsLibelle);

        /// <summary>
        /// EstMadame and NomJeuneFille are independent; nothing here empties the maiden name when
        /// EstMadame is false.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstMadameProperty = Property<TiersModel, bool>(x => x.EstMadame);

        private static readonly IPropertyDefinition<string> NomJeuneFilleProperty = Property<TiersModel, string>(x => x.NomJeuneFille);

        /// <summary>
        /// A pre-built label of civility and names; it is not recomputed when EstMadame or the
        /// names change.
        /// </summary>
        private static readonly IPropertyDefinition<string> LibelleTiersPersonnePhysiqueProperty = Property<TiersModel, string>(x => x.LibelleTiersPersonnePhysique);

        /// <summary>
        /// The country name and its code are stored separately, and no code here keeps the two in
        /// step.
        /// </summary>
        private static readonly IPropertyDefinition<string> PaysResidenceFiscaleProperty = Property<TiersModel, string>(x => x.PaysResidenceFiscale);

        private static readonly IPropertyDefinition<string> CodePaysResidenceFiscaleProperty = Property<TiersModel, string>(x => x.CodePaysResidenceFiscale);

        /// <summary>
        /// The dates in this model are nullable, so an unknown date is null rather than a default
        /// DateTime.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateNaissanceProperty = Property<TiersModel, DateTime?>(x => x.DateNaissance);

        private static readonly IPropertyDefinition<string> LieuNaissanceProperty = Property<TiersModel, string>(x => x.LieuNaissance);

        private static readonly IPropertyDefinition<string> PaysNaissanceProperty = Property<TiersModel, string>(x => x.PaysNaissance);

        private static readonly IPropertyDefinition<string> NationaliteProperty = Property<TiersModel, string>(x => x.Nationalite);

        /// <summary>
        /// Another independent flag, not derived from EstUneEntreprise, Profession or Contrat.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstPPNSProperty = Property<TiersModel, bool>(x => x.EstPPNS);

        private static readonly IPropertyDefinition<string> SituationFamilialeProperty = Property<TiersModel, string>(x => x.SituationFamiliale);

        /// <summary>
        /// A non-nullable int, so an unknown number of dependent children cannot be shown as null,
        /// unlike NombreEmployes.
        /// </summary>
        private static readonly IPropertyDefinition<int> EnfantChargeProperty = Property<TiersModel, int>(x => x.EnfantCharge);

        private static readonly IPropertyDefinition<string> SituationImmoProperty = Property<TiersModel, string>(x => x.SituationImmo);

        /// <summary>
        /// Nullable and set independently of SituationImmo, so a situation can be present without a
        /// date, or the other way round.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateSituationImmoProperty = Property<TiersModel, DateTime?>(x => x.DateSituationImmo);

        private static readonly IPropertyDefinition<string> ProfessionProperty = Property<TiersModel, string>(x => x.Profession);

        private static readonly IPropertyDefinition<string> ContratProperty = Property<TiersModel, string>(x => x.Contrat);

        private static readonly IPropertyDefinition<string> EmployeurProperty = Property<TiersModel, string>(x => x.Employeur);

        /// <summary>
        /// The start date of the professional situation, stored apart from Profession, Contrat and
        /// Employeur.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateDebutSituationProProperty = Property<TiersModel, DateTime?>(x => x.DateDebutSituationPro);

        /// <summary>
        /// Each income is paired with a month count, both typed double?. For example, RevenuMensuel
        /// 2000 with NbMoisRevenuMensuel 13 gives 2000 × 13 = 26000 a year, but the model stores
        /// only the two inputs and never that product.
        /// </summary>
        private static readonly IPropertyDefinition<double?> RevenuMensuelProperty = Property<TiersModel, double?>(x => x.RevenuMensuel);

        /// <summary>
        /// Typed double? rather than int, so a fractional month count such as 13.5 can be held.
        /// </summary>
        private static readonly IPropertyDefinition<double?> NbMoisRevenuMensuelProperty = Property<TiersModel, double?>(x => x.NbMoisRevenuMensuel);

        /// <summary>
        /// The spouse's income and its month count follow the same pattern as the party's own
        /// income and are just as independent.
        /// </summary>
        private static readonly IPropertyDefinition<double?> RevenuConjointProperty = Property<TiersModel, double?>(x => x.RevenuConjoint);

        private static readonly IPropertyDefinition<double?> NbMoisRevenuConjointProperty = Property<TiersModel, double?>(x => x.NbMoisRevenuConjoint);

        /// <summary>
        /// Three charge amounts kept apart with no total property. A sum such as 600 + 200 + 50 =
        /// 850 would have to be computed outside this model.
        /// </summary>
        private static readonly IPropertyDefinition<double?> ChargesImmoProperty = Property<TiersModel, double?>(x => x.ChargesImmo);

        private static readonly IPropertyDefinition<double?> ChargeCreditProperty = Property<TiersModel, double?>(x => x.ChargeCredit);

        private static readonly IPropertyDefinition<double?> ChargeAutreProperty = Property<TiersModel, double?>(x => x.ChargeAutre);

        /// <summary>
        /// From here on the fields describe a company; they exist on every instance whatever
        /// EstUneEntreprise holds.
        /// </summary>
        private static readonly IPropertyDefinition<string> RaisonSocialeProperty = Property<TiersModel, string>(x => x.RaisonSociale);

        /// <summary>
        /// SIREN and APE are plain strings. Their setters pass the value straight to SetValue and
        /// do no format or length check of their own.
        /// </summary>
        private static readonly IPropertyDefinition<string> SIRENProperty = Property<TiersModel, string>(x => x.SIREN);

        private static readonly IPropertyDefinition<string> APEProperty = Property<TiersModel, string>(x => x.APE);

        private static readonly IPropertyDefinition<string> FormeJuridiqueProperty = Property<TiersModel, string>(x => x.FormeJuridique);

        private static readonly IPropertyDefinition<string> SecteurProperty = Property<TiersModel, string>(x => x.Secteur);

        /// <summary>
        /// The company's creation date, nullable here, unlike the non-nullable creation date on the
        /// status history model.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateCreationProperty = Property<TiersModel, DateTime?>(x => x.DateCreation);

        private static readonly IPropertyDefinition<DateTime?> DateDebutActiviteProperty = Property<TiersModel, DateTime?>(x => x.DateDebutActivite);

        /// <summary>
        /// Nullable double, so an unknown share capital is null instead of 0.
        /// </summary>
        private static readonly IPropertyDefinition<double?> MontantCapitalProperty = Property<TiersModel, double?>(x => x.MontantCapital);

        /// <summary>
        /// Nullable int, so an unknown headcount is null rather than zero.
        /// </summary>
        private static readonly IPropertyDefinition<int?> NombreEmployesProperty = Property<TiersModel, int?>(x => x.NombreEmployes);

        /// <summary>
        /// The manager fields mirror the party's own identity and contact fields under definitions
        /// of their own, so they are read and written independently of Telephone1, Email and the
        /// rest.
        /// </summary>
        private static readonly IPropertyDefinition<string> LibelleDirigeantProperty = Property<TiersModel, string>(x => x.LibelleDirigeant);

        private static readonly IPropertyDefinition<DateTime?> DateNaissanceDirigeantProperty = Property<TiersModel, DateTime?>(x => x.DateNaissanceDirigeant);

        private static readonly IPropertyDefinition<string> LieuNaissanceDirigeantProperty = Property<TiersModel, string>(x => x.LieuNaissanceDirigeant);

        private static readonly IPropertyDefinition<string> AdresseDirigeantProperty = Property<TiersModel, string>(x => x.AdresseDirigeant);

        /// <summary>
        /// Like Ville, this holds the postal code and the city together in one string.
        /// </summary>
        private static readonly IPropertyDefinition<string> VilleDirigeantProperty = Property<TiersModel, string>(x => x.VilleDirigeant);

        private static readonly IPropertyDefinition<string> Telephone1DirigeantProperty = Property<TiersModel, string>(x => x.Telephone1Dirigeant);

        private static readonly IPropertyDefinition<string> Telephone2DirigeantProperty = Property<TiersModel, string>(x => x.Telephone2Dirigeant);

        private static readonly IPropertyDefinition<string> EmailDirigeantProperty = Property<TiersModel, string>(x => x.EmailDirigeant);

        #endregion

        #region Propriétés

        /// <summary>
        /// Téléphone fixe
        /// </summary>
        public string Telephone1
        {
            // Every property below has the same shape: the getter reads through the matching
            // static definition and the setter writes through it. Adding a field therefore means a
            // new definition plus a property that uses it.
            get { return this.GetValue(Telephone1Property); }
            set { this.SetValue(Telephone1Property, value); }
        }

        /// <summary>
        /// Téléphone portable
        /// </summary>
        public string Telephone2
        {
            get { return this.GetValue(Telephone2Property); }
            set { this.SetValue(Telephone2Property, value); }
        }

        /// <summary>
        /// Adresse email
        /// </summary>
        public string Email
        {
            get { return this.GetValue(EmailProperty); }
            set { this.SetValue(EmailProperty, value); }
        }

        /// <summary>
        /// Indique si le tiers est une entreprise
        /// </summary>
        public bool EstUneEntreprise
        {
            // The setter only stores the flag; it does not touch the person fields or the company
            // fields.
            get { return this.GetValue(EstUneEntrepriseProperty); }
            set { this.SetValue(EstUneEntrepriseProperty, value); }
        }

        /// <summary>
        /// Identifiant d'antériorité du tiers
        /// </summary>
        public int AnterioriteTiers
        {
            get { return this.GetValue(AnterioriteTiersProperty); }
            set { this.SetValue(AnterioriteTiersProperty, value); }
        }

        /// <summary>
        /// Rôle du tiers dans le dossier
        /// </summary>
        public string Role
        {
            get { return this.GetValue(RoleProperty); }
            set { this.SetValue(RoleProperty, value); }
        }

        /// <summary>
        /// Indique si le tiers est le contractant
        /// </summary>
        public bool EstContractant
        {
            // Reading this gives back only what was last set, even if Role says otherwise.
            get { return this.GetValue(EstContractantProperty); }
            set { this.SetValue(EstContractantProperty, value); }
        }

        /// <summary>
        /// RIB du tiers
        /// </summary>
        public string Rib
        {
            get { return this.GetValue(RibProperty); }
            set { this.SetValue(RibProperty, value); }
        }

        /// <summary>
        /// Indique si le RIB est affiché
        /// </summary>
        public bool DoitAfficherRib
        {
            get { return this.GetValue(DoitAfficherRibProperty); }
            set { this.SetValue(DoitAfficherRibProperty, value); }
        }

        /// <summary>
        /// Indique si l'IBAN est affiché
        /// </summary>
        public bool DoitAfficherIban
        {
            // Returns the stored flag as it stands, whether or not Iban holds any text.
            get { return this.GetValue(DoitAfficherIbanProperty); }
            set { this.SetValue(DoitAfficherIbanProperty, value); }
        }

        /// <summary>
        /// BIC et IBAN du tiers
        /// </summary>
        public string Iban
        {
            get { return this.GetValue(IbanProperty); }
            set { this.SetValue(IbanProperty, value); }
        }

        /// <summary>
        /// Référence et état du dernier mandat SEPA
        /// </summary>
        public string Rum
        {
            get { return this.GetValue(RumProperty); }
            set { this.SetValue(RumProperty, value); }
        }

        /// <summary>
        /// Adresse
        /// </summary>
        public string Adresse
        {
            get { return this.GetValue(AdresseProperty); }
            set { this.SetValue(AdresseProperty, value); }
        }

        /// <summary>
        /// Code postal et ville
        /// </summary>
        public string Ville
        {
            get { return this.GetValue(VilleProperty); }
            set { this.SetValue(VilleProperty, value); }
        }

        /// <summary>
        /// Indique si un questionnaire de santé est requis
        /// </summary>
        public bool? QuestionnaireDeSanteRequis
        {
            // Callers reading this must handle null as well as true and false.
            get { return this.GetValue(QuestionnaireDeSanteRequisProperty); }
            set { this.SetValue(QuestionnaireDeSanteRequisProperty, value); }
        }

        /// <summary>
        /// Libellé Oui/Non du questionnaire de santé
        /// </summary>
        public string QuestionnaireDeSanteRequisLibelle
        {
            get { return this.GetValue(QuestionnaireDeSanteRequisLibelleProperty); }
            set { this.SetValue(QuestionnaireDeSanteRequisLibelleProperty, value); }
        }

        /// <summary>
        /// Motifs du questionnaire de santé
        /// </summary>
        public string QuestionnaireDeSanteMotifsLibelle
        {
            get { return this.GetValue(QuestionnaireDeSanteMotifsLibelleProperty); }
            set { this.SetValue(QuestionnaireDeSanteMotifsLibelleProperty, value); }
        }

        /// <summary>
        /// Indique si la civilité est Madame
        /// </summary>
        public bool EstMadame
        {
            // Changing this value leaves NomJeuneFille and LibelleTiersPersonnePhysique unchanged.
            get { return this.GetValue(EstMadameProperty); }
            set { this.SetValue(EstMadameProperty, value); }
        }

        /// <summary>
        /// Nom de jeune fille
        /// </summary>
        public string NomJeuneFille
        {
            get { return this.GetValue(NomJeuneFilleProperty); }
            set { this.SetValue(NomJeuneFilleProperty, value); }
        }

        /// <summary>
        /// Civilité, nom et prénom
        /// </summary>
        public string LibelleTiersPersonnePhysique
        {
            get { return this.GetValue(LibelleTiersPersonnePhysiqueProperty); }
            set { this.SetValue(LibelleTiersPersonnePhysiqueProperty, value); }
        }

        /// <summary>
        /// Pays de résidence fiscale
        /// </summary>
        public string PaysResidenceFiscale
        {
            get { return this.GetValue(PaysResidenceFiscaleProperty); }
            set { this.SetValue(PaysResidenceFiscaleProperty, value); }
        }

        /// <summary>
        /// Code du pays de résidence fiscale
        /// </summary>
        public string CodePaysResidenceFiscale
        {
            get { return this.GetValue(CodePaysResidenceFiscaleProperty); }
            set { this.SetValue(CodePaysResidenceFiscaleProperty, value); }
        }

        /// <summary>
        /// Date de naissance
        /// </summary>
        public DateTime? DateNaissance
        {
            // Returns null when no birth date is known; callers must check HasValue before using
            // it as a date.
            get { return this.GetValue(DateNaissanceProperty); }
            set { this.SetValue(DateNaissanceProperty, value); }
        }

        /// <summary>
        /// Lieu de naissance
        /// </summary>
        public string LieuNaissance
        {
            get { return this.GetValue(LieuNaissanceProperty); }
            set { this.SetValue(LieuNaissanceProperty, value); }
        }

        /// <summary>
        /// Pays de naissance
        /// </summary>
        public string PaysNaissance
        {
            get { return this.GetValue(PaysNaissanceProperty); }
            set { this.SetValue(PaysNaissanceProperty, value); }
        }

        /// <summary>
        /// Nationalité
        /// </summary>
        public string Nationalite
        {
            get { return this.GetValue(NationaliteProperty); }
            set { this.SetValue(NationaliteProperty, value); }
        }

        /// <summary>
        /// Indique si le tiers est une personne physique non salariée
        /// </summary>
        public bool EstPPNS
        {
            get { return this.GetValue(EstPPNSProperty); }
            set { this.SetValue(EstPPNSProperty, value); }
        }

        /// <summary>
        /// Situation familiale
        /// </summary>
        public string SituationFamiliale
        {
            get { return this.GetValue(SituationFamilialeProperty); }
            set { this.SetValue(SituationFamilialeProperty, value); }
        }

        /// <summary>
        /// Nombre d'enfants à charge
        /// </summary>
        public int EnfantCharge
        {
            // Holds a plain count with no range check in the setter, so a negative value passes
            // through unchanged.
            get { return this.GetValue(EnfantChargeProperty); }
            set { this.SetValue(EnfantChargeProperty, value); }
        }

        /// <summary>
        /// Situation immobilière
        /// </summary>
        public string SituationImmo
        {
            get { return this.GetValue(SituationImmoProperty); }
            set { this.SetValue(SituationImmoProperty, value); }
        }

        /// <summary>
        /// Date de la situation immobilière
        /// </summary>
        public DateTime? DateSituationImmo
        {
            get { return this.GetValue(DateSituationImmoProperty); }
            set { this.SetValue(DateSituationImmoProperty, value); }
        }

        /// <summary>
        /// Profession
        /// </summary>
        public string Profession
        {
            get { return this.GetValue(ProfessionProperty); }
            set { this.SetValue(ProfessionProperty, value); }
        }

        /// <summary>
        /// Type de contrat
        /// </summary>
        public string Contrat
        {
            get { return this.GetValue(ContratProperty); }
            set { this.SetValue(ContratProperty, value); }
        }

        /// <summary>
        /// Employeur
        /// </summary>
        public string Employeur
        {
            get { return this.GetValue(EmployeurProperty); }
            set { this.SetValue(EmployeurProperty, value); }
        }

        /// <summary>
        /// Date de début de la situation professionnelle
        /// </summary>
        public DateTime? DateDebutSituationPro
        {
            get { return this.GetValue(DateDebutSituationProProperty); }
            set { this.SetValue(DateDebutSituationProProperty, value); }
        }

        /// <summary>
        /// Revenu mensuel
        /// </summary>
        public double? RevenuMensuel
        {
            // The setter stores the amount as given, and NbMoisRevenuMensuel is not affected.
            get { return this.GetValue(RevenuMensuelProperty); }
            set { this.SetValue(RevenuMensuelProperty, value); }
        }

        /// <summary>
        /// Nombre de mois du revenu mensuel
        /// </summary>
        public double? NbMoisRevenuMensuel
        {
            get { return this.GetValue(NbMoisRevenuMensuelProperty); }
            set { this.SetValue(NbMoisRevenuMensuelProperty, value); }
        }

        /// <summary>
        /// Revenu du conjoint
        /// </summary>
        public double? RevenuConjoint
        {
            get { return this.GetValue(RevenuConjointProperty); }
            set { this.SetValue(RevenuConjointProperty, value); }
        }

        /// <summary>
        /// Nombre de mois du revenu du conjoint
        /// </summary>
        public double? NbMoisRevenuConjoint
        {
            get { return this.GetValue(NbMoisRevenuConjointProperty); }
            set { this.SetValue(NbMoisRevenuConjointProperty, value); }
        }

        /// <summary>
        /// Charges immobilières
        /// </summary>
        public double? ChargesImmo
        {
            get { return this.GetValue(ChargesImmoProperty); }
            set { this.SetValue(ChargesImmoProperty, value); }
        }

        /// <summary>
        /// Charges de crédit
        /// </summary>
        public double? ChargeCredit
        {
            get { return this.GetValue(ChargeCreditProperty); }
            set { this.SetValue(ChargeCreditProperty, value); }
        }

        /// <summary>
        /// Autres charges
        /// </summary>
        public double? ChargeAutre
        {
            get { return this.GetValue(ChargeAutreProperty); }
            set { this.SetValue(ChargeAutreProperty, value); }
        }

        /// <summary>
        /// Raison sociale
        /// </summary>
        public string RaisonSociale
        {
            get { return this.GetValue(RaisonSocialeProperty); }
            set { this.SetValue(RaisonSocialeProperty, value); }
        }

        /// <summary>
        /// Numéro SIREN
        /// </summary>
        public string SIREN
        {
            // Stored and returned exactly as set, spaces included, since the property does no
            // normalising.
            get { return this.GetValue(SIRENProperty); }
            set { this.SetValue(SIRENProperty, value); }
        }

        /// <summary>
        /// Code APE
        /// </summary>
        public string APE
        {
            get { return this.GetValue(APEProperty); }
            set { this.SetValue(APEProperty, value); }
        }

        /// <summary>
        /// Forme juridique
        /// </summary>
        public string FormeJuridique
        {
            get { return this.GetValue(FormeJuridiqueProperty); }
            set { this.SetValue(FormeJuridiqueProperty, value); }
        }

        /// <summary>
        /// Secteur d'activité
        /// </summary>
        public string Secteur
        {
            get { return this.GetValue(SecteurProperty); }
            set { this.SetValue(SecteurProperty, value); }
        }

        /// <summary>
        /// Date de création de l'entreprise
        /// </summary>
        public DateTime? DateCreation
        {
            get { return this.GetValue(DateCreationProperty); }
            set { this.SetValue(DateCreationProperty, value); }
        }

        /// <summary>
        /// Date de début d'activité
        /// </summary>
        public DateTime? DateDebutActivite
        {
            get { return this.GetValue(DateDebutActiviteProperty); }
            set { this.SetValue(DateDebutActiviteProperty, value); }
        }

        /// <summary>
        /// Montant du capital
        /// </summary>
        public double? MontantCapital
        {
            // May return null, so arithmetic on the capital must handle a missing value first.
            get { return this.GetValue(MontantCapitalProperty); }
            set { this.SetValue(MontantCapitalProperty, value); }
        }

        /// <summary>
        /// Nombre d'employés
        /// </summary>
        public int? NombreEmployes
        {
            get { return this.GetValue(NombreEmployesProperty); }
            set { this.SetValue(NombreEmployesProperty, value); }
        }

        /// <summary>
        /// Civilité, nom et prénom du dirigeant
        /// </summary>
        public string LibelleDirigeant
        {
            get { return this.GetValue(LibelleDirigeantProperty); }
            set { this.SetValue(LibelleDirigeantProperty, value); }
        }

        /// <summary>
        /// Date de naissance du dirigeant
        /// </summary>
        public DateTime? DateNaissanceDirigeant
        {
            // Separate from DateNaissance: changing one never changes the other.
            get { return this.GetValue(DateNaissanceDirigeantProperty); }
            set { this.SetValue(DateNaissanceDirigeantProperty, value); }
        }

        /// <summary>
        /// Lieu de naissance du dirigeant
        /// </summary>
        public string LieuNaissanceDirigeant
        {
            get { return this.GetValue(LieuNaissanceDirigeantProperty); }
            set { this.SetValue(LieuNaissanceDirigeantProperty, value); }
        }

        /// <summary>
        /// Adresse du dirigeant
        /// </summary>
        public string AdresseDirigeant
        {
            get { return this.GetValue(AdresseDirigeantProperty); }
            set { this.SetValue(AdresseDirigeantProperty, value); }
        }

        /// <summary>
        /// Code postal et ville du dirigeant
        /// </summary>
        public string VilleDirigeant
        {
            get { return this.GetValue(VilleDirigeantProperty); }
            set { this.SetValue(VilleDirigeantProperty, value); }
        }

        /// <summary>
        /// Téléphone fixe du dirigeant
        /// </summary>
        public string Telephone1Dirigeant
        {
            get { return this.GetValue(Telephone1DirigeantProperty); }
            set { this.SetValue(Telephone1DirigeantProperty, value); }
        }

        /// <summary>
        /// Téléphone portable du dirigeant
        /// </summary>
        public string Telephone2Dirigeant
        {
            get { return this.GetValue(Telephone2DirigeantProperty); }
            set { this.SetValue(Telephone2DirigeantProperty, value); }
        }

        /// <summary>
        /// Adresse email du dirigeant
        /// </summary>
        public string EmailDirigeant
        {
            // The last of the manager's contact fields; like all the others it reads and writes
            // only its own definition.
            get { return this.GetValue(EmailDirigeantProperty); }
            set { this.SetValue(EmailDirigeantProperty, value); }
        }

        #endregion
    }
}
