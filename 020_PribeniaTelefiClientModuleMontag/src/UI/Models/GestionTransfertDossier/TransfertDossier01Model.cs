/*
 * Holds the data shown and edited on a file-transfer screen: the contact details of the
 * contractant, co-contractant and caution, the vehicle and financing data, the campaign choice,
 * and the lists of field, FM and external vendors. Each property is backed by a static definition
 * that Property<TransfertDossier01Model, T> builds from a lambda naming that property. The getters
 * and setters pass that definition to the inherited GetValue and SetValue, so the base class
 * stores the values rather than fields on this class. The definitions are static readonly and are
 * created once per type. Each accessor must refer to its own definition, because a mismatched pair
 * would read or write another property's value.
 */
using System;
using Caliburn.ModelFramework;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTransfertDossier
{
    /// <summary>
    /// Modèle de Transfert Dossier
    /// </summary>
    public class TransfertDossier01Model : ModelAbstractBase
    {
        /// <summary>
        /// Campaign label as plain text. This class does not derive it from DescriptifCampagne or
        /// DescriptifCampagneCode, so whoever fills the model must keep the three consistent.
        /// </summary>
        public static readonly IPropertyDefinition<string> CampagneProperty = Property<TransfertDossier01Model, string>(x => x.Campagne);

        /// <summary>
        /// First of the caution's three contact definitions: email, denomination and mobile phone.
        /// The contractant and co-contractant use the same trio, so a change to one party's contact
        /// fields usually means matching changes to the other two.
        /// </summary>
        public static readonly IPropertyDefinition<string> CautionAdresseEmailProperty = Property<TransfertDossier01Model, string>(x => x.CautionAdresseEmail);

        /// <summary>
        /// Caution name as free text. The model does no formatting or validation, and its default
        /// comes from the base class because no factory is given.
        /// </summary>
        public static readonly IPropertyDefinition<string> CautionDenominationProperty = Property<TransfertDossier01Model, string>(x => x.CautionDenomination);

        /// <summary>
        /// Flags whether the caution is also a company director. It is a plain bool, not a nullable
        /// one, so "not set" and "false" cannot be told apart.
        /// </summary>
        public static readonly IPropertyDefinition<bool> CautionEstDirigeantProperty = Property<TransfertDossier01Model, bool>(x => x.CautionEstDirigeant);

        /// <summary>
        /// Caution mobile number kept as a string, so leading zeros and international prefixes
        /// survive. No format check is made here.
        /// </summary>
        public static readonly IPropertyDefinition<string> CautionTelPortableProperty = Property<TransfertDossier01Model, string>(x => x.CautionTelPortable);

        /// <summary>
        /// The co-contractant contact trio starts here. It mirrors the caution's definitions one
        /// for one.
        /// </summary>
        public static readonly IPropertyDefinition<string> CoContractantAdresseEmailProperty = Property<TransfertDossier01Model, string>(x => x.CoContractantAdresseEmail);

        /// <summary>
        /// Co-contractant name as free text, with no default factory.
        /// </summary>
        public static readonly IPropertyDefinition<string> CoContractantDenominationProperty = Property<TransfertDossier01Model, string>(x => x.CoContractantDenomination);

        /// <summary>
        /// Director flag for the co-contractant. The contractant has no director definition in this
        /// model, so only the caution and co-contractant carry one.
        /// </summary>
        public static readonly IPropertyDefinition<bool> CoContractantEstDirigeantProperty = Property<TransfertDossier01Model, bool>(x => x.CoContractantEstDirigeant);

        /// <summary>
        /// Co-contractant mobile number as a string. Whether it is shown is governed separately by
        /// PeutAfficherContactDetailsCoContractant, not by this value.
        /// </summary>
        public static readonly IPropertyDefinition<string> CoContractantTelPortableProperty = Property<TransfertDossier01Model, string>(x => x.CoContractantTelPortable);

        /// <summary>
        /// Business-introducer code for the file. It is stored as an opaque string with no lookup
        /// or check in this class.
        /// </summary>
        public static readonly IPropertyDefinition<string> CodeApporteurProperty = Property<TransfertDossier01Model, string>(x => x.CodeApporteur);

        /// <summary>
        /// Free-text comments for the transfer. There is no length limit in the model.
        /// </summary>
        public static readonly IPropertyDefinition<string> CommentairesProperty = Property<TransfertDossier01Model, string>(x => x.Commentaires);

        /// <summary>
        /// The contractant contact trio. It has the same shape as the caution and co-contractant
        /// trios, but no matching "can display" flag exists for the contractant.
        /// </summary>
        public static readonly IPropertyDefinition<string> ContractantAdresseEmailProperty = Property<TransfertDossier01Model, string>(x => x.ContractantAdresseEmail);

        /// <summary>
        /// Contractant name as free text.
        /// </summary>
        public static readonly IPropertyDefinition<string> ContractantDenominationProperty = Property<TransfertDossier01Model, string>(x => x.ContractantDenomination);

        /// <summary>
        /// Contractant mobile number, kept as a string for the same reasons as the other phone
        /// fields.
        /// </summary>
        public static readonly IPropertyDefinition<string> ContractantTelPortableProperty = Property<TransfertDossier01Model, string>(x => x.ContractantTelPortable);

        /// <summary>
        /// Nullable, so null means no planned delivery date has been given. Consumers must handle
        /// the null before using the date. Nothing in this model clears it when LivraisonImmediate
        /// is set.
        /// </summary>
        public static readonly IPropertyDefinition<DateTime?> DateLivraisonProperty = Property<TransfertDossier01Model, DateTime?>(x => x.DateLivraison);

        /// <summary>
        /// Uses the overload with a default factory. The lambda builds a new empty
        /// BindableCollection on each call, so DepreciationsModel starts as an empty list rather
        /// than null. Code can add items without creating the collection first, but replacing it
        /// through the setter swaps the whole list.
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<DepreciationModel>> DepreciationsModelProperty = Property<TransfertDossier01Model, BindableCollection<DepreciationModel>>(x => x.DepreciationsModel, () => new BindableCollection<DepreciationModel>());

        /// <summary>
        /// Campaign code as a string, kept next to the DescriptifCampagne object below. This class
        /// does not sync the two, so setting one leaves the other unchanged.
        /// </summary>
        public static readonly IPropertyDefinition<string> DescriptifCampagneCodeProperty = Property<TransfertDossier01Model, string>(x => x.DescriptifCampagneCode);

        /// <summary>
        /// Full campaign descriptor object, typed by the IDescriptifCampagne interface. Its default
        /// is null, as no factory is given.
        /// </summary>
        public static readonly IPropertyDefinition<IDescriptifCampagne> DescriptifCampagneProperty = Property<TransfertDossier01Model, IDescriptifCampagne>(x => x.DescriptifCampagne);

        /// <summary>
        /// List of string pairs for the available campaigns. Unlike DepreciationsModel and the four
        /// vendor lists, it has no factory. It is therefore null until assigned, and callers must
        /// set it before adding items or binding to its contents.
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> DescriptifsCampagnesProperty = Property<TransfertDossier01Model, BindableCollection<Pair<string, string>>>(x => x.DescriptifsCampagnes);

        /// <summary>
        /// Financing duration as a non-nullable int. Its unit is not stated in this class, and an
        /// unset value reads as 0.
        /// </summary>
        public static readonly IPropertyDefinition<int> DureeFinancementProperty = Property<TransfertDossier01Model, int>(x => x.DureeFinancement);

        /// <summary>
        /// This definition's field name differs in spelling from the property name.
        /// EstEligibleDematClient refers to it by that exact spelling, so a rename must change both
        /// the field and the accessor.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstEligibleDematClientPropery = Property<TransfertDossier01Model, bool>(x => x.EstEligibleDematClient);

        /// <summary>
        /// Electronic-signature eligibility flag, with the same field-name spelling as the one
        /// above. A rename has to update the EstEligibleSE accessor too.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstEligibleSEPropery = Property<TransfertDossier01Model, bool>(x => x.EstEligibleSE);

        /// <summary>
        /// Flag that the asset can be registered. The model does not make Immatriculation depend on
        /// it, so a registration string can exist while this is false.
        /// </summary>
        public static readonly IPropertyDefinition<bool> ImmatriculableProperty = Property<TransfertDossier01Model, bool>(x => x.Immatriculable);

        /// <summary>
        /// Registration number as free text. No format is enforced here.
        /// </summary>
        public static readonly IPropertyDefinition<string> ImmatriculationProperty = Property<TransfertDossier01Model, string>(x => x.Immatriculation);

        /// <summary>
        /// Annual mileage is nullable: null means unknown, while 0 is a real zero. This differs
        /// from KilometrageTotal below, which cannot be null.
        /// </summary>
        public static readonly IPropertyDefinition<int?> KilometrageAnnuelProperty = Property<TransfertDossier01Model, int?>(x => x.KilometrageAnnuel);

        /// <summary>
        /// Total mileage as a plain int, so an unset value reads 0. It is not computed from
        /// KilometrageAnnuel and DureeFinancement, so any such relation must be kept by the caller.
        /// </summary>
        public static readonly IPropertyDefinition<int> KilometrageTotalProperty = Property<TransfertDossier01Model, int>(x => x.KilometrageTotal);

        /// <summary>
        /// First of four vendor lists that each get a factory building a fresh empty
        /// BindableCollection&lt;VendeurModel&gt;. The disconnected lists are separate collections
        /// from the connected ones, so moving a vendor between states means removing it from one
        /// and adding it to the other.
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<VendeurModel>> ListVendeurDeconnecteProperty = Property<TransfertDossier01Model, BindableCollection<VendeurModel>>(x => x.ListVendeurDeconnecte, () => new BindableCollection<VendeurModel>());

        /// <summary>
        /// Field-vendor list with an empty-collection default. VendeurCode holds the chosen
        /// vendor's code, but this class does not check that the code appears in this list.
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<VendeurModel>> ListVendeurProperty = Property<TransfertDossier01Model, BindableCollection<VendeurModel>>(x => x.ListVendeur, () => new BindableCollection<VendeurModel>());

        /// <summary>
        /// Disconnected FM vendors, separate from ListVendeurFM. Its default is an empty collection
        /// from the factory.
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<VendeurModel>> ListVendeurFMDeconnecteProperty = Property<TransfertDossier01Model, BindableCollection<VendeurModel>>(x => x.ListVendeurFMDeconnecte, () => new BindableCollection<VendeurModel>());

        /// <summary>
        /// FM vendor list with an empty default. It pairs with VendeurFMCode in the same way that
        /// ListVendeur pairs with VendeurCode.
        /// </summary>
        public static readonly IPropertyDefinition<BindableCollection<VendeurModel>> ListVendeurFMProperty = Property<TransfertDossier01Model, BindableCollection<VendeurModel>>(x => x.ListVendeurFM, () => new BindableCollection<VendeurModel>());

        /// <summary>
        /// Immediate-delivery request flag. It is independent of DateLivraison in this model.
        /// </summary>
        public static readonly IPropertyDefinition<bool> LivraisonImmediateProperty = Property<TransfertDossier01Model, bool>(x => x.LivraisonImmediate);

        /// <summary>
        /// Trade-in amount as a double, so values such as 0.1 are not stored exactly. Sums or
        /// comparisons of amounts should allow for rounding.
        /// </summary>
        public static readonly IPropertyDefinition<double> MontantRepriseProperty = Property<TransfertDossier01Model, double>(x => x.MontantReprise);

        /// <summary>
        /// Serial number as free text, with no check against Immatriculation.
        /// </summary>
        public static readonly IPropertyDefinition<string> NumeroSerieProperty = Property<TransfertDossier01Model, string>(x => x.NumeroSerie);

        /// <summary>
        /// Origin as an unparsed string. Its allowed values are not limited here.
        /// </summary>
        public static readonly IPropertyDefinition<string> OrigineProperty = Property<TransfertDossier01Model, string>(x => x.Origine);

        /// <summary>
        /// Whether the caution's contact details can be shown. It is stored, not computed from the
        /// caution fields above, so it must be set whenever those fields change.
        /// </summary>
        public static readonly IPropertyDefinition<bool> PeutAfficherContactDetailsCautionProperty = Property<TransfertDossier01Model, bool>(x => x.PeutAfficherContactDetailsCaution);

        /// <summary>
        /// The same kind of stored flag for the co-contractant. It is not derived from the
        /// co-contractant email or phone values.
        /// </summary>
        public static readonly IPropertyDefinition<bool> PeutAfficherContactDetailsCoContractantProperty = Property<TransfertDossier01Model, bool>(x => x.PeutAfficherContactDetailsCoContractant);

        /// <summary>
        /// Field-vendor code with its email and phone below. The three strings are set on their
        /// own, so changing the code leaves the old email and phone in place unless they are also
        /// updated.
        /// </summary>
        public static readonly IPropertyDefinition<string> VendeurCodeProperty = Property<TransfertDossier01Model, string>(x => x.VendeurCode);

        /// <summary>
        /// Field-vendor email as free text.
        /// </summary>
        public static readonly IPropertyDefinition<string> VendeurEmailProperty = Property<TransfertDossier01Model, string>(x => x.VendeurEmail);

        /// <summary>
        /// Field-vendor mobile number as a string.
        /// </summary>
        public static readonly IPropertyDefinition<string> VendeurTelephonePortableProperty = Property<TransfertDossier01Model, string>(x => x.VendeurTelephonePortable);

        /// <summary>
        /// First of three per-party flags, for the contractant, co-contractant and caution. Each is
        /// a plain bool defaulting to false and set independently of the others.
        /// </summary>
        public static readonly IPropertyDefinition<bool> ContractantQsRequisProperty = Property<TransfertDossier01Model, bool>(x => x.ContractantQsRequis);

        /// <summary>
        /// Co-contractant flag from the same set.
        /// </summary>
        public static readonly IPropertyDefinition<bool> CoContractantQsRequisProperty = Property<TransfertDossier01Model, bool>(x => x.CoContractantQsRequis);

        /// <summary>
        /// Caution flag from the same set.
        /// </summary>
        public static readonly IPropertyDefinition<bool> CautionQsRequisProperty = Property<TransfertDossier01Model, bool>(x => x.CautionQsRequis);

        /// <summary>
        /// FM vendor code with its email and phone. These mirror the field-vendor trio and carry
        /// the same rule that the three values are not updated together.
        /// </summary>
        public static readonly IPropertyDefinition<string> VendeurFMCodeProperty = Property<TransfertDossier01Model, string>(x => x.VendeurFMCode);

        /// <summary>
        /// FM vendor email as free text.
        /// </summary>
        public static readonly IPropertyDefinition<string> VendeurFMEmailProperty = Property<TransfertDossier01Model, string>(x => x.VendeurFMEmail);

        /// <summary>
        /// FM vendor mobile number as a string.
        /// </summary>
        public static readonly IPropertyDefinition<string> VendeurFMTelephonePortableProperty = Property<TransfertDossier01Model, string>(x => x.VendeurFMTelephonePortable);

        /// <summary>
        /// The external vendor has only an email, with no code, phone or list like the field and FM
        /// vendors.
        /// </summary>
        public static readonly IPropertyDefinition<string> VendeurExterneEmailProperty = Property<TransfertDossier01Model, string>(x => x.VendeurExterneEmail);

        /// <summary>
        /// This definition is private, unlike the public ones above, so only this class can refer
        /// to it by definition. Outside code reaches the value only through the InterlocuteurPeldaDex
        /// property. It has no default, so the property is null until assigned.
        /// </summary>
        private static readonly IPropertyDefinition<TransfertDossier01InterlocuteurPeldaDexModel> InterlocuteurPeldaDexProperty = Property<TransfertDossier01Model, TransfertDossier01InterlocuteurPeldaDexModel>(x => x.InterlocuteurPeldaDex);

        /// <summary>
        /// Private like the two PeldaDex definitions, so other classes reach it only through
        /// AffichageInterlocuteurSG. As a bool with no factory, it reads false until set.
        /// </summary>
        private static readonly IPropertyDefinition<bool> AffichageInterlocuteurSGProperty = Property<TransfertDossier01Model, bool>(x => x.AffichageInterlocuteurSG);

        /// <summary>
        /// Private definition with no default. ModificationInterlocuteurPeldaDex is null until a
        /// caller assigns it.
        /// </summary>
        private static readonly IPropertyDefinition<TransfertDossier01ModificationInterlocuteurPeldaDexModel> ModificationInterlocuteurPeldaDexProperty = Property<TransfertDossier01Model, TransfertDossier01ModificationInterlocuteurPeldaDexModel>(x => x.ModificationInterlocuteurPeldaDex);


        /// <summary>
        /// Libellé campagne
        /// </summary>
        public string Campagne { get => GetValue(CampagneProperty); set => SetValue(CampagneProperty, value); }

        /// <summary>
        /// Adresse email caution
        /// </summary>
        public string CautionAdresseEmail { get => GetValue(CautionAdresseEmailProperty); set => SetValue(CautionAdresseEmailProperty, value); }

        /// <summary>
        /// Dénomination caution
        /// </summary>
        public string CautionDenomination { get => GetValue(CautionDenominationProperty); set => SetValue(CautionDenominationProperty, value); }

        /// <summary>
        /// Caution est dirigeant
        /// </summary>
        public bool CautionEstDirigeant { get => GetValue(CautionEstDirigeantProperty); set => SetValue(CautionEstDirigeantProperty, value); }

        /// <summary>
        /// Numéro de téléphone mobile caution
        /// </summary>
        public string CautionTelPortable { get => GetValue(CautionTelPortableProperty); set => SetValue(CautionTelPortableProperty, value); }

        /// <summary>
        /// Adresse email coContractant
        /// </summary>
        public string CoContractantAdresseEmail { get => GetValue(CoContractantAdresseEmailProperty); set => SetValue(CoContractantAdresseEmailProperty, value); }

        /// <summary>
        /// Dénomination coContractant
        /// </summary>
        public string CoContractantDenomination { get => GetValue(CoContractantDenominationProperty); set => SetValue(CoContractantDenominationProperty, value); }

        /// <summary>
        /// CoContractant est dirigeant
        /// </summary>
        public bool CoContractantEstDirigeant { get => GetValue(CoContractantEstDirigeantProperty); set => SetValue(CoContractantEstDirigeantProperty, value); }

        /// <summary>
        /// Numéro de téléphone mobile coContractant
        /// </summary>
        public string CoContractantTelPortable { get => GetValue(CoContractantTelPortableProperty); set => SetValue(CoContractantTelPortableProperty, value); }

        /// <summary>
        /// Code apporteur associé au Transfert Dossier
        /// </summary>
        public string CodeApporteur { get => GetValue(CodeApporteurProperty); set => SetValue(CodeApporteurProperty, value); }

        /// <summary>
        /// Commentaires
        /// </summary>
        public string Commentaires { get => GetValue(CommentairesProperty); set => SetValue(CommentairesProperty, value); }

        /// <summary>
        /// Adresse email contractant
        /// </summary>
        public string ContractantAdresseEmail { get => GetValue(ContractantAdresseEmailProperty); set => SetValue(ContractantAdresseEmailProperty, value); }

        /// <summary>
        /// Dénomination contractant
        /// </summary>
        public string ContractantDenomination { get => GetValue(ContractantDenominationProperty); set => SetValue(ContractantDenominationProperty, value); }

        /// <summary>
        /// Numéro de téléphone mobile contractant
        /// </summary>
        public string ContractantTelPortable { get => GetValue(ContractantTelPortableProperty); set => SetValue(ContractantTelPortableProperty, value); }

        /// <summary>
        /// Date de livraire prevue
        /// </summary>
        public DateTime? DateLivraison { get => GetValue(DateLivraisonProperty); set => SetValue(DateLivraisonProperty, value); }

        /// <summary>
        /// Collection de modèles dépréciation
        /// </summary>
        public BindableCollection<DepreciationModel> DepreciationsModel { get => GetValue(DepreciationsModelProperty); set => SetValue(DepreciationsModelProperty, value); }

        /// <summary>
        /// Code descriptif campagne
        /// </summary>
        public string DescriptifCampagneCode { get => GetValue(DescriptifCampagneCodeProperty); set => SetValue(DescriptifCampagneCodeProperty, value); }

        /// <summary>
        /// Objet descriptif campagne
        /// </summary>
        public IDescriptifCampagne DescriptifCampagne { get => GetValue(DescriptifCampagneProperty); set => SetValue(DescriptifCampagneProperty, value); }

        /// <summary>
        /// Descriptif campagne associé
        /// </summary>
        public BindableCollection<Pair<string,string>> DescriptifsCampagnes { get => GetValue(DescriptifsCampagnesProperty); set => SetValue(DescriptifsCampagnesProperty, value); }

        /// <summary>
        /// Durée financement
        /// </summary>
        public int DureeFinancement { get => GetValue(DureeFinancementProperty); set => SetValue(DureeFinancementProperty, value); }

        /// <summary>
        /// Permet de savoir si la demande peut être dématée coté client
        /// </summary>
        public bool EstEligibleDematClient { get => GetValue(EstEligibleDematClientPropery); set => SetValue(EstEligibleDematClientPropery, value); }

        /// <summary>
        /// Permet de savoir si la signature électronique est possible pour le dossier
        /// </summary>
        public bool EstEligibleSE { get => GetValue(EstEligibleSEPropery); set => SetValue(EstEligibleSEPropery, value); }

        /// <summary>
        /// Flag immatriculable
        /// </summary>
        public bool Immatriculable { get => GetValue(ImmatriculableProperty); set => SetValue(ImmatriculableProperty, value); }

        /// <summary>
        /// Immatriculation
        /// </summary>
        public string Immatriculation { get => GetValue(ImmatriculationProperty); set => SetValue(ImmatriculationProperty, value); }

        /// <summary>
        /// Kilométrage annuel
        /// </summary>
        public int? KilometrageAnnuel { get => GetValue(KilometrageAnnuelProperty); set => SetValue(KilometrageAnnuelProperty, value); }

        /// <summary>
        /// kilométrage total
        /// </summary>
        public int KilometrageTotal { get => GetValue(KilometrageTotalProperty); set => SetValue(KilometrageTotalProperty, value); }

        /// <summary>
        /// Liste des vendeurs terrain
        /// </summary>
        public BindableCollection<VendeurModel> ListVendeur { get => GetValue(ListVendeurProperty); set => SetValue(ListVendeurProperty, value); }

        /// <summary>
        /// Liste des vendeurs terrain deconnecte
        /// </summary>
        public BindableCollection<VendeurModel> ListVendeurDeconnecte { get => GetValue(ListVendeurDeconnecteProperty); set => SetValue(ListVendeurDeconnecteProperty, value); }

        /// <summary>
        /// Liste des vendeurs FM
        /// </summary>
        public BindableCollection<VendeurModel> ListVendeurFM { get => GetValue(ListVendeurFMProperty); set => SetValue(ListVendeurFMProperty, value); }

        /// <summary>
        /// Liste des vendeurs FM deconnecte
        /// </summary>
        public BindableCollection<VendeurModel> ListVendeurFMDeconnecte { get => GetValue(ListVendeurFMDeconnecteProperty); set => SetValue(ListVendeurFMDeconnecteProperty, value); }

        /// <summary>
        /// Demande de livraison immédiate
        /// </summary>
        public bool LivraisonImmediate { get => GetValue(LivraisonImmediateProperty); set => SetValue(LivraisonImmediateProperty, value); }

        /// <summary>
        /// Montant de reprise
        /// </summary>
        public double MontantReprise { get => GetValue(MontantRepriseProperty); set => SetValue(MontantRepriseProperty, value); }

        /// <summary>
        /// Numéro de série
        /// </summary>
        public string NumeroSerie { get => GetValue(NumeroSerieProperty); set => SetValue(NumeroSerieProperty, value); }

        /// <summary>
        /// Origine
        /// </summary>
        public string Origine { get => GetValue(OrigineProperty); set => SetValue(OrigineProperty, value); }

        /// <summary>
        /// Permet de savoir si les informations de contact de la caution éxistent
        /// </summary>
        public bool PeutAfficherContactDetailsCaution { get => GetValue(PeutAfficherContactDetailsCautionProperty); set => SetValue(PeutAfficherContactDetailsCautionProperty, value); }

        /// <summary>
        /// Permet de savoir si les informations de contact co-contractant éxistent
        /// </summary>
        public bool PeutAfficherContactDetailsCoContractant { get => GetValue(PeutAfficherContactDetailsCoContractantProperty); set => SetValue(PeutAfficherContactDetailsCoContractantProperty, value); }

        /// <summary>
        /// Vendeur terrain associé au Transfert Dossier
        /// </summary>
        public string VendeurCode { get => GetValue(VendeurCodeProperty); set => SetValue(VendeurCodeProperty, value); }

        /// <summary>
        /// Vendeur terrain Email
        /// </summary>
        public string VendeurEmail { get => GetValue(VendeurEmailProperty); set => SetValue(VendeurEmailProperty, value); }

        /// <summary>
        /// Telephone portable Vendeur terrain
        /// </summary>
        public string VendeurTelephonePortable { get => GetValue(VendeurTelephonePortableProperty); set => SetValue(VendeurTelephonePortableProperty, value); }

        /// <summary>
        /// Contractant QS Requis
        /// </summary>
        public bool ContractantQsRequis { get => GetValue(ContractantQsRequisProperty); set => SetValue(ContractantQsRequisProperty, value); }

        /// <summary>
        /// Co-Contractant QS requis
        /// </summary>
        public bool CoContractantQsRequis { get => GetValue(CoContractantQsRequisProperty); set => SetValue(CoContractantQsRequisProperty, value); }

        /// <summary>
        /// Caution QS requis
        /// </summary>
        public bool CautionQsRequis { get => GetValue(CautionQsRequisProperty); set => SetValue(CautionQsRequisProperty, value); }

        /// <summary>
        /// Vendeur FM associé au Transfert Dossier
        /// </summary>
        public string VendeurFMCode { get => GetValue(VendeurFMCodeProperty); set => SetValue(VendeurFMCodeProperty, value); }

        /// <summary>
        /// Vendeur FM Email
        /// </summary>
        public string VendeurFMEmail { get => GetValue(VendeurFMEmailProperty); set => SetValue(VendeurFMEmailProperty, value); }

        /// <summary>
        /// Telephone portable Vendeur FM
        /// </summary>
        public string VendeurFMTelephonePortable { get => GetValue(VendeurFMTelephonePortableProperty); set => SetValue(VendeurFMTelephonePortableProperty, value); }

        /// <summary>
        /// Vendeur tierce Email
        /// </summary>
        public string VendeurExterneEmail { get => GetValue(VendeurExterneEmailProperty); set => SetValue(VendeurExterneEmailProperty, value); }

        /// <summary>
        /// Affichage informations sur l'interlocuteur
        /// </summary>
        public bool AffichageInterlocuteurSG { get => GetValue(AffichageInterlocuteurSGProperty); set => SetValue(AffichageInterlocuteurSGProperty, value); }

        /// <summary>
        /// Renseigner les informations sur l'interlocuteur
        /// </summary>
        public TransfertDossier01InterlocuteurPeldaDexModel InterlocuteurPeldaDex { get => GetValue(InterlocuteurPeldaDexProperty); set => SetValue(InterlocuteurPeldaDexProperty, value); }

        /// <summary>
        /// Activation de la modification des informations de l'utilisateur
        /// </summary>
        public TransfertDossier01ModificationInterlocuteurPeldaDexModel ModificationInterlocuteurPeldaDex { get => GetValue(ModificationInterlocuteurPeldaDexProperty); set => SetValue(ModificationInterlocuteurPeldaDexProperty, value); }
    }
}
