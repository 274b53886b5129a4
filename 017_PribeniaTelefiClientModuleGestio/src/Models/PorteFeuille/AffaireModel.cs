/*
 * Holds one business record of the portfolio as a bindable model: each stored value lives in the
 * store of the ModelAbstractBase base class, reached through its own static property definition
 * and read or written only via GetValue and SetValue. Most public properties are thin wrappers
 * over that store. DemandeSansSuite and OffreElectronique have no definition and no setter; they
 * turn stored flags into the display text "Oui"/"Non" or "Non"/"Terminée"/"Possible"/"Invalidée".
 * The tarifList property keeps its value in an ordinary auto-property outside the store.
 */
using System;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    /// <summary>
    /// Inherits its value store and the static Property helper from ModelAbstractBase. Adding a
    /// stored value takes both a definition below and a wrapper property that passes that same
    /// definition to GetValue and SetValue.
    /// </summary>
    public class AffaireModel : ModelAbstractBase
    {
        /// <summary>
        /// Definitions are static, so they are built once for the type and shared by all instances.
        /// The lambda only points at the public property the definition belongs to. The type
        /// argument must match that property's type, since the getter reads back with GetValue of
        /// the same type. A definition paired with the wrong wrapper would make two properties
        /// share or swap their values.
        /// </summary>
        private static readonly IPropertyDefinition<ActionsPossiblesModel> ActionsPossiblesProperty = Property<AffaireModel, ActionsPossiblesModel>(x => x.ActionsPossibles);
        private static readonly IPropertyDefinition<string> ArchivageStatutProperty = Property<AffaireModel, string>(x => x.ArchivageStatut);
        private static readonly IPropertyDefinition<string> BienProperty = Property<AffaireModel, string>(x => x.Bien);
        private static readonly IPropertyDefinition<string> CodeServiceGestionCouranteProperty = Property<AffaireModel, string>(x => x.CodeServiceGestionCourante);
        private static readonly IPropertyDefinition<string> CodeServiceGestionOrigineProperty = Property<AffaireModel, string>(x => x.CodeServiceGestionOrigine);
        private static readonly IPropertyDefinition<string> CodeTiersApporteurProperty = Property<AffaireModel, string>(x => x.CodeTiersApporteur);
        private static readonly IPropertyDefinition<string> OrigineApportProperty = Property<AffaireModel, string>(x => x.OrigineApport);
        private static readonly IPropertyDefinition<string> ContractantVilleProperty = Property<AffaireModel, string>(x => x.ContractantVille);
        /// <summary>
        /// The three dates are nullable, so an unset date stays null in the store instead of taking
        /// a default date.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateDernierChangementStatutProperty = Property<AffaireModel, DateTime?>(x => x.DateDernierChangementStatut);
        private static readonly IPropertyDefinition<DateTime?> DatePrevueTransfertAutomatiqueProperty = Property<AffaireModel, DateTime?>(x => x.DatePrevueTransfertAutomatique);
        private static readonly IPropertyDefinition<DateTime?> DateTarificationProperty = Property<AffaireModel, DateTime?>(x => x.DateTarification);
        private static readonly IPropertyDefinition<string> DescriptifFinancementResumeProperty = Property<AffaireModel, string>(x => x.DescriptifFinancementResume);
        /// <summary>
        /// Nullable, so the store can hold no duration at all, which readers must tell apart from a
        /// duration of zero.
        /// </summary>
        private static readonly IPropertyDefinition<int?> DureeFinancementProperty = Property<AffaireModel, int?>(x => x.DureeFinancement);
        private static readonly IPropertyDefinition<bool> EstAcceptableProperty = Property<AffaireModel, bool>(x => x.EstAcceptable);
        private static readonly IPropertyDefinition<bool> EstDemandeSansSuiteProperty = Property<AffaireModel, bool>(x => x.EstDemandeSansSuite);
        private static readonly IPropertyDefinition<bool> EstEnModeAgenceProperty = Property<AffaireModel, bool>(x => x.EstEnModeAgence);
        private static readonly IPropertyDefinition<bool> EstEnModeConcessionMultiSiteProperty = Property<AffaireModel, bool>(x => x.EstEnModeConcessionMultiSite);
        private static readonly IPropertyDefinition<bool> EstEnModeConcessionProperty = Property<AffaireModel, bool>(x => x.EstEnModeConcession);
        private static readonly IPropertyDefinition<bool> EstOffreElectroniqueProperty = Property<AffaireModel, bool>(x => x.EstOffreElectronique);
        private static readonly IPropertyDefinition<bool> EstOffreElectroniqueSigneeProperty = Property<AffaireModel, bool>(x => x.EstOffreElectroniqueSignee);
        private static readonly IPropertyDefinition<bool> EstSelectionneeProperty = Property<AffaireModel, bool>(x => x.EstSelectionnee);
        private static readonly IPropertyDefinition<bool> EstSignatureElectroniqueTermineeProperty = Property<AffaireModel, bool>(x => x.EstSignatureElectroniqueTerminee);
        private static readonly IPropertyDefinition<bool> EstSignatureElectroniqueInvalideeProperty = Property<AffaireModel, bool>(x => x.EstSignatureElectroniqueInvalidee);
        private static readonly IPropertyDefinition<bool> EstStatutWebProperty = Property<AffaireModel, bool>(x => x.EstStatutWeb);
        private static readonly IPropertyDefinition<bool> EstTranfereAgenceProperty = Property<AffaireModel, bool>(x => x.EstTranfereAgence);
        private static readonly IPropertyDefinition<bool> EstSansSuiteConcessionProperty = Property<AffaireModel, bool>(x => x.EstSansSuiteConcession);
        /// <summary>
        /// ActionsPossibles and Etats hold whole nested model objects. Setting either one replaces
        /// the object through SetValue. Changing fields inside the nested object does not go
        /// through this wrapper's setter.
        /// </summary>
        private static readonly IPropertyDefinition<AffaireEtatModel> EtatsProperty = Property<AffaireModel, AffaireEtatModel>(x => x.Etats);
        private static readonly IPropertyDefinition<string> GestionnaireProperty = Property<AffaireModel, string>(x => x.Gestionnaire);
        private static readonly IPropertyDefinition<string> NomContractantProperty = Property<AffaireModel, string>(x => x.NomContractant);
        private static readonly IPropertyDefinition<string> ProduitCommercialProperty = Property<AffaireModel, string>(x => x.ProduitCommercial);
        private static readonly IPropertyDefinition<string> ProduitFinancierProperty = Property<AffaireModel, string>(x => x.ProduitFinancier);
        private static readonly IPropertyDefinition<string> RaisonSocialeApporteurProperty = Property<AffaireModel, string>(x => x.RaisonSocialeApporteur);
        private static readonly IPropertyDefinition<string> RaisonSocialeContractantProperty = Property<AffaireModel, string>(x => x.RaisonSocialeContractant);
        private static readonly IPropertyDefinition<string> ServiceGestionCourantProperty = Property<AffaireModel, string>(x => x.ServiceGestionCourant);
        private static readonly IPropertyDefinition<string> ServiceGestionOrigineProperty = Property<AffaireModel, string>(x => x.ServiceGestionOrigine);
        private static readonly IPropertyDefinition<string> StatutProperty = Property<AffaireModel, string>(x => x.Statut);
        private static readonly IPropertyDefinition<string> TarifIdentifiantConcessionProperty = Property<AffaireModel, string>(x => x.TarifIdentifiantConcession);
        private static readonly IPropertyDefinition<string> TarifIdentifiantEtProjetProperty = Property<AffaireModel, string>(x => x.TarifIdentifiantEtProjet);
        private static readonly IPropertyDefinition<TarifIdentifiant> TarifIdentifiantProperty = Property<AffaireModel, TarifIdentifiant>(x => x.TarifIdentifiant);
        /// <summary>
        /// Both rates are nullable, like the dates, so a missing rate stays null rather than
        /// reading as 0.
        /// </summary>
        private static readonly IPropertyDefinition<double?> TauxTAEGProperty = Property<AffaireModel, double?>(x => x.TauxTAEG);
        private static readonly IPropertyDefinition<double?> TauxTICAProperty = Property<AffaireModel, double?>(x => x.TauxTICA);
        /// <summary>
        /// Unlike the rates and the duration, this amount is a plain double, so it has no way to
        /// mark a missing value.
        /// </summary>
        private static readonly IPropertyDefinition<double> ValeurPreteeProperty = Property<AffaireModel, double>(x => x.ValeurPretee);
        private static readonly IPropertyDefinition<string> VRFEcheancierProperty = Property<AffaireModel, string>(x => x.VRFEcheancier);
        private static readonly IPropertyDefinition<string> LibellePrecoProperty = Property<AffaireModel, string>(x => x.LibellePreco);
        private static readonly IPropertyDefinition<bool> MandatSepaAbsentProperty = Property<AffaireModel, bool>(x => x.MandatSepaAbsent);
        private static readonly IPropertyDefinition<string> VADProperty = Property<AffaireModel, string>(x => x.VAD);
        private static readonly IPropertyDefinition<string> DCEProperty = Property<AffaireModel, string>(x => x.DCE);
        private static readonly IPropertyDefinition<string> PreconisationAgenceProperty = Property<AffaireModel, string>(x => x.PreconisationAgence);
        /// <summary>
        /// Each wrapper reads and writes the base store through its own definition. No validation
        /// or conversion happens here, so any value, including null for reference and nullable
        /// types, is passed on as given.
        /// </summary>
        public ActionsPossiblesModel ActionsPossibles { get { return GetValue<ActionsPossiblesModel>(ActionsPossiblesProperty); } set { SetValue(ActionsPossiblesProperty, value); } }

        public string ArchivageStatut { get { return GetValue<string>(ArchivageStatutProperty); } set { SetValue(ArchivageStatutProperty, value); } }

        public string LibellePreco { get { return GetValue<string>(LibellePrecoProperty); } set { SetValue(LibellePrecoProperty, value); } }

        public string Bien { get { return GetValue<string>(BienProperty); } set { SetValue(BienProperty, value); } }

        public string CodeServiceGestionCourante { get { return GetValue<string>(CodeServiceGestionCouranteProperty); } set { SetValue(CodeServiceGestionCouranteProperty, value); } }

        public string CodeServiceGestionOrigine { get { return GetValue<string>(CodeServiceGestionOrigineProperty); } set { SetValue(CodeServiceGestionOrigineProperty, value); } }

        public string CodeTiersApporteur { get { return GetValue<string>(CodeTiersApporteurProperty); } set { SetValue(CodeTiersApporteurProperty, value); } }

        public string ContractantVille { get { return GetValue<string>(ContractantVilleProperty); } set { SetValue(ContractantVilleProperty, value); } }

        public DateTime? DateDernierChangementStatut { get { return GetValue<DateTime?>(DateDernierChangementStatutProperty); } set { SetValue(DateDernierChangementStatutProperty, value); } }

        public DateTime? DatePrevueTransfertAutomatique { get { return GetValue<DateTime?>(DatePrevueTransfertAutomatiqueProperty); } set { SetValue(DatePrevueTransfertAutomatiqueProperty, value); } }

        public DateTime? DateTarification { get { return GetValue<DateTime?>(DateTarificationProperty); } set { SetValue(DateTarificationProperty, value); } }

        /// <summary>
        /// Read-only text derived on each read from EstDemandeSansSuite, with no definition of its
        /// own: true gives "Oui", false gives "Non". Because it is not in the store, it can only
        /// change through EstDemandeSansSuite.
        /// </summary>
        public string DemandeSansSuite { get
        {
            if (EstDemandeSansSuite)
            {
                return "Oui";
            }
            return "Non";
        } }

        public string DescriptifFinancementResume { get { return GetValue<string>(DescriptifFinancementResumeProperty); } set { SetValue(DescriptifFinancementResumeProperty, value); } }

        public int? DureeFinancement { get { return GetValue<int?>(DureeFinancementProperty); } set { SetValue(DureeFinancementProperty, value); } }

        public bool EstAcceptable { get { return GetValue<bool>(EstAcceptableProperty); } set { SetValue(EstAcceptableProperty, value); } }

        public bool EstDemandeSansSuite { get { return GetValue<bool>(EstDemandeSansSuiteProperty); } set { SetValue(EstDemandeSansSuiteProperty, value); } }

        public bool EstEnModeAgence { get { return GetValue<bool>(EstEnModeAgenceProperty); } set { SetValue(EstEnModeAgenceProperty, value); } }

        public bool EstEnModeConcession { get { return GetValue<bool>(EstEnModeConcessionProperty); } set { SetValue(EstEnModeConcessionProperty, value); } }

        public bool EstEnModeConcessionMultiSite { get { return GetValue<bool>(EstEnModeConcessionMultiSiteProperty); } set { SetValue(EstEnModeConcessionMultiSiteProperty, value); } }

        /// <summary>
        /// Marked Obsolete, so other code that reads or sets it gets a compiler warning.
        /// OffreElectronique still depends on it as its first test.
        /// </summary>
        [Obsolete("Ce flag indique que l'offre peut être signée électroniquement: sera déplacé dans un avenir proche au niveau des alertes!")]
        public bool EstOffreElectronique { get { return GetValue<bool>(EstOffreElectroniqueProperty); } set { SetValue(EstOffreElectroniqueProperty, value); } }

        public bool EstOffreElectroniqueSignee { get { return GetValue<bool>(EstOffreElectroniqueSigneeProperty); } set { SetValue(EstOffreElectroniqueSigneeProperty, value); } }

        public bool EstSelectionnee { get { return GetValue<bool>(EstSelectionneeProperty); } set { SetValue(EstSelectionneeProperty, value); } }

        /// <summary>
        /// Also Obsolete. OffreElectronique uses it to choose "Terminée", and it takes precedence
        /// over the invalidation flag there.
        /// </summary>
        [Obsolete("Ce flag indique que l'offre a été au bout du processus de signaure électronique: sera supprimé car n'est pas alimenté depuis la table tarif et remplacé par le flag de la table tarif (IsOffreElectroniqueSignee)!")]
        public bool EstSignatureElectroniqueTerminee { get { return GetValue<bool>(EstSignatureElectroniqueTermineeProperty); } set { SetValue(EstSignatureElectroniqueTermineeProperty, value); } }

        /// <summary>
        /// Not obsolete. OffreElectronique checks it only after the termination flag, so a
        /// terminated signature wins over an invalidated one.
        /// </summary>
        public bool EstSignatureElectroniqueInvalidee { get { return GetValue<bool>(EstSignatureElectroniqueInvalideeProperty); } set { SetValue(EstSignatureElectroniqueInvalideeProperty, value); } }

        public bool EstStatutWeb { get { return GetValue<bool>(EstStatutWebProperty); } set { SetValue(EstStatutWebProperty, value); } }

        public bool EstTranfereAgence { get { return GetValue<bool>(EstTranfereAgenceProperty); } set { SetValue(EstTranfereAgenceProperty, value); } }

        public bool EstSansSuiteConcession { get { return GetValue<bool>(EstSansSuiteConcessionProperty); } set { SetValue(EstSansSuiteConcessionProperty, value); } }

        public AffaireEtatModel Etats { get { return GetValue<AffaireEtatModel>(EtatsProperty); } set { SetValue(EtatsProperty, value); } }

        public string Gestionnaire { get { return GetValue<string>(GestionnaireProperty); } set { SetValue(GestionnaireProperty, value); } }

        public string NomContractant { get { return GetValue<string>(NomContractantProperty); } set { SetValue(NomContractantProperty, value); } }

        /// <summary>
        /// Maps three flags to one label, testing them in order so that the first match wins.
        /// Example: offer true, terminated false, invalidated true skips "Terminée" and "Possible"
        /// and returns "Invalidée". With terminated also true, it returns "Terminée" instead.
        /// </summary>
        public string OffreElectronique { get
        {
            // Without the offer flag, the other two flags are ignored even if set, and the label
            // is "Non".
            if (!EstOffreElectronique)
            {
                return "Non";
            }
            // Past the first test the offer flag is known to be true, so only the termination flag
            // decides here.
            if (EstOffreElectronique && EstSignatureElectroniqueTerminee)
            {
                return "Terminée";
            }
            // Reached with the offer set and termination unset, the label is "Possible" unless the
            // signature was invalidated.
            if (EstOffreElectronique && !EstSignatureElectroniqueTerminee && !EstSignatureElectroniqueInvalidee)
            {
                return "Possible";
            }
            // At this point the offer is set and not terminated, so a true invalidation flag is
            // the only way left into this branch.
            if (EstSignatureElectroniqueInvalidee)
            {
                return "Invalidée";
            }
            return "Non";
        } }

        public string ProduitCommercial { get { return GetValue<string>(ProduitCommercialProperty); } set { SetValue(ProduitCommercialProperty, value); } }

        public string ProduitFinancier { get { return GetValue<string>(ProduitFinancierProperty); } set { SetValue(ProduitFinancierProperty, value); } }

        public string OrigineApport { get { return GetValue<string>(OrigineApportProperty); } set { SetValue(OrigineApportProperty, value); } }

        public string RaisonSocialeApporteur { get { return GetValue<string>(RaisonSocialeApporteurProperty); } set { SetValue(RaisonSocialeApporteurProperty, value); } }

        public string RaisonSocialeContractant { get { return GetValue<string>(RaisonSocialeContractantProperty); } set { SetValue(RaisonSocialeContractantProperty, value); } }

        public string ServiceGestionCourant { get { return GetValue<string>(ServiceGestionCourantProperty); } set { SetValue(ServiceGestionCourantProperty, value); } }

        public string ServiceGestionOrigine { get { return GetValue<string>(ServiceGestionOrigineProperty); } set { SetValue(ServiceGestionOrigineProperty, value); } }

        public string Statut { get { return GetValue<string>(StatutProperty); } set { SetValue(StatutProperty, value); } }

        /// <summary>
        /// Holds a TarifIdentifiant object, while the two string properties that follow are stored
        /// separately under their own definitions. Nothing in this class keeps them consistent with
        /// it.
        /// </summary>
        public TarifIdentifiant TarifIdentifiant { get { return GetValue<TarifIdentifiant>(TarifIdentifiantProperty); } set { SetValue(TarifIdentifiantProperty, value); } }

        public string TarifIdentifiantConcession { get { return GetValue<string>(TarifIdentifiantConcessionProperty); } set { SetValue(TarifIdentifiantConcessionProperty, value); } }

        public string TarifIdentifiantEtProjet { get { return GetValue<string>(TarifIdentifiantEtProjetProperty); } set { SetValue(TarifIdentifiantEtProjetProperty, value); } }

        public double? TauxTAEG { get { return GetValue<double?>(TauxTAEGProperty); } set { SetValue(TauxTAEGProperty, value); } }

        public double? TauxTICA { get { return GetValue<double?>(TauxTICAProperty); } set { SetValue(TauxTICAProperty, value); } }

        public double ValeurPretee { get { return GetValue<double>(ValeurPreteeProperty); } set { SetValue(ValeurPreteeProperty, value); } }

        public string VRFEcheancier { get { return GetValue<string>(VRFEcheancierProperty); } set { SetValue(VRFEcheancierProperty, value); } }

        public bool MandatSepaAbsent { get { return GetValue<bool>(MandatSepaAbsentProperty); } set { SetValue(MandatSepaAbsentProperty, value); } }

        public string DCE { get { return GetValue<string>(DCEProperty); } set { SetValue(DCEProperty, value); } }

        public string PreconisationAgence { get { return GetValue<string>(PreconisationAgenceProperty); } set { SetValue(PreconisationAgenceProperty, value); } }

        public string VAD { get { return GetValue<string>(VADProperty); } set { SetValue(VADProperty, value); } }

        /// <summary>
        /// Plain auto-property with no definition. It does not go through GetValue/SetValue and
        /// lives outside the base store that every other stored value here uses.
        /// </summary>
        public TarifList tarifList { get; set; }
    }
}
