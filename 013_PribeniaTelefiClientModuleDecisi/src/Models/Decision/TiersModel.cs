/*
 * Holds one tiers record for the decision screens as a bindable model built on ModelAbstractBase.
 * Every public property is a thin wrapper whose getter calls GetValue and whose setter calls
 * SetValue, both inherited from the base class. Each property is paired with a static
 * IPropertyDefinition that Property<TiersModel, T> creates from a lambda naming that property.
 * That definition is the key under which the base class keeps each instance's value, so no value
 * sits in an ordinary backing field. Nullable double, DateTime and bool types let an absent value
 * be told apart from zero, default(DateTime) or false.
 */
namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    using System;

    using Caliburn.ModelFramework;

    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

    /// <summary>
    /// The class declares no constructor, methods or checks of its own. Everything that happens on
    /// a read or a write comes from the base class's GetValue and SetValue, keyed by the static
    /// definitions below. A setter here never touches any other property.
    /// </summary>
    public class TiersModel : ModelAbstractBase
    {
        /// <summary>
        /// Each definition is static readonly, so it is created once for the type when its static
        /// fields initialize and is shared by every TiersModel instance. The values themselves are
        /// per instance and held by the base class. Adding a property means adding a definition
        /// here plus a getter and setter that both pass this same definition.
        /// </summary>
        private static readonly IPropertyDefinition<string> AdresseDirigeantProperty = Property<TiersModel, string>(x => x.AdresseDirigeant);

        /// <summary>
        /// The lambda ties the definition to Adresse through a member reference the compiler
        /// checks, so a rename keeps the pair in step. If a getter and setter were given two
        /// different definitions, a write would land under one key and a later read would come from
        /// another.
        /// </summary>
        private static readonly IPropertyDefinition<string> AdresseProperty = Property<TiersModel, string>(x => x.Adresse);

        /// <summary>
        /// The three anteriority entries share the type DonneesAnterioriteModel but are separate
        /// keys, one per role suffix. Assigning AnterioriteRoleCaution leaves AnterioriteRoleClient
        /// and AnterioriteRoleCoEmprunteur unchanged, even if the same object is assigned to more
        /// than one.
        /// </summary>
        private static readonly IPropertyDefinition<DonneesAnterioriteModel> AnterioriteRoleCautionProperty = Property<TiersModel, DonneesAnterioriteModel>(x => x.AnterioriteRoleCaution);

        private static readonly IPropertyDefinition<DonneesAnterioriteModel> AnterioriteRoleClientProperty = Property<TiersModel, DonneesAnterioriteModel>(x => x.AnterioriteRoleClient);

        private static readonly IPropertyDefinition<DonneesAnterioriteModel> AnterioriteRoleCoEmprunteurProperty = Property<TiersModel, DonneesAnterioriteModel>(x => x.AnterioriteRoleCoEmprunteur);

        /// <summary>
        /// APE is kept as a raw string. The model neither parses nor checks it.
        /// </summary>
        private static readonly IPropertyDefinition<string> APEProperty = Property<TiersModel, string>(x => x.APE);

        /// <summary>
        /// The charge amounts use double?, so null can mark an amount never supplied while 0
        /// remains a real value. Code that adds them must choose how to treat null, because C#
        /// lifted arithmetic turns any null operand into null: 350.0 + null gives null, not 350.
        /// </summary>
        private static readonly IPropertyDefinition<double?> ChargeAutreProperty = Property<TiersModel, double?>(x => x.ChargeAutre);

        private static readonly IPropertyDefinition<double?> ChargeCreditProperty = Property<TiersModel, double?>(x => x.ChargeCredit);

        private static readonly IPropertyDefinition<double?> ChargesImmoProperty = Property<TiersModel, double?>(x => x.ChargesImmo);

        /// <summary>
        /// The CodeFichage entries are seven independent string keys. The model accepts any string,
        /// empty or null for each, and nothing here links a code to the matching DetailCotation
        /// model below.
        /// </summary>
        private static readonly IPropertyDefinition<string> CodeFichageFBENProperty = Property<TiersModel, string>(x => x.CodeFichageFBEN);

        private static readonly IPropertyDefinition<string> CodeFichageFBESProperty = Property<TiersModel, string>(x => x.CodeFichageFBES);

        private static readonly IPropertyDefinition<string> CodeFichageFCCNProperty = Property<TiersModel, string>(x => x.CodeFichageFCCN);

        private static readonly IPropertyDefinition<string> CodeFichageFCCSProperty = Property<TiersModel, string>(x => x.CodeFichageFCCS);

        private static readonly IPropertyDefinition<string> CodeFichageFICPProperty = Property<TiersModel, string>(x => x.CodeFichageFICP);

        private static readonly IPropertyDefinition<string> CodeFichageORTProperty = Property<TiersModel, string>(x => x.CodeFichageORT);

        private static readonly IPropertyDefinition<string> CodeFichageWDCProperty = Property<TiersModel, string>(x => x.CodeFichageWDC);

        private static readonly IPropertyDefinition<string> ContratProperty = Property<TiersModel, string>(x => x.Contrat);

        /// <summary>
        /// The date entries use DateTime?, so null means no date has been set and is distinct from
        /// default(DateTime). Comparisons with a null operand yield false, which matters for any
        /// caller that sorts or filters on these values.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateCreationProperty = Property<TiersModel, DateTime?>(x => x.DateCreation);

        private static readonly IPropertyDefinition<DateTime?> DateDebutActiviteProperty = Property<TiersModel, DateTime?>(x => x.DateDebutActivite);

        private static readonly IPropertyDefinition<DateTime?> DateDebutSituationProProperty = Property<TiersModel, DateTime?>(x => x.DateDebutSituationPro);

        private static readonly IPropertyDefinition<DateTime?> DateNaissanceDirigeantProperty = Property<TiersModel, DateTime?>(x => x.DateNaissanceDirigeant);

        private static readonly IPropertyDefinition<DateTime?> DateNaissanceProperty = Property<TiersModel, DateTime?>(x => x.DateNaissance);

        private static readonly IPropertyDefinition<DateTime?> DateSituationImmoProperty = Property<TiersModel, DateTime?>(x => x.DateSituationImmo);

        /// <summary>
        /// DetailCotationFCCNom and DetailCotationFCCSiret share the type CotationFCCModel but are
        /// stored under separate keys. The FICP, ORT and WDC details each have their own model
        /// type.
        /// </summary>
        private static readonly IPropertyDefinition<CotationFCCModel> DetailCotationFCCNomProperty = Property<TiersModel, CotationFCCModel>(x => x.DetailCotationFCCNom);

        private static readonly IPropertyDefinition<CotationFCCModel> DetailCotationFCCSiretProperty = Property<TiersModel, CotationFCCModel>(x => x.DetailCotationFCCSiret);

        private static readonly IPropertyDefinition<CotationFICPModel> DetailCotationFICPProperty = Property<TiersModel, CotationFICPModel>(x => x.DetailCotationFICP);

        private static readonly IPropertyDefinition<CotationORTModel> DetailCotationORTProperty = Property<TiersModel, CotationORTModel>(x => x.DetailCotationORT);

        private static readonly IPropertyDefinition<CotationWDCModel> DetailCotationWDCProperty = Property<TiersModel, CotationWDCModel>(x => x.DetailCotationWDC);

        /// <summary>
        /// These two display flags are stored independently of Iban and Rib. Setting Iban to a
        /// value does not turn DoitAfficherIban on, and clearing Rib does not turn DoitAfficherRib
        /// off.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DoitAfficherIbanProperty = Property<TiersModel, bool>(x => x.DoitAfficherIban);

        private static readonly IPropertyDefinition<bool> DoitAfficherRibProperty = Property<TiersModel, bool>(x => x.DoitAfficherRib);

        private static readonly IPropertyDefinition<string> EmailDirigeantProperty = Property<TiersModel, string>(x => x.EmailDirigeant);

        private static readonly IPropertyDefinition<string> EmailProperty = Property<TiersModel, string>(x => x.Email);

        private static readonly IPropertyDefinition<string> EmployeurProperty = Property<TiersModel, string>(x => x.Employeur);

        /// <summary>
        /// EnfantCharge is a non-nullable int, so unlike the amounts it has no null to express
        /// "unknown". The setter passes negative numbers through unchanged.
        /// </summary>
        private static readonly IPropertyDefinition<int> EnfantChargeProperty = Property<TiersModel, int>(x => x.EnfantCharge);

        /// <summary>
        /// The Est... flags are plain bool with no third state, and none of them is derived from
        /// another field. For example, EstUneEntreprise is not computed from RaisonSociale or SIREN
        /// being filled.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstContractantProperty = Property<TiersModel, bool>(x => x.EstContractant);

        private static readonly IPropertyDefinition<bool> EstMadameProperty = Property<TiersModel, bool>(x => x.EstMadame);

        private static readonly IPropertyDefinition<bool> EstPPNSProperty = Property<TiersModel, bool>(x => x.EstPPNS);

        private static readonly IPropertyDefinition<bool> EstUneEntrepriseProperty = Property<TiersModel, bool>(x => x.EstUneEntreprise);

        private static readonly IPropertyDefinition<string> FormeJuridiqueProperty = Property<TiersModel, string>(x => x.FormeJuridique);

        private static readonly IPropertyDefinition<string> IbanProperty = Property<TiersModel, string>(x => x.Iban);

        /// <summary>
        /// IndexTiers is stored as given. Nothing in this model enforces a range or uniqueness
        /// across several TiersModel instances.
        /// </summary>
        private static readonly IPropertyDefinition<int> IndexTiersProperty = Property<TiersModel, int>(x => x.IndexTiers);

        private static readonly IPropertyDefinition<string> LibelleDirigeantProperty = Property<TiersModel, string>(x => x.LibelleDirigeant);

        private static readonly IPropertyDefinition<string> LibelleTiersPersonnePhysiqueProperty = Property<TiersModel, string>(x => x.LibelleTiersPersonnePhysique);

        private static readonly IPropertyDefinition<string> LieuNaissanceDirigeantProperty = Property<TiersModel, string>(x => x.LieuNaissanceDirigeant);

        private static readonly IPropertyDefinition<string> LieuNaissanceProperty = Property<TiersModel, string>(x => x.LieuNaissance);

        /// <summary>
        /// The month counts are double?, so a fractional count such as 12.5 is accepted as well as
        /// null. They are not tied to RevenuConjoint or RevenuMensuel by any code here.
        /// </summary>
        private static readonly IPropertyDefinition<double?> NbMoisRevenuConjointProperty = Property<TiersModel, double?>(x => x.NbMoisRevenuConjoint);

        private static readonly IPropertyDefinition<double?> NbMoisRevenuMensuelProperty = Property<TiersModel, double?>(x => x.NbMoisRevenuMensuel);

        private static readonly IPropertyDefinition<string> NomEtPrenomProperty = Property<TiersModel, string>(x => x.NomEtPrenom);

        private static readonly IPropertyDefinition<string> NomJeuneFilleProperty = Property<TiersModel, string>(x => x.NomJeuneFille);

        private static readonly IPropertyDefinition<bool> PossedeEmployeurProperty = Property<TiersModel, bool>(x => x.PossedeEmployeur);

        private static readonly IPropertyDefinition<string> ProfessionProperty = Property<TiersModel, string>(x => x.Profession);

        private static readonly IPropertyDefinition<string> RaisonSocialeProperty = Property<TiersModel, string>(x => x.RaisonSociale);

        /// <summary>
        /// The income amounts follow the same double? rule as the charges: null and 0 are different
        /// states, and lifted arithmetic with a null operand gives null.
        /// </summary>
        private static readonly IPropertyDefinition<double?> RevenuAutreProperty = Property<TiersModel, double?>(x => x.RevenuAutre);

        private static readonly IPropertyDefinition<double?> RevenuConjointProperty = Property<TiersModel, double?>(x => x.RevenuConjoint);

        private static readonly IPropertyDefinition<double?> RevenuMensuelProperty = Property<TiersModel, double?>(x => x.RevenuMensuel);

        private static readonly IPropertyDefinition<string> RibProperty = Property<TiersModel, string>(x => x.Rib);

        private static readonly IPropertyDefinition<string> RoleLibelleProperty = Property<TiersModel, string>(x => x.RoleLibelle);

        /// <summary>
        /// RoleProperty is the definition the Role getter and setter use, so Role's value is stored
        /// under this key.
        /// </summary>
        private static readonly IPropertyDefinition<string> RoleProperty = Property<TiersModel, string>(x => x.Role);

        private static readonly IPropertyDefinition<string> RolePropery = Property<TiersModel, string>(x => x.Role);

        private static readonly IPropertyDefinition<string> RumProperty = Property<TiersModel, string>(x => x.Rum);

        private static readonly IPropertyDefinition<string> SecteurProperty = Property<TiersModel, string>(x => x.Secteur);

        private static readonly IPropertyDefinition<string> SIRENProperty = Property<TiersModel, string>(x => x.SIREN);

        private static readonly IPropertyDefinition<string> SituationFamilialeProperty = Property<TiersModel, string>(x => x.SituationFamiliale);

        private static readonly IPropertyDefinition<string> SituationImmoProperty = Property<TiersModel, string>(x => x.SituationImmo);

        /// <summary>
        /// The *Dirigeant contact entries are a second set of keys beside the tiers' own address,
        /// city, phone and email entries. Writing Telephone1 never changes Telephone1Dirigeant, and
        /// the reverse is also true.
        /// </summary>
        private static readonly IPropertyDefinition<string> Telephone1DirigeantProperty = Property<TiersModel, string>(x => x.Telephone1Dirigeant);

        private static readonly IPropertyDefinition<string> Telephone1Property = Property<TiersModel, string>(x => x.Telephone1);

        private static readonly IPropertyDefinition<string> Telephone2DirigeantProperty = Property<TiersModel, string>(x => x.Telephone2Dirigeant);

        private static readonly IPropertyDefinition<string> Telephone2Property = Property<TiersModel, string>(x => x.Telephone2);

        private static readonly IPropertyDefinition<string> VilleDirigeantProperty = Property<TiersModel, string>(x => x.VilleDirigeant);

        private static readonly IPropertyDefinition<string> VilleProperty = Property<TiersModel, string>(x => x.Ville);

        /// <summary>
        /// QuestionnaireDeSanteRequis is a bool? with three states: true, false and null. The two
        /// QuestionnaireDeSante label strings that follow are separate keys, not computed from this
        /// flag.
        /// </summary>
        private static readonly IPropertyDefinition<bool?> QuestionnaireDeSanteRequisProperty = Property<TiersModel, bool?>(x => x.QuestionnaireDeSanteRequis);

        private static readonly IPropertyDefinition<string> QuestionnaireDeSanteRequisLibelleProperty = Property<TiersModel, string>(x => x.QuestionnaireDeSanteRequisLibelle);

        private static readonly IPropertyDefinition<string> QuestionnaireDeSanteMotifsLibelleProperty = Property<TiersModel, string>(x => x.QuestionnaireDeSanteMotifsLibelle);

        /// <summary>
        /// The country name and the country code are stored separately. Setting one does not update
        /// the other, so whatever fills this model has to keep them consistent.
        /// </summary>
        private static readonly IPropertyDefinition<string> PaysResidenceFiscaleProperty = Property<TiersModel, string>(x => x.PaysResidenceFiscale);

        private static readonly IPropertyDefinition<string> CodePaysResidenceFiscaleProperty = Property<TiersModel, string>(x => x.CodePaysResidenceFiscale);

        /// <summary>
        /// This getter/setter pair over one definition is the pattern every property below repeats,
        /// with only the type and the key changing.
        /// </summary>
        public string Adresse
        {
            get
            {
                // Returns whatever the base class holds for this instance under AdresseProperty.
                // The wrapper adds no default, trimming or conversion.
                return GetValue(AdresseProperty);
            }

            set
            {
                // Hands the value to the base class unchanged. Any change notification or tracking
                // comes from SetValue, because this setter does nothing else.
                SetValue(AdresseProperty, value);
            }
        }

        public string AdresseDirigeant
        {
            get
            {
                return GetValue(AdresseDirigeantProperty);
            }

            set
            {
                SetValue(AdresseDirigeantProperty, value);
            }
        }

        /// <summary>
        /// The getter builds no DonneesAnterioriteModel itself, so whether an unset value reads as
        /// null depends on the base class. Callers that reach into its members should allow for
        /// null.
        /// </summary>
        public DonneesAnterioriteModel AnterioriteRoleCaution
        {
            get
            {
                return GetValue(AnterioriteRoleCautionProperty);
            }

            set
            {
                SetValue(AnterioriteRoleCautionProperty, value);
            }
        }

        public DonneesAnterioriteModel AnterioriteRoleClient
        {
            get
            {
                return GetValue(AnterioriteRoleClientProperty);
            }

            set
            {
                SetValue(AnterioriteRoleClientProperty, value);
            }
        }

        public DonneesAnterioriteModel AnterioriteRoleCoEmprunteur
        {
            get
            {
                return GetValue(AnterioriteRoleCoEmprunteurProperty);
            }

            set
            {
                SetValue(AnterioriteRoleCoEmprunteurProperty, value);
            }
        }

        public string APE
        {
            get
            {
                return GetValue(APEProperty);
            }

            set
            {
                SetValue(APEProperty, value);
            }
        }

        /// <summary>
        /// Exposes the nullable amount as is. A binding that clears the field can store null here
        /// rather than 0.
        /// </summary>
        public double? ChargeAutre
        {
            get
            {
                return GetValue(ChargeAutreProperty);
            }

            set
            {
                SetValue(ChargeAutreProperty, value);
            }
        }

        public double? ChargeCredit
        {
            get
            {
                return GetValue(ChargeCreditProperty);
            }

            set
            {
                SetValue(ChargeCreditProperty, value);
            }
        }

        public double? ChargesImmo
        {
            get
            {
                return GetValue(ChargesImmoProperty);
            }

            set
            {
                SetValue(ChargesImmoProperty, value);
            }
        }

        /// <summary>
        /// Returns the raw code string. No mapping to a label or to DetailCotationFICP and its
        /// siblings happens in this property.
        /// </summary>
        public string CodeFichageFBEN
        {
            get
            {
                return GetValue(CodeFichageFBENProperty);
            }

            set
            {
                SetValue(CodeFichageFBENProperty, value);
            }
        }

        public string CodeFichageFBES
        {
            get
            {
                return GetValue(CodeFichageFBESProperty);
            }

            set
            {
                SetValue(CodeFichageFBESProperty, value);
            }
        }

        public string CodeFichageFCCN
        {
            get
            {
                return GetValue(CodeFichageFCCNProperty);
            }

            set
            {
                SetValue(CodeFichageFCCNProperty, value);
            }
        }

        public string CodeFichageFCCS
        {
            get
            {
                return GetValue(CodeFichageFCCSProperty);
            }

            set
            {
                SetValue(CodeFichageFCCSProperty, value);
            }
        }

        public string CodeFichageFICP
        {
            get
            {
                return GetValue(CodeFichageFICPProperty);
            }

            set
            {
                SetValue(CodeFichageFICPProperty, value);
            }
        }

        public string CodeFichageORT
        {
            get
            {
                return GetValue(CodeFichageORTProperty);
            }

            set
            {
                SetValue(CodeFichageORTProperty, value);
            }
        }

        public string CodeFichageWDC
        {
            get
            {
                return GetValue(CodeFichageWDCProperty);
            }

            set
            {
                SetValue(CodeFichageWDCProperty, value);
            }
        }

        public string Contrat
        {
            get
            {
                return GetValue(ContratProperty);
            }

            set
            {
                SetValue(ContratProperty, value);
            }
        }

        /// <summary>
        /// The DateTime? passes through without any time-zone or date-only adjustment, so the time
        /// part and Kind of the assigned value are kept.
        /// </summary>
        public DateTime? DateCreation
        {
            get
            {
                return GetValue(DateCreationProperty);
            }

            set
            {
                SetValue(DateCreationProperty, value);
            }
        }

        public DateTime? DateDebutActivite
        {
            get
            {
                return GetValue(DateDebutActiviteProperty);
            }

            set
            {
                SetValue(DateDebutActiviteProperty, value);
            }
        }

        public DateTime? DateDebutSituationPro
        {
            get
            {
                return GetValue(DateDebutSituationProProperty);
            }

            set
            {
                SetValue(DateDebutSituationProProperty, value);
            }
        }

        public DateTime? DateNaissance
        {
            get
            {
                return GetValue(DateNaissanceProperty);
            }

            set
            {
                SetValue(DateNaissanceProperty, value);
            }
        }

        public DateTime? DateNaissanceDirigeant
        {
            get
            {
                return GetValue(DateNaissanceDirigeantProperty);
            }

            set
            {
                SetValue(DateNaissanceDirigeantProperty, value);
            }
        }

        public DateTime? DateSituationImmo
        {
            get
            {
                return GetValue(DateSituationImmoProperty);
            }

            set
            {
                SetValue(DateSituationImmoProperty, value);
            }
        }

        /// <summary>
        /// Stores the whole CotationFCCModel reference under the Nom key. Replacing it does not
        /// affect DetailCotationFCCSiret.
        /// </summary>
        public CotationFCCModel DetailCotationFCCNom
        {
            get
            {
                return GetValue(DetailCotationFCCNomProperty);
            }

            set
            {
                SetValue(DetailCotationFCCNomProperty, value);
            }
        }

        public CotationFCCModel DetailCotationFCCSiret
        {
            get
            {
                return GetValue(DetailCotationFCCSiretProperty);
            }

            set
            {
                SetValue(DetailCotationFCCSiretProperty, value);
            }
        }

        public CotationFICPModel DetailCotationFICP
        {
            get
            {
                return GetValue(DetailCotationFICPProperty);
            }

            set
            {
                SetValue(DetailCotationFICPProperty, value);
            }
        }

        public CotationORTModel DetailCotationORT
        {
            get
            {
                return GetValue(DetailCotationORTProperty);
            }

            set
            {
                SetValue(DetailCotationORTProperty, value);
            }
        }

        public CotationWDCModel DetailCotationWDC
        {
            get
            {
                return GetValue(DetailCotationWDCProperty);
            }

            set
            {
                SetValue(DetailCotationWDCProperty, value);
            }
        }

        /// <summary>
        /// Only a flag: nothing in this model hides or masks Iban when it is false. Honouring it is
        /// up to whatever reads both values.
        /// </summary>
        public bool DoitAfficherIban
        {
            get
            {
                return GetValue(DoitAfficherIbanProperty);
            }

            set
            {
                SetValue(DoitAfficherIbanProperty, value);
            }
        }

        public bool DoitAfficherRib
        {
            get
            {
                return GetValue(DoitAfficherRibProperty);
            }

            set
            {
                SetValue(DoitAfficherRibProperty, value);
            }
        }

        public string Email
        {
            get
            {
                return GetValue(EmailProperty);
            }

            set
            {
                SetValue(EmailProperty, value);
            }
        }

        public string EmailDirigeant
        {
            get
            {
                return GetValue(EmailDirigeantProperty);
            }

            set
            {
                SetValue(EmailDirigeantProperty, value);
            }
        }

        public string Employeur
        {
            get
            {
                return GetValue(EmployeurProperty);
            }

            set
            {
                SetValue(EmployeurProperty, value);
            }
        }

        /// <summary>
        /// Passes any int through, including 0 and negative numbers. Because the type is
        /// non-nullable, reading it always yields a number.
        /// </summary>
        public int EnfantCharge
        {
            get
            {
                return GetValue(EnfantChargeProperty);
            }

            set
            {
                SetValue(EnfantChargeProperty, value);
            }
        }

        public bool EstContractant
        {
            get
            {
                return GetValue(EstContractantProperty);
            }

            set
            {
                SetValue(EstContractantProperty, value);
            }
        }

        public bool EstMadame
        {
            get
            {
                return GetValue(EstMadameProperty);
            }

            set
            {
                SetValue(EstMadameProperty, value);
            }
        }

        public bool EstPPNS
        {
            get
            {
                return GetValue(EstPPNSProperty);
            }

            set
            {
                SetValue(EstPPNSProperty, value);
            }
        }

        public bool EstUneEntreprise
        {
            get
            {
                return GetValue(EstUneEntrepriseProperty);
            }

            set
            {
                SetValue(EstUneEntrepriseProperty, value);
            }
        }

        public string FormeJuridique
        {
            get
            {
                return GetValue(FormeJuridiqueProperty);
            }

            set
            {
                SetValue(FormeJuridiqueProperty, value);
            }
        }

        /// <summary>
        /// Iban is held as the string it was given, with no format check, spacing normalization or
        /// masking here.
        /// </summary>
        public string Iban
        {
            get
            {
                return GetValue(IbanProperty);
            }

            set
            {
                SetValue(IbanProperty, value);
            }
        }

        /// <summary>
        /// The setter stores the index as given. Keeping indexes distinct among several tiers is
        /// left to the code that creates them.
        /// </summary>
        public int IndexTiers
        {
            get
            {
                return GetValue(IndexTiersProperty);
            }

            set
            {
                SetValue(IndexTiersProperty, value);
            }
        }

        public string LibelleDirigeant
        {
            get
            {
                return GetValue(LibelleDirigeantProperty);
            }

            set
            {
                SetValue(LibelleDirigeantProperty, value);
            }
        }

        public string LibelleTiersPersonnePhysique
        {
            get
            {
                return GetValue(LibelleTiersPersonnePhysiqueProperty);
            }

            set
            {
                SetValue(LibelleTiersPersonnePhysiqueProperty, value);
            }
        }

        public string LieuNaissance
        {
            get
            {
                return GetValue(LieuNaissanceProperty);
            }

            set
            {
                SetValue(LieuNaissanceProperty, value);
            }
        }

        /// <summary>
        /// Reads and writes only the country name. CodePaysResidenceFiscale below has its own key
        /// and is never derived from this value.
        /// </summary>
        public string PaysResidenceFiscale
        {
            get
            {
                return GetValue(PaysResidenceFiscaleProperty);
            }

            set
            {
                SetValue(PaysResidenceFiscaleProperty, value);
            }
        }

        public string CodePaysResidenceFiscale
        {
            get
            {
                return GetValue(CodePaysResidenceFiscaleProperty);
            }

            set
            {
                SetValue(CodePaysResidenceFiscaleProperty, value);
            }
        }

        public string LieuNaissanceDirigeant
        {
            get
            {
                return GetValue(LieuNaissanceDirigeantProperty);
            }

            set
            {
                SetValue(LieuNaissanceDirigeantProperty, value);
            }
        }

        public double? NbMoisRevenuConjoint
        {
            get
            {
                return GetValue(NbMoisRevenuConjointProperty);
            }

            set
            {
                SetValue(NbMoisRevenuConjointProperty, value);
            }
        }

        public double? NbMoisRevenuMensuel
        {
            get
            {
                return GetValue(NbMoisRevenuMensuelProperty);
            }

            set
            {
                SetValue(NbMoisRevenuMensuelProperty, value);
            }
        }

        /// <summary>
        /// NomEtPrenom is one string key. It is not assembled from or split into other fields, and
        /// NomJeuneFille is stored separately.
        /// </summary>
        public string NomEtPrenom
        {
            get
            {
                return GetValue(NomEtPrenomProperty);
            }

            set
            {
                SetValue(NomEtPrenomProperty, value);
            }
        }

        public string NomJeuneFille
        {
            get
            {
                return GetValue(NomJeuneFilleProperty);
            }

            set
            {
                SetValue(NomJeuneFilleProperty, value);
            }
        }

        public bool PossedeEmployeur
        {
            get
            {
                return GetValue(PossedeEmployeurProperty);
            }

            set
            {
                SetValue(PossedeEmployeurProperty, value);
            }
        }

        public string Profession
        {
            get
            {
                return GetValue(ProfessionProperty);
            }

            set
            {
                SetValue(ProfessionProperty, value);
            }
        }

        public string RaisonSociale
        {
            get
            {
                return GetValue(RaisonSocialeProperty);
            }

            set
            {
                SetValue(RaisonSocialeProperty, value);
            }
        }

        public double? RevenuAutre
        {
            get
            {
                return GetValue(RevenuAutreProperty);
            }

            set
            {
                SetValue(RevenuAutreProperty, value);
            }
        }

        public double? RevenuConjoint
        {
            get
            {
                return GetValue(RevenuConjointProperty);
            }

            set
            {
                SetValue(RevenuConjointProperty, value);
            }
        }

        public double? RevenuMensuel
        {
            get
            {
                return GetValue(RevenuMensuelProperty);
            }

            set
            {
                SetValue(RevenuMensuelProperty, value);
            }
        }

        public string Rib
        {
            get
            {
                return GetValue(RibProperty);
            }

            set
            {
                SetValue(RibProperty, value);
            }
        }

        /// <summary>
        /// Role reads and writes under RoleProperty. RoleLibelle below is a separate string key and
        /// is not looked up from Role.
        /// </summary>
        public string Role
        {
            get
            {
                return GetValue(RoleProperty);
            }

            set
            {
                SetValue(RoleProperty, value);
            }
        }

        public string RoleLibelle
        {
            get
            {
                return GetValue(RoleLibelleProperty);
            }

            set
            {
                SetValue(RoleLibelleProperty, value);
            }
        }

        public string Rum
        {
            get
            {
                return GetValue(RumProperty);
            }

            set
            {
                SetValue(RumProperty, value);
            }
        }

        public string Secteur
        {
            get
            {
                return GetValue(SecteurProperty);
            }

            set
            {
                SetValue(SecteurProperty, value);
            }
        }

        /// <summary>
        /// Stored as a string, so any text, including leading zeros, comes back exactly as it was
        /// set. The setter does no length or digit check.
        /// </summary>
        public string SIREN
        {
            get
            {
                return GetValue(SIRENProperty);
            }

            set
            {
                SetValue(SIRENProperty, value);
            }
        }

        public string SituationFamiliale
        {
            get
            {
                return GetValue(SituationFamilialeProperty);
            }

            set
            {
                SetValue(SituationFamilialeProperty, value);
            }
        }

        public string SituationImmo
        {
            get
            {
                return GetValue(SituationImmoProperty);
            }

            set
            {
                SetValue(SituationImmoProperty, value);
            }
        }

        public string Telephone1
        {
            get
            {
                return GetValue(Telephone1Property);
            }

            set
            {
                SetValue(Telephone1Property, value);
            }
        }

        public string Telephone1Dirigeant
        {
            get
            {
                return GetValue(Telephone1DirigeantProperty);
            }

            set
            {
                SetValue(Telephone1DirigeantProperty, value);
            }
        }

        public string Telephone2
        {
            get
            {
                return GetValue(Telephone2Property);
            }

            set
            {
                SetValue(Telephone2Property, value);
            }
        }

        public string Telephone2Dirigeant
        {
            get
            {
                return GetValue(Telephone2DirigeantProperty);
            }

            set
            {
                SetValue(Telephone2DirigeantProperty, value);
            }
        }

        public string Ville
        {
            get
            {
                return GetValue(VilleProperty);
            }

            set
            {
                SetValue(VilleProperty, value);
            }
        }

        public string VilleDirigeant
        {
            get
            {
                return GetValue(VilleDirigeantProperty);
            }

            set
            {
                SetValue(VilleDirigeantProperty, value);
            }
        }

        /// <summary>
        /// Returns the tri-state flag unchanged. Treating null as "not yet determined" rather than
        /// false is up to the reader, since this getter does not collapse it.
        /// </summary>
        public bool? QuestionnaireDeSanteRequis
        {
            get
            {
                return GetValue(QuestionnaireDeSanteRequisProperty);
            }

            set
            {
                SetValue(QuestionnaireDeSanteRequisProperty, value);
            }
        }

        public string QuestionnaireDeSanteRequisLibelle
        {
            get
            {
                return GetValue(QuestionnaireDeSanteRequisLibelleProperty);
            }

            set
            {
                SetValue(QuestionnaireDeSanteRequisLibelleProperty, value);
            }
        }

        /// <summary>
        /// As with every other property, this label is only stored and returned through its
        /// definition. Nothing here rebuilds it from QuestionnaireDeSanteRequis.
        /// </summary>
        public string QuestionnaireDeSanteMotifsLibelle
        {
            get
            {
                return GetValue(QuestionnaireDeSanteMotifsLibelleProperty);
            }

            set
            {
                SetValue(QuestionnaireDeSanteMotifsLibelleProperty, value);
            }
        }
    }
}
