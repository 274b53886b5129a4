/*
 * Holds the detailed pricing data of a case for the decision module as a Caliburn ModelFramework
 * model. Every value is a public property whose getter and setter only call the base class's
 * GetValue and SetValue with a matching static property definition, so the class keeps no instance
 * fields of its own. Each definition is built once, when the type initializes, from a lambda
 * naming its property, which ties the definition to the property through compile-checked code
 * rather than a string. Nothing here computes, validates or links values: whoever fills the model
 * sets each property on its own and must keep related ones consistent.
 */
using System;

using Caliburn.ModelFramework;

using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

using System.Collections.Generic;

using Caliburn.PresentationFramework;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    /// <summary>
    /// ModelAbstractBase supplies Property, GetValue and SetValue. To add a value, declare a static
    /// definition in the first region and an accessor pair in the second that passes that same
    /// definition. An accessor given another property's definition would compile whenever the types
    /// match, and would then silently read and write the other property's slot.
    /// </summary>
    public class DetailTarificationModel : ModelAbstractBase
    {
        #region Champs
        /// <summary>
        /// Every definition is static readonly, so one instance is shared by all models and created
        /// at type initialization in textual order. The lambda only identifies which property the
        /// definition belongs to, so it may name a property that is declared further down the file.
        /// </summary>
        private static readonly IPropertyDefinition<string> AgenceProductionProperty = Property<DetailTarificationModel, string>(x => x.AgenceProduction);
        /// <summary>
        /// Codes are kept as plain strings. This class does no trimming, case folding or format
        /// check, so the text set is the text read back.
        /// </summary>
        private static readonly IPropertyDefinition<string> CodeNiveauPrixCourantProperty = Property<DetailTarificationModel, string>(x => x.CodeNiveauPrixCourant);
        private static readonly IPropertyDefinition<string> CodeTiersApporteurProperty = Property<DetailTarificationModel, string>(x => x.CodeTiersApporteur);
        private static readonly IPropertyDefinition<string> CodeTiersFournisseurProperty = Property<DetailTarificationModel, string>(x => x.CodeTiersFournisseur);
        /// <summary>
        /// Holds a reference to a CommentaireModel. Changing fields inside that object does not
        /// pass through this model's SetValue; only assigning a new object to Commentaire does.
        /// </summary>
        private static readonly IPropertyDefinition<CommentaireModel> CommentaireProperty = Property<DetailTarificationModel, CommentaireModel>(x => x.Commentaire);
        /// <summary>
        /// Both totals, with and without prestations, are stored values. They are not derived from
        /// ListPrestation or from any amount below, so a change to the prestations does not update
        /// them here.
        /// </summary>
        private static readonly IPropertyDefinition<double> CoutTotalAvecPrestationProperty = Property<DetailTarificationModel, double>(x => x.CoutTotalAvecPrestation);
        private static readonly IPropertyDefinition<double> CoutTotalHorsPrestationProperty = Property<DetailTarificationModel, double>(x => x.CoutTotalHorsPrestation);
        /// <summary>
        /// Nullable, so a missing pricing date can be held as null instead of a default DateTime.
        /// Readers must check HasValue before using the date.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateTarificationProperty = Property<DetailTarificationModel, DateTime?>(x => x.DateTarification);
        /// <summary>
        /// This display flag is independent of the Preconisation text. A true flag with a null or
        /// empty text, or the reverse, is accepted as is.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DoitAfficherPreconisationProperty = Property<DetailTarificationModel, bool>(x => x.DoitAfficherPreconisation);
        /// <summary>
        /// The duration and both spreading counts are plain ints with no range check here, so zero
        /// or negative values are stored unchanged.
        /// </summary>
        private static readonly IPropertyDefinition<int> DureeFinancementProperty = Property<DetailTarificationModel, int>(x => x.DureeFinancement);
        /// <summary>
        /// This is the only definition declared public. Code outside the class can therefore refer
        /// to it directly, for example to pass it to base-class APIs that take a property
        /// definition; all the others are reachable only through their accessors.
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstExpertProperty = Property<DetailTarificationModel, bool>(x => x.EstExpert);
        private static readonly IPropertyDefinition<int> EtalementFraisDossierProperty = Property<DetailTarificationModel, int>(x => x.EtalementFraisDossier);
        private static readonly IPropertyDefinition<int> EtalementFraisGarantieProperty = Property<DetailTarificationModel, int>(x => x.EtalementFraisGarantie);
        /// <summary>
        /// Holds a FinancementModel reference. As with Commentaire, edits made inside the
        /// referenced object bypass this model's setter.
        /// </summary>
        private static readonly IPropertyDefinition<FinancementModel> FinancementProperty = Property<DetailTarificationModel, FinancementModel>(x => x.Financement);
        private static readonly IPropertyDefinition<string> GroupeApporteurProperty = Property<DetailTarificationModel, string>(x => x.GroupeApporteur);
        /// <summary>
        /// The three List properties are replaced only through their setters. Adding to or removing
        /// from a list already stored does not call SetValue, and a plain List raises no change
        /// notification of its own.
        /// </summary>
        private static readonly IPropertyDefinition<List<PalierModel>> ListPalierProperty = Property<DetailTarificationModel, List<PalierModel>>(x => x.ListPalier);
        private static readonly IPropertyDefinition<List<PrestationModel>> ListPrestationProperty = Property<DetailTarificationModel, List<PrestationModel>>(x => x.ListPrestation);
        private static readonly IPropertyDefinition<List<TiersModel>> ListTiersProperty = Property<DetailTarificationModel, List<TiersModel>>(x => x.ListTiers);
        /// <summary>
        /// MontantApport, MontantDepotGarantie, MontantFinance and MontantPrixAchat are
        /// non-nullable doubles and cannot hold null. The fee and first-rent amounts in the lines
        /// below are double? and can.
        /// </summary>
        private static readonly IPropertyDefinition<double> MontantApportProperty = Property<DetailTarificationModel, double>(x => x.MontantApport);
        private static readonly IPropertyDefinition<double> MontantDepotGarantieProperty = Property<DetailTarificationModel, double>(x => x.MontantDepotGarantie);
        private static readonly IPropertyDefinition<double> MontantFinanceProperty = Property<DetailTarificationModel, double>(x => x.MontantFinance);
        private static readonly IPropertyDefinition<double?> MontantFraisDossierProperty = Property<DetailTarificationModel, double?>(x => x.MontantFraisDossier);
        private static readonly IPropertyDefinition<double?> MontantFraisGarantieProperty = Property<DetailTarificationModel, double?>(x => x.MontantFraisGarantie);
        private static readonly IPropertyDefinition<double?> MontantPremierLoyerProperty = Property<DetailTarificationModel, double?>(x => x.MontantPremierLoyer);
        private static readonly IPropertyDefinition<double> MontantPrixAchatProperty = Property<DetailTarificationModel, double>(x => x.MontantPrixAchat);
        private static readonly IPropertyDefinition<string> NomApporteurProperty = Property<DetailTarificationModel, string>(x => x.NomApporteur);
        private static readonly IPropertyDefinition<string> NumeroTarificationProperty = Property<DetailTarificationModel, string>(x => x.NumeroTarification);
        private static readonly IPropertyDefinition<string> PolitiquePrixCodeProperty = Property<DetailTarificationModel, string>(x => x.PolitiquePrixCode);
        /// <summary>
        /// Each Possede flag is stored apart from its amount. PossedeDepotGarantie false does not
        /// force MontantDepotGarantie to zero, and PossedePremierLoyer false does not clear
        /// MontantPremierLoyer.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PossedeDepotGarantieProperty = Property<DetailTarificationModel, bool>(x => x.PossedeDepotGarantie);
        private static readonly IPropertyDefinition<bool> PossedePremierLoyerProperty = Property<DetailTarificationModel, bool>(x => x.PossedePremierLoyer);
        private static readonly IPropertyDefinition<string> PreconisationProperty = Property<DetailTarificationModel, string>(x => x.Preconisation);
        private static readonly IPropertyDefinition<string> RaisonSocialeFournisseurProperty = Property<DetailTarificationModel, string>(x => x.RaisonSocialeFournisseur);
        private static readonly IPropertyDefinition<string> ServiceCourantProperty = Property<DetailTarificationModel, string>(x => x.ServiceCourant);
        private static readonly IPropertyDefinition<string> ServiceOrigineProperty = Property<DetailTarificationModel, string>(x => x.ServiceOrigine);
        private static readonly IPropertyDefinition<string> StatutProperty = Property<DetailTarificationModel, string>(x => x.Statut);
        private static readonly IPropertyDefinition<string> StructureFinanciereProperty = Property<DetailTarificationModel, string>(x => x.StructureFinanciere);
        /// <summary>
        /// Each rate is nullable and, except TauxFraisDossier, has a Bareme counterpart of the same
        /// type. The pair is stored independently and this model never compares or copies one into
        /// the other.
        /// </summary>
        private static readonly IPropertyDefinition<double?> TauxFraisDossierProperty = Property<DetailTarificationModel, double?>(x => x.TauxFraisDossier);
        private static readonly IPropertyDefinition<double?> TauxTAEGProperty = Property<DetailTarificationModel, double?>(x => x.TauxTAEG);
        private static readonly IPropertyDefinition<double?> TauxTAEGBaremeProperty = Property<DetailTarificationModel, double?>(x => x.TauxTAEGBareme);
        private static readonly IPropertyDefinition<double?> TauxTEGProperty = Property<DetailTarificationModel, double?>(x => x.TauxTEG);
        private static readonly IPropertyDefinition<double?> TauxTEGBaremeProperty = Property<DetailTarificationModel, double?>(x => x.TauxTEGBareme);
        private static readonly IPropertyDefinition<double?> TauxTICAProperty = Property<DetailTarificationModel, double?>(x => x.TauxTICA);
        private static readonly IPropertyDefinition<double?> TauxTICABaremeProperty = Property<DetailTarificationModel, double?>(x => x.TauxTICABareme);
        private static readonly IPropertyDefinition<string> UsageDuBienProperty = Property<DetailTarificationModel, string>(x => x.UsageDuBien);
        /// <summary>
        /// DateSignature and EstScrivener are declared after UsageDuBien, while their accessors sit
        /// elsewhere. Pairing depends only on the definition name each accessor passes, not on the
        /// order of declaration.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateSignatureProperty = Property<DetailTarificationModel, DateTime?>(x => x.DateSignature);
        /// <summary>
        /// Typed as string, unlike the bool flags around it, so a caller testing it must compare
        /// its text rather than read it as a boolean.
        /// </summary>
        private static readonly IPropertyDefinition<string> EstScrivenerProperty = Property<DetailTarificationModel, string>(x => x.EstScrivener);

        private static readonly IPropertyDefinition<string> ReseauProperty = Property<DetailTarificationModel, string>(x => x.Reseau);
        private static readonly IPropertyDefinition<string> ProduitCommercialProperty = Property<DetailTarificationModel, string>(x => x.ProduitCommercial);

        /// <summary>
        /// Holds a GestionnaireModel reference whose inner changes do not go through SetValue here.
        /// </summary>
        private static readonly IPropertyDefinition<GestionnaireModel> GestionnaireProperty = Property<DetailTarificationModel, GestionnaireModel>(x => x.Gestionnaire);

        private static readonly IPropertyDefinition<string> CodeSecteurProperty = Property<DetailTarificationModel, string>(x => x.CodeSecteur);

        /// <summary>
        /// The display permission and the EpurationCNIL data are set separately. The model does not
        /// clear the data when the flag is false.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutAfficherEpurationCNILProperty = Property<DetailTarificationModel, bool>(x => x.PeutAfficherEpurationCNIL);
        private static readonly IPropertyDefinition<EpurationCNILModel> EpurationCNILProperty = Property<DetailTarificationModel, EpurationCNILModel>(x => x.EpurationCNIL);

        /// <summary>
        /// The history sections pair a bool permission with a BindableCollection. Items added to or
        /// removed from the collection raise its own collection-changed events, while assigning a
        /// new collection goes through SetValue like any other property.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutAfficherHistoriqueStatutProperty = Property<DetailTarificationModel, bool>(x => x.PeutAfficherHistoriqueStatut);
        private static readonly IPropertyDefinition<BindableCollection<StatutHistoModel>> StatutsHistoProperty = Property<DetailTarificationModel, BindableCollection<StatutHistoModel>>(x => x.StatutsHisto);
        /// <summary>
        /// A plain string code stored as given, with no link to the history collections declared
        /// beside it.
        /// </summary>
        private static readonly IPropertyDefinition<string> CodeProvenanceProperty = Property<DetailTarificationModel, string>(x => x.CodeProvenance);
        private static readonly IPropertyDefinition<bool> PeutAfficherHistoriqueEvenementProperty = Property<DetailTarificationModel, bool>(x => x.PeutAfficherHistoriqueEvenement);
        private static readonly IPropertyDefinition<BindableCollection<EvenementHistoModel>> EvenementsHistoProperty = Property<DetailTarificationModel, BindableCollection<EvenementHistoModel>>(x => x.EvenementsHisto);

        /// <summary>
        /// Further independent bool flags. No rule in this class ties IsAffaireDemat,
        /// DoitAfficherInfosGages, EstDematClientEspaceDepotOuvert or AffaireEstVrAsynchrone to
        /// each other.
        /// </summary>
        private static readonly IPropertyDefinition<bool> IsAffaireDematProperty = Property<DetailTarificationModel, bool>(x => x.IsAffaireDemat);
        private static readonly IPropertyDefinition<bool> DoitAfficherInfosGagesProperty = Property<DetailTarificationModel, bool>(x => x.DoitAfficherInfosGages);

        private static readonly IPropertyDefinition<bool> EstDematClientEspaceDepotOuvertProperty = Property<DetailTarificationModel, bool>(x => x.EstDematClientEspaceDepotOuvert);
        private static readonly IPropertyDefinition<bool> AffaireEstVrAsynchroneProperty = Property<DetailTarificationModel, bool>(x => x.AffaireEstVrAsynchrone);
        #endregion

        #region Accesseurs
        /// <summary>
        /// Every accessor below follows one shape: the getter returns GetValue for its own
        /// definition and the setter hands value to SetValue. No accessor adds logic, so any
        /// defaulting or change notification comes from the base class.
        /// </summary>
        public string AgenceProduction
        {
            get
            {
                // GetValue returns the definition's typed value with no cast here, so the property
                // type must match the definition's type argument or the line will not compile.
                return GetValue(AgenceProductionProperty);
            }

            set
            {
                // Passes the incoming value straight to SetValue. Null is not filtered in this
                // class.
                SetValue(AgenceProductionProperty, value);
            }
        }

        public string CodeNiveauPrixCourant
        {
            get
            {
                return GetValue(CodeNiveauPrixCourantProperty);
            }

            set
            {
                SetValue(CodeNiveauPrixCourantProperty, value);
            }
        }

        public string CodeTiersApporteur
        {
            get
            {
                return GetValue(CodeTiersApporteurProperty);
            }

            set
            {
                SetValue(CodeTiersApporteurProperty, value);
            }
        }

        public string CodeTiersFournisseur
        {
            get
            {
                return GetValue(CodeTiersFournisseurProperty);
            }

            set
            {
                SetValue(CodeTiersFournisseurProperty, value);
            }
        }

        /// <summary>
        /// Reassigning this property is the only way a comment change passes through SetValue here.
        /// Editing the existing CommentaireModel in place does not.
        /// </summary>
        public CommentaireModel Commentaire
        {
            get
            {
                return GetValue(CommentaireProperty);
            }

            set
            {
                SetValue(CommentaireProperty, value);
            }
        }

        /// <summary>
        /// Stored as given. It is not recalculated from ListPrestation when prestations change.
        /// </summary>
        public double CoutTotalAvecPrestation
        {
            get
            {
                return GetValue(CoutTotalAvecPrestationProperty);
            }

            set
            {
                SetValue(CoutTotalAvecPrestationProperty, value);
            }
        }

        public double CoutTotalHorsPrestation
        {
            get
            {
                return GetValue(CoutTotalHorsPrestationProperty);
            }

            set
            {
                SetValue(CoutTotalHorsPrestationProperty, value);
            }
        }

        /// <summary>
        /// Placed before DateTarification although its definition is declared near the end of the
        /// fields. It works because it passes DateSignatureProperty by name.
        /// </summary>
        public DateTime? DateSignature
        {
            get
            {
                return GetValue(DateSignatureProperty);
            }

            set
            {
                SetValue(DateSignatureProperty, value);
            }
        }

        public DateTime? DateTarification
        {
            get
            {
                return GetValue(DateTarificationProperty);
            }

            set
            {
                SetValue(DateTarificationProperty, value);
            }
        }

        public bool DoitAfficherPreconisation
        {
            get
            {
                return GetValue(DoitAfficherPreconisationProperty);
            }

            set
            {
                SetValue(DoitAfficherPreconisationProperty, value);
            }
        }

        /// <summary>
        /// Any int is kept, including zero or negative, since neither accessor checks a range.
        /// </summary>
        public int DureeFinancement
        {
            get
            {
                return GetValue(DureeFinancementProperty);
            }

            set
            {
                SetValue(DureeFinancementProperty, value);
            }
        }

        /// <summary>
        /// Backed by the one public definition, so outside code can address this value either
        /// through the property or through EstExpertProperty.
        /// </summary>
        public bool EstExpert
        {
            get
            {
                return GetValue(EstExpertProperty);
            }
            set
            {
                SetValue(EstExpertProperty, value);
            }
        }

        public int EtalementFraisDossier
        {
            get
            {
                return GetValue(EtalementFraisDossierProperty);
            }

            set
            {
                SetValue(EtalementFraisDossierProperty, value);
            }
        }

        public int EtalementFraisGarantie
        {
            get
            {
                return GetValue(EtalementFraisGarantieProperty);
            }

            set
            {
                SetValue(EtalementFraisGarantieProperty, value);
            }
        }

        /// <summary>
        /// Returns the stored FinancementModel reference. The getter neither creates an object nor
        /// replaces a null one.
        /// </summary>
        public FinancementModel Financement
        {
            get
            {
                return GetValue(FinancementProperty);
            }

            set
            {
                SetValue(FinancementProperty, value);
            }
        }

        public GestionnaireModel Gestionnaire
        {
            get
            {
                return GetValue(GestionnaireProperty);
            }

            set
            {
                SetValue(GestionnaireProperty, value);
            }
        }

        public string GroupeApporteur
        {
            get
            {
                return GetValue(GroupeApporteurProperty);
            }

            set
            {
                SetValue(GroupeApporteurProperty, value);
            }
        }

        /// <summary>
        /// Adding or removing paliers on the list returned here does not call this setter. Only
        /// assigning a new list does.
        /// </summary>
        public List<PalierModel> ListPalier
        {
            get
            {
                return GetValue(ListPalierProperty);
            }

            set
            {
                SetValue(ListPalierProperty, value);
            }
        }

        /// <summary>
        /// Same rule as ListPalier: in-place edits of the returned list bypass SetValue, and the
        /// cost totals are not refreshed from it.
        /// </summary>
        public List<PrestationModel> ListPrestation
        {
            get
            {
                return GetValue(ListPrestationProperty);
            }

            set
            {
                SetValue(ListPrestationProperty, value);
            }
        }

        /// <summary>
        /// Same in-place edit rule as the other List properties.
        /// </summary>
        public List<TiersModel> ListTiers
        {
            get
            {
                return GetValue(ListTiersProperty);
            }

            set
            {
                SetValue(ListTiersProperty, value);
            }
        }

        public double MontantApport
        {
            get
            {
                return GetValue(MontantApportProperty);
            }

            set
            {
                SetValue(MontantApportProperty, value);
            }
        }

        /// <summary>
        /// Can hold a non-zero amount even when PossedeDepotGarantie is false. Callers decide which
        /// of the two to trust.
        /// </summary>
        public double MontantDepotGarantie
        {
            get
            {
                return GetValue(MontantDepotGarantieProperty);
            }

            set
            {
                SetValue(MontantDepotGarantieProperty, value);
            }
        }

        public double MontantFinance
        {
            get
            {
                return GetValue(MontantFinanceProperty);
            }

            set
            {
                SetValue(MontantFinanceProperty, value);
            }
        }

        /// <summary>
        /// Nullable, so a missing fee can stay null. It is not derived from TauxFraisDossier or
        /// EtalementFraisDossier.
        /// </summary>
        public double? MontantFraisDossier
        {
            get
            {
                return GetValue(MontantFraisDossierProperty);
            }

            set
            {
                SetValue(MontantFraisDossierProperty, value);
            }
        }

        public double? MontantFraisGarantie
        {
            get
            {
                return GetValue(MontantFraisGarantieProperty);
            }

            set
            {
                SetValue(MontantFraisGarantieProperty, value);
            }
        }

        /// <summary>
        /// Nullable and independent of PossedePremierLoyer. A null amount with a true flag is
        /// stored as is.
        /// </summary>
        public double? MontantPremierLoyer
        {
            get
            {
                return GetValue(MontantPremierLoyerProperty);
            }

            set
            {
                SetValue(MontantPremierLoyerProperty, value);
            }
        }

        public double MontantPrixAchat
        {
            get
            {
                return GetValue(MontantPrixAchatProperty);
            }

            set
            {
                SetValue(MontantPrixAchatProperty, value);
            }
        }

        public string NomApporteur
        {
            get
            {
                return GetValue(NomApporteurProperty);
            }

            set
            {
                SetValue(NomApporteurProperty, value);
            }
        }

        public string NumeroTarification
        {
            get
            {
                return GetValue(NumeroTarificationProperty);
            }

            set
            {
                SetValue(NumeroTarificationProperty, value);
            }
        }

        public string PolitiquePrixCode
        {
            get
            {
                return GetValue(PolitiquePrixCodeProperty);
            }

            set
            {
                SetValue(PolitiquePrixCodeProperty, value);
            }
        }

        public bool PossedeDepotGarantie
        {
            get
            {
                return GetValue(PossedeDepotGarantieProperty);
            }

            set
            {
                SetValue(PossedeDepotGarantieProperty, value);
            }
        }

        public bool PossedePremierLoyer
        {
            get
            {
                return GetValue(PossedePremierLoyerProperty);
            }

            set
            {
                SetValue(PossedePremierLoyerProperty, value);
            }
        }

        /// <summary>
        /// Free text shown or not according to DoitAfficherPreconisation. The two values are set
        /// separately.
        /// </summary>
        public string Preconisation
        {
            get
            {
                return GetValue(PreconisationProperty);
            }

            set
            {
                SetValue(PreconisationProperty, value);
            }
        }

        /// <summary>
        /// Produit commercial demandé dans l'affaire
        /// </summary>
        public string ProduitCommercial
        {
            get 
            {
                return GetValue(ProduitCommercialProperty); 
            }
            set 
            {
                SetValue(ProduitCommercialProperty, value);
            }
        }

        public string RaisonSocialeFournisseur
        {
            get
            {
                return GetValue(RaisonSocialeFournisseurProperty);
            }

            set
            {
                SetValue(RaisonSocialeFournisseurProperty, value);
            }
        }

        public string ServiceCourant
        {
            get
            {
                return GetValue(ServiceCourantProperty);
            }

            set
            {
                SetValue(ServiceCourantProperty, value);
            }
        }

        public string ServiceOrigine
        {
            get
            {
                return GetValue(ServiceOrigineProperty);
            }

            set
            {
                SetValue(ServiceOrigineProperty, value);
            }
        }

        /// <summary>
        /// A single current status string. Setting it does not append anything to StatutsHisto.
        /// </summary>
        public string Statut
        {
            get
            {
                return GetValue(StatutProperty);
            }

            set
            {
                SetValue(StatutProperty, value);
            }
        }

        public string StructureFinanciere
        {
            get
            {
                return GetValue(StructureFinanciereProperty);
            }

            set
            {
                SetValue(StructureFinanciereProperty, value);
            }
        }

        /// <summary>
        /// A rate with no Bareme counterpart, unlike the TAEG, TEG and TICA values below.
        /// </summary>
        public double? TauxFraisDossier
        {
            get
            {
                return GetValue(TauxFraisDossierProperty);
            }

            set
            {
                SetValue(TauxFraisDossierProperty, value);
            }
        }

        /// <summary>
        /// Holds the case's own rate, while TauxTAEGBareme holds a separate value. Both may be null
        /// independently.
        /// </summary>
        public double? TauxTAEG
        {
            get
            {
                return GetValue(TauxTAEGProperty);
            }

            set
            {
                SetValue(TauxTAEGProperty, value);
            }
        }

        public double? TauxTAEGBareme
        {
            get
            {
                return GetValue(TauxTAEGBaremeProperty);
            }

            set
            {
                SetValue(TauxTAEGBaremeProperty, value);
            }
        }

        /// <summary>
        /// Same pairing as TAEG: TauxTEG and TauxTEGBareme are stored apart and never compared
        /// here.
        /// </summary>
        public double? TauxTEG
        {
            get
            {
                return GetValue(TauxTEGProperty);
            }

            set
            {
                SetValue(TauxTEGProperty, value);
            }
        }

        public double? TauxTEGBareme
        {
            get
            {
                return GetValue(TauxTEGBaremeProperty);
            }

            set
            {
                SetValue(TauxTEGBaremeProperty, value);
            }
        }

        /// <summary>
        /// Same pairing rule with TauxTICABareme. Either side may be null.
        /// </summary>
        public double? TauxTICA
        {
            get
            {
                return GetValue(TauxTICAProperty);
            }
            set
            {
                SetValue(TauxTICAProperty, value);
            }
        }

        public double? TauxTICABareme
        {
            get
            {
                return GetValue(TauxTICABaremeProperty);
            }

            set
            {
                SetValue(TauxTICABaremeProperty, value);
            }
        }

        public string UsageDuBien
        {
            get
            {
                return GetValue(UsageDuBienProperty);
            }

            set
            {
                SetValue(UsageDuBienProperty, value);
            }
        }

        /// <summary>
        /// A string despite the Est prefix used by bool flags elsewhere, so null, empty and any
        /// text are all possible values.
        /// </summary>
        public string EstScrivener
        {
            get
            {
                return GetValue(EstScrivenerProperty);
            }

            set
            {
                SetValue(EstScrivenerProperty, value);
            }
        }

        public string Reseau
        {
            get
            {
                return GetValue(ReseauProperty);
            }

            set
            {
                SetValue(ReseauProperty, value);
            }
        }

        /// <summary>
        /// The one-line accessors from here on behave exactly like the expanded ones above.
        /// </summary>
        public string CodeSecteur
        {
            get { return GetValue(CodeSecteurProperty); }
            set { SetValue(CodeSecteurProperty, value); }
        }

        public bool PeutAfficherEpurationCNIL
        {
            get { return GetValue(PeutAfficherEpurationCNILProperty); }
            set { SetValue(PeutAfficherEpurationCNILProperty, value); }
        }

        /// <summary>
        /// The CNIL data may be present while PeutAfficherEpurationCNIL is false, since the setters
        /// do not check each other.
        /// </summary>
        public EpurationCNILModel EpurationCNIL
        {
            get { return GetValue(EpurationCNILProperty); }
            set { SetValue(EpurationCNILProperty, value); }
        }

        public bool PeutAfficherHistoriqueStatut
        {
            get { return GetValue(PeutAfficherHistoriqueStatutProperty); }
            set { SetValue(PeutAfficherHistoriqueStatutProperty, value); }
        }

        /// <summary>
        /// Replacing the whole collection goes through SetValue. Adding or removing items raises
        /// the BindableCollection's own notifications instead.
        /// </summary>
        public BindableCollection<StatutHistoModel> StatutsHisto
        {
            get { return GetValue(StatutsHistoProperty); }
            set { SetValue(StatutsHistoProperty, value); }
        }

        public string CodeProvenance
        {
            get { return GetValue(CodeProvenanceProperty); }
            set { SetValue(CodeProvenanceProperty, value); }
        }

        public bool PeutAfficherHistoriqueEvenement
        {
            get { return GetValue(PeutAfficherHistoriqueEvenementProperty); }
            set { SetValue(PeutAfficherHistoriqueEvenementProperty, value); }
        }

        /// <summary>
        /// Same rule as StatutsHisto. It is shown or not according to
        /// PeutAfficherHistoriqueEvenement, which is set separately.
        /// </summary>
        public BindableCollection<EvenementHistoModel> EvenementsHisto
        {
            get { return GetValue(EvenementsHistoProperty); }
            set { SetValue(EvenementsHistoProperty, value); }
        }

        // HISTOR_CDP_ELECTRONIQUE_S3 : indique si l'affaire est au moins dématérialisée partiellement
        public bool IsAffaireDemat
        {
            get { return GetValue(IsAffaireDematProperty); }
            set { SetValue(IsAffaireDematProperty, value); }
        }

        // HISTOR_CDP_ELECTRONIQUE_S3 : indique s'il faut afficher les infos sur les gages (une affaire de régularisation/rachat avec gages nantis)
        public bool DoitAfficherInfosGages
        {
            get { return GetValue(DoitAfficherInfosGagesProperty); }
            set { SetValue(DoitAfficherInfosGagesProperty, value); }
        }

        /// <summary>
        /// Stored independently of IsAffaireDemat. The model accepts true here even when
        /// IsAffaireDemat is false.
        /// </summary>
        public bool EstDematClientEspaceDepotOuvert
        {
            get { return GetValue(EstDematClientEspaceDepotOuvertProperty); }
            set { SetValue(EstDematClientEspaceDepotOuvertProperty, value); }
        }

        /// <summary>
        /// A plain bool with no dependency on the other flags. Its meaning is left to the code that
        /// sets and reads it.
        /// </summary>
        public bool AffaireEstVrAsynchrone
        {
            get { return GetValue(AffaireEstVrAsynchroneProperty); }
            set { SetValue(AffaireEstVrAsynchroneProperty, value); }
        }

        #endregion
    }
}
