namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.Models.PorteFeuille
{
    using Caliburn.ModelFramework;
    using Caliburn.PresentationFramework;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Modèle du demande associé au module Porte feuille.
    /// </summary>
    public class Portefeuille02Model : ModelAbstractBase
    {
        /// <summary>
        /// Each definition is created once per type, in a static field. The lambda names the public
        /// property it backs. Storage for that property goes through the base class's GetValue and
        /// SetValue with this definition, not through an instance field. A definition whose lambda
        /// points at the wrong property would read and write the wrong slot.
        /// </summary>
        private static readonly IPropertyDefinition<bool> ACanalAcquisitionProperty = Property<Portefeuille02Model, bool>(x => x.ACanalAcquisition);
        /// <summary>
        /// This is the only definition here given a default factory. ActionsPossibles therefore
        /// starts as a new ActionsPossiblesModel instead of null. Every other reference-typed
        /// property starts null until assigned, and every value-typed one starts at its type's
        /// default (false, 0).
        /// </summary>
        private static readonly IPropertyDefinition<ActionsPossiblesModel> ActionsPossiblesProperty = Property<Portefeuille02Model, ActionsPossiblesModel>(x => x.ActionsPossibles, () => new ActionsPossiblesModel());
        private static readonly IPropertyDefinition<string> AgenceProductionProperty = Property<Portefeuille02Model, string>(x => x.AgenceProduction);
        /// <summary>
        /// The stored list is the raw one. The Alertes getter filters it, so this definition and
        /// the property do not always hold the same collection.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<AlerteModel>> AlertesProperty = Property<Portefeuille02Model, BindableCollection<AlerteModel>>(x => x.Alertes);
        private static readonly IPropertyDefinition<string> CanalAcquisitionProperty = Property<Portefeuille02Model, string>(x => x.CanalAcquisition);
        private static readonly IPropertyDefinition<string> CodeNiveauPrixCourantProperty = Property<Portefeuille02Model, string>(x => x.CodeNiveauPrixCourant);
        private static readonly IPropertyDefinition<string> CodePolitiquePrestationProperty = Property<Portefeuille02Model, string>(x => x.CodePolitiquePrestation);
        private static readonly IPropertyDefinition<string> CodeProvenanceProperty = Property<Portefeuille02Model, string>(x => x.CodeProvenance);
        private static readonly IPropertyDefinition<string> CodeSecteurProperty = Property<Portefeuille02Model, string>(x => x.CodeSecteur);
        private static readonly IPropertyDefinition<string> CodeTiersApporteurProperty = Property<Portefeuille02Model, string>(x => x.CodeTiersApporteur);
        private static readonly IPropertyDefinition<string> CodeTiersFournisseurProperty = Property<Portefeuille02Model, string>(x => x.CodeTiersFournisseur);
        /// <summary>
        /// Commentaire, EpurationCNIL, Financement, Gestionnaire and IntermediaireVente have no
        /// default factory. They stay null until assigned, so callers reaching into them must
        /// expect null.
        /// </summary>
        private static readonly IPropertyDefinition<CommentaireModel> CommentaireProperty = Property<Portefeuille02Model, CommentaireModel>(x => x.Commentaire);
        /// <summary>
        /// CoutTotalAvecPrestation and CoutTotalHorsPrestation are stored values, not computed from
        /// ListPrestation or the other amounts here.
        /// </summary>
        private static readonly IPropertyDefinition<double> CoutTotalAvecPrestationProperty = Property<Portefeuille02Model, double>(x => x.CoutTotalAvecPrestation);
        private static readonly IPropertyDefinition<double> CoutTotalHorsPrestationProperty = Property<Portefeuille02Model, double>(x => x.CoutTotalHorsPrestation);
        /// <summary>
        /// DateCreationProjet and DateSignature are held as strings and are not parsed or checked
        /// here. Their format is whatever the caller assigned. DateTarification, by contrast, is a
        /// nullable DateTime.
        /// </summary>
        private static readonly IPropertyDefinition<string> DateCreationProjetProperty = Property<Portefeuille02Model, string>(x => x.DateCreationProjet);
        private static readonly IPropertyDefinition<string> DateSignatureProperty = Property<Portefeuille02Model, string>(x => x.DateSignature);
        /// <summary>
        /// Null means no date was set. It is kept apart from any real DateTime value.
        /// </summary>
        private static readonly IPropertyDefinition<DateTime?> DateTarificationProperty = Property<Portefeuille02Model, DateTime?>(x => x.DateTarification);
        /// <summary>
        /// The DoitAfficher and PeutAfficher flags are plain stored booleans with no default
        /// factory, so each starts false. Nothing in this class derives one flag from another.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DoitAfficherInfoAgenceEtCreditProperty = Property<Portefeuille02Model, bool>(x => x.DoitAfficherInfoAgenceEtCredit);
        /// <summary>
        /// This is an ordinary stored flag that starts false. No other property in this class reads
        /// it.
        /// </summary>
        private static readonly IPropertyDefinition<bool> AffaireEstVrAsynchroneProperty = Property<Portefeuille02Model, bool>(x => x.AffaireEstVrAsynchrone);
        private static readonly IPropertyDefinition<bool> DoitAfficherInfosGagesProperty = Property<Portefeuille02Model, bool>(x => x.DoitAfficherInfosGages);
        private static readonly IPropertyDefinition<bool> DoitAfficherMontantFinanceProperty = Property<Portefeuille02Model, bool>(x => x.DoitAfficherMontantFinance);
        private static readonly IPropertyDefinition<bool> DoitAfficherPreconisationProperty = Property<Portefeuille02Model, bool>(x => x.DoitAfficherPreconisation);
        /// <summary>
        /// DureeFinancement, EtalementFraisDossier and EtalementFraisGarantie are ints with no
        /// range check here. Negative values or 0 are accepted as given.
        /// </summary>
        private static readonly IPropertyDefinition<int> DureeFinancementProperty = Property<Portefeuille02Model, int>(x => x.DureeFinancement);
        private static readonly IPropertyDefinition<EpurationCNILModel> EpurationCNILProperty = Property<Portefeuille02Model, EpurationCNILModel>(x => x.EpurationCNIL);
        private static readonly IPropertyDefinition<bool> EstDematClientEspaceDepotOuvertProperty = Property<Portefeuille02Model, bool>(x => x.EstDematClientEspaceDepotOuvert);
        private static readonly IPropertyDefinition<bool> EstDossierDematProperty = Property<Portefeuille02Model, bool>(x => x.EstDossierDemat);
        private static readonly IPropertyDefinition<bool> EstEnModeConcessionProperty = Property<Portefeuille02Model, bool>(x => x.EstEnModeConcession);
        /// <summary>
        /// EstScrivener is typed as a string, not a bool. Any test on it compares text, and this
        /// class does no conversion.
        /// </summary>
        private static readonly IPropertyDefinition<string> EstScrivenerProperty = Property<Portefeuille02Model, string>(x => x.EstScrivener);
        private static readonly IPropertyDefinition<int> EtalementFraisDossierProperty = Property<Portefeuille02Model, int>(x => x.EtalementFraisDossier);
        private static readonly IPropertyDefinition<int> EtalementFraisGarantieProperty = Property<Portefeuille02Model, int>(x => x.EtalementFraisGarantie);
        /// <summary>
        /// EvenementsHisto and StatutsHisto are BindableCollection values, returned as stored with
        /// no filtering. An in-place change goes straight to the stored collection.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<EvenementHistoModel>> EvenementsHistoProperty = Property<Portefeuille02Model, BindableCollection<EvenementHistoModel>>(x => x.EvenementsHisto);
        private static readonly IPropertyDefinition<FinancementModel> FinancementProperty = Property<Portefeuille02Model, FinancementModel>(x => x.Financement);
        private static readonly IPropertyDefinition<string> GagesProperty = Property<Portefeuille02Model, string>(x => x.Gages);
        private static readonly IPropertyDefinition<GestionnaireModel> GestionnaireProperty = Property<Portefeuille02Model, GestionnaireModel>(x => x.Gestionnaire);
        private static readonly IPropertyDefinition<string> GroupeApporteurProperty = Property<Portefeuille02Model, string>(x => x.GroupeApporteur);
        private static readonly IPropertyDefinition<IntermediaireVenteModel> IntermediaireVenteProperty = Property<Portefeuille02Model, IntermediaireVenteModel>(x => x.IntermediaireVente);
        /// <summary>
        /// ListPalier, ListPrestation and ListTiers are plain List&lt;T&gt;, unlike the
        /// BindableCollection properties. Adding or removing items in place raises no collection
        /// change notification. Assign a new list to get the property change through the setter.
        /// </summary>
        private static readonly IPropertyDefinition<List<PalierModel>> ListPalierProperty = Property<Portefeuille02Model, List<PalierModel>>(x => x.ListPalier);
        private static readonly IPropertyDefinition<List<PrestationModel>> ListPrestationProperty = Property<Portefeuille02Model, List<PrestationModel>>(x => x.ListPrestation);
        private static readonly IPropertyDefinition<List<TiersModel>> ListTiersProperty = Property<Portefeuille02Model, List<TiersModel>>(x => x.ListTiers);
        private static readonly IPropertyDefinition<string> MarqueCommercialeProperty = Property<Portefeuille02Model, string>(x => x.MarqueCommerciale);
        /// <summary>
        /// The amounts here are binary double values. Decimal amounts such as 0.1 are not stored
        /// exactly, so an equality test on computed sums can fail by a tiny margin.
        /// </summary>
        private static readonly IPropertyDefinition<double> MontantApportProperty = Property<Portefeuille02Model, double>(x => x.MontantApport);
        private static readonly IPropertyDefinition<double> MontantDepotGarantieProperty = Property<Portefeuille02Model, double>(x => x.MontantDepotGarantie);
        private static readonly IPropertyDefinition<double> MontantFinanceProperty = Property<Portefeuille02Model, double>(x => x.MontantFinance);
        /// <summary>
        /// MontantFraisDossier, MontantFraisGarantie and MontantPremierLoyer are nullable. Null is
        /// a separate state from 0, so a display or sum must decide how to treat a missing value
        /// rather than assume zero.
        /// </summary>
        private static readonly IPropertyDefinition<double?> MontantFraisDossierProperty = Property<Portefeuille02Model, double?>(x => x.MontantFraisDossier);
        private static readonly IPropertyDefinition<double?> MontantFraisGarantieProperty = Property<Portefeuille02Model, double?>(x => x.MontantFraisGarantie);
        private static readonly IPropertyDefinition<double?> MontantPremierLoyerProperty = Property<Portefeuille02Model, double?>(x => x.MontantPremierLoyer);
        private static readonly IPropertyDefinition<double> MontantPrixAchatProperty = Property<Portefeuille02Model, double>(x => x.MontantPrixAchat);
        private static readonly IPropertyDefinition<string> NomApporteurProperty = Property<Portefeuille02Model, string>(x => x.NomApporteur);
        private static readonly IPropertyDefinition<string> NumeroProjetProperty = Property<Portefeuille02Model, string>(x => x.NumeroProjet);
        private static readonly IPropertyDefinition<string> NumeroTarificationProperty = Property<Portefeuille02Model, string>(x => x.NumeroTarification);
        /// <summary>
        /// PeutAfficherAlertes is separate from AfficherToutesLesAlertes. Only the latter affects
        /// what the Alertes getter returns.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutAfficherAlertesProperty = Property<Portefeuille02Model, bool>(x => x.PeutAfficherAlertes);
        private static readonly IPropertyDefinition<bool> PeutAfficherEpurationCNILProperty = Property<Portefeuille02Model, bool>(x => x.PeutAfficherEpurationCNIL);
        private static readonly IPropertyDefinition<bool> PeutAfficherHistoriqueEvenementProperty = Property<Portefeuille02Model, bool>(x => x.PeutAfficherHistoriqueEvenement);
        private static readonly IPropertyDefinition<bool> PeutAfficherHistoriqueStatutProperty = Property<Portefeuille02Model, bool>(x => x.PeutAfficherHistoriqueStatut);
        private static readonly IPropertyDefinition<bool> PeutAfficherProjetProperty = Property<Portefeuille02Model, bool>(x => x.PeutAfficherProjet);
        private static readonly IPropertyDefinition<string> PolitiquePrixCodeProperty = Property<Portefeuille02Model, string>(x => x.PolitiquePrixCode);
        /// <summary>
        /// PossedeDepotGarantie and PossedePremierLoyer are stored on their own. They are not
        /// computed from MontantDepotGarantie or MontantPremierLoyer, so the two can disagree if
        /// only one is set.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PossedeDepotGarantieProperty = Property<Portefeuille02Model, bool>(x => x.PossedeDepotGarantie);
        private static readonly IPropertyDefinition<bool> PossedePremierLoyerProperty = Property<Portefeuille02Model, bool>(x => x.PossedePremierLoyer);
        private static readonly IPropertyDefinition<string> PreconisationProperty = Property<Portefeuille02Model, string>(x => x.Preconisation);
        private static readonly IPropertyDefinition<string> ProduitCommercialProperty = Property<Portefeuille02Model, string>(x => x.ProduitCommercial);
        private static readonly IPropertyDefinition<string> RaisonSocialeFournisseurProperty = Property<Portefeuille02Model, string>(x => x.RaisonSocialeFournisseur);
        private static readonly IPropertyDefinition<string> ReseauProperty = Property<Portefeuille02Model, string>(x => x.Reseau);
        private static readonly IPropertyDefinition<string> ServiceCourantProperty = Property<Portefeuille02Model, string>(x => x.ServiceCourant);
        private static readonly IPropertyDefinition<string> ServiceOrigineProperty = Property<Portefeuille02Model, string>(x => x.ServiceOrigine);
        private static readonly IPropertyDefinition<string> SocieteGestionProperty = Property<Portefeuille02Model, string>(x => x.SocieteGestion);
        private static readonly IPropertyDefinition<string> StatutProperty = Property<Portefeuille02Model, string>(x => x.Statut);
        private static readonly IPropertyDefinition<BindableCollection<StatutHistoModel>> StatutsHistoProperty = Property<Portefeuille02Model, BindableCollection<StatutHistoModel>>(x => x.StatutsHisto);
        private static readonly IPropertyDefinition<string> StructureFinanciereProperty = Property<Portefeuille02Model, string>(x => x.StructureFinanciere);
        private static readonly IPropertyDefinition<string> TarifIdentifiantsProperty = Property<Portefeuille02Model, string>(x => x.TarifIdentifiants);
        /// <summary>
        /// TauxFraisDossier and the TAEG, TEG and TICA rates are nullable. Null is a separate state
        /// from a rate of 0. No range or unit is checked here.
        /// </summary>
        private static readonly IPropertyDefinition<double?> TauxFraisDossierProperty = Property<Portefeuille02Model, double?>(x => x.TauxFraisDossier);
        private static readonly IPropertyDefinition<double?> TauxTAEGProperty = Property<Portefeuille02Model, double?>(x => x.TauxTAEG);
        /// <summary>
        /// The Bareme values are stored next to the matching rates, but nothing in this class
        /// compares them or keeps the two in step.
        /// </summary>
        private static readonly IPropertyDefinition<double?> TauxTAEGBaremeProperty = Property<Portefeuille02Model, double?>(x => x.TauxTAEGBareme);
        private static readonly IPropertyDefinition<double?> TauxTEGProperty = Property<Portefeuille02Model, double?>(x => x.TauxTEG);
        private static readonly IPropertyDefinition<double?> TauxTEGBaremeProperty = Property<Portefeuille02Model, double?>(x => x.TauxTEGBareme);
        private static readonly IPropertyDefinition<double?> TauxTICAProperty = Property<Portefeuille02Model, double?>(x => x.TauxTICA);
        private static readonly IPropertyDefinition<double?> TauxTICABaremeProperty = Property<Portefeuille02Model, double?>(x => x.TauxTICABareme);
        private static readonly IPropertyDefinition<string> UsageDuBienProperty = Property<Portefeuille02Model, string>(x => x.UsageDuBien);
        private static readonly IPropertyDefinition<string> VendeurProperty = Property<Portefeuille02Model, string>(x => x.Vendeur);
        /// <summary>
        /// This is a plain bool with no default factory, so it starts false. A fresh model
        /// therefore shows the filtered alert list until something sets this flag to true.
        /// </summary>
        private static readonly IPropertyDefinition<bool> AfficherToutesLesAlertesProperty = Property<Portefeuille02Model, bool>(x => x.AfficherToutesLesAlertes);

        /// <summary>
        /// Liste des alertes qui ne doivent pas apparaitre en ecran provisoire.
        /// </summary>
        private static HashSet<string> _alertesExclues = new HashSet<string> { "TXT_GAGE_PRECO", "FLG_GAGE_INTENTION", "FLG_GAGE_PRIS", "TXT_GAGE_ERREUR", "ET007", "DAT_DEM_AFFECTATION", "FLG_SE_LOUEURPRO", "FLG_SE_OPTIN_NOM", "FLG_SE_OPTIN_PROT" , "FLG_SE_DA_CLIE" , "FLG_SE_DA_COEM" , "TXT_SE_QUANTIEME" , "FLG_SE_SD_FIN" , "FLG_SE_SD_CRED" , "FLG_SE_SD_CONN" , "FLG_SE_SD_ECH" , "FLG_SE_SD_PROP" , "FLG_SE_SD_CONS" , "FLG_SE_SD_REN" , "FLG_SE_SD_REV", "TXT_SE_SD_PREST" };

        /// <summary>
        /// Obtient ou définit la propriété "ACanalAcquisition".
        /// </summary>
        public bool ACanalAcquisition
        {
            get { return this.GetValue(ACanalAcquisitionProperty); }
            set { this.SetValue(ACanalAcquisitionProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "ActionsPossibles".
        /// </summary>
        public ActionsPossiblesModel ActionsPossibles
        {
            // The default instance is created by the definition's factory, so this read is not
            // null on a new model unless null is assigned later.
            get { return this.GetValue(ActionsPossiblesProperty); }
            set { this.SetValue(ActionsPossiblesProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "AgenceProduction".
        /// </summary>
        public string AgenceProduction
        {
            get { return this.GetValue(AgenceProductionProperty); }
            set { this.SetValue(AgenceProductionProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "Alertes".
        /// </summary>
        public BindableCollection<AlerteModel> Alertes
        {
            // The result depends on two stored values, the alert list and
            // AfficherToutesLesAlertes. Changing only the flag does not assign a new list.
            get 
            {
                BindableCollection<AlerteModel> alertes = this.GetValue(AlertesProperty);

                // A stored null is returned as null. With the flag on, the stored instance itself
                // is returned, so changes made through it change the model's own list.
                if (alertes == null) { return null; }
                if (AfficherToutesLesAlertes) { return alertes; }

                // When the flag is off, this builds a new collection on every read, holding only
                // the alerts whose Code is not in _alertesExclues. The match is exact and
                // case-sensitive, because the set uses the default string comparer. Alerts keep
                // their original order. An alert with a null Code is kept, since the set never
                // contains null. Items added to or removed from the returned collection are not
                // written back to the stored list. Handlers attached to one returned instance do
                // not see later reads, so bind to the property rather than keeping a copy. If the
                // stored value is null, null is returned by the check above.
                return new BindableCollection<AlerteModel>(alertes.Where(x => !_alertesExclues.Contains(x.Code))); ;
            }
            // The setter always stores the full, unfiltered list. Filtering happens only on read,
            // so turning AfficherToutesLesAlertes on later shows the excluded codes again without
            // a reload. Code that reads Alertes while the flag is off and then assigns the result
            // back permanently drops the excluded alerts.
            set { this.SetValue(AlertesProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "CanalAcquisition".
        /// </summary>
        public string CanalAcquisition
        {
            get { return this.GetValue(CanalAcquisitionProperty); }
            set { this.SetValue(CanalAcquisitionProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "CodeNiveauPrixCourant".
        /// </summary>
        public string CodeNiveauPrixCourant
        {
            get { return this.GetValue(CodeNiveauPrixCourantProperty); }
            set { this.SetValue(CodeNiveauPrixCourantProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "CodePolitiquePrestation".
        /// </summary>
        public string CodePolitiquePrestation
        {
            get { return this.GetValue(CodePolitiquePrestationProperty); }
            set { this.SetValue(CodePolitiquePrestationProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "CodeProvenance".
        /// </summary>
        public string CodeProvenance
        {
            get { return this.GetValue(CodeProvenanceProperty); }
            set { this.SetValue(CodeProvenanceProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "CodeSecteur".
        /// </summary>
        public string CodeSecteur
        {
            get { return this.GetValue(CodeSecteurProperty); }
            set { this.SetValue(CodeSecteurProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "CodeTiersApporteur".
        /// </summary>
        public string CodeTiersApporteur
        {
            get { return this.GetValue(CodeTiersApporteurProperty); }
            set { this.SetValue(CodeTiersApporteurProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "CodeTiersFournisseur".
        /// </summary>
        public string CodeTiersFournisseur
        {
            get { return this.GetValue(CodeTiersFournisseurProperty); }
            set { this.SetValue(CodeTiersFournisseurProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "Commentaire".
        /// </summary>
        public CommentaireModel Commentaire
        {
            get { return this.GetValue(CommentaireProperty); }
            set { this.SetValue(CommentaireProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "CoutTotalAvecPrestation".
        /// </summary>
        public double CoutTotalAvecPrestation
        {
            get { return this.GetValue(CoutTotalAvecPrestationProperty); }
            set { this.SetValue(CoutTotalAvecPrestationProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "CoutTotalHorsPrestation".
        /// </summary>
        public double CoutTotalHorsPrestation
        {
            get { return this.GetValue(CoutTotalHorsPrestationProperty); }
            set { this.SetValue(CoutTotalHorsPrestationProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "DateCreationProjet".
        /// </summary>
        public string DateCreationProjet
        {
            get { return this.GetValue(DateCreationProjetProperty); }
            set { this.SetValue(DateCreationProjetProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "DateSignature".
        /// </summary>
        public string DateSignature
        {
            get { return this.GetValue(DateSignatureProperty); }
            set { this.SetValue(DateSignatureProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "DateTarification".
        /// </summary>
        public DateTime? DateTarification
        {
            get { return this.GetValue(DateTarificationProperty); }
            set { this.SetValue(DateTarificationProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "DoitAfficherInfoAgenceEtCredit".
        /// </summary>
        public bool DoitAfficherInfoAgenceEtCredit
        {
            get { return this.GetValue(DoitAfficherInfoAgenceEtCreditProperty); }
            set { this.SetValue(DoitAfficherInfoAgenceEtCreditProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si affaire impactée par le chantier VR Asynchrone 
        /// </summary>
        public bool AffaireEstVrAsynchrone
        {
            get { return this.GetValue(AffaireEstVrAsynchroneProperty); }
            set { this.SetValue(AffaireEstVrAsynchroneProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "DoitAfficherInfosGages".
        /// </summary>
        public bool DoitAfficherInfosGages
        {
            get 
            {
                return false;
            }
            set { this.SetValue(DoitAfficherInfosGagesProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "DoitAfficherMontantFinance".
        /// </summary>
        public bool DoitAfficherMontantFinance
        {
            get { return this.GetValue(DoitAfficherMontantFinanceProperty); }
            set { this.SetValue(DoitAfficherMontantFinanceProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "DoitAfficherPreconisation".
        /// </summary>
        public bool DoitAfficherPreconisation
        {
            get { 
                return this.GetValue(DoitAfficherPreconisationProperty); 
            }
            set { this.SetValue(DoitAfficherPreconisationProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "DureeFinancement".
        /// </summary>
        public int DureeFinancement
        {
            get { return this.GetValue(DureeFinancementProperty); }
            set { this.SetValue(DureeFinancementProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EpurationCNIL".
        /// </summary>
        public EpurationCNILModel EpurationCNIL
        {
            get { return this.GetValue(EpurationCNILProperty); }
            set { this.SetValue(EpurationCNILProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EstDematClientEspaceDepotOuvert".
        /// </summary>
        public bool EstDematClientEspaceDepotOuvert
        {
            get { return this.GetValue(EstDematClientEspaceDepotOuvertProperty); }
            set { this.SetValue(EstDematClientEspaceDepotOuvertProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EstDossierDemat".
        /// </summary>
        public bool EstDossierDemat
        {
            get { return this.GetValue(EstDossierDematProperty); }
            set { this.SetValue(EstDossierDematProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EstEnModeConcession".
        /// </summary>
        public bool EstEnModeConcession
        {
            get { return this.GetValue(EstEnModeConcessionProperty); }
            set { this.SetValue(EstEnModeConcessionProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EstScrivener".
        /// </summary>
        public string EstScrivener
        {
            get { return this.GetValue(EstScrivenerProperty); }
            set { this.SetValue(EstScrivenerProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EtalementFraisDossier".
        /// </summary>
        public int EtalementFraisDossier
        {
            get { return this.GetValue(EtalementFraisDossierProperty); }
            set { this.SetValue(EtalementFraisDossierProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EtalementFraisGarantie".
        /// </summary>
        public int EtalementFraisGarantie
        {
            get { return this.GetValue(EtalementFraisGarantieProperty); }
            set { this.SetValue(EtalementFraisGarantieProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "EvenementsHisto".
        /// </summary>
        public BindableCollection<EvenementHistoModel> EvenementsHisto
        {
            get { return this.GetValue(EvenementsHistoProperty); }
            set { this.SetValue(EvenementsHistoProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "Financement".
        /// </summary>
        public FinancementModel Financement
        {
            get { return this.GetValue(FinancementProperty); }
            set { this.SetValue(FinancementProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "Gages".
        /// </summary>
        public string Gages
        {
            get { return this.GetValue(GagesProperty); }
            set { this.SetValue(GagesProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "Gestionnaire".
        /// </summary>
        public GestionnaireModel Gestionnaire
        {
            get { return this.GetValue(GestionnaireProperty); }
            set { this.SetValue(GestionnaireProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "GroupeApporteur".
        /// </summary>
        public string GroupeApporteur
        {
            get { return this.GetValue(GroupeApporteurProperty); }
            set { this.SetValue(GroupeApporteurProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "IntermediaireVente".
        /// </summary>
        public IntermediaireVenteModel IntermediaireVente
        {
            get { return this.GetValue(IntermediaireVenteProperty); }
            set { this.SetValue(IntermediaireVenteProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "ListPalier".
        /// </summary>
        public List<PalierModel> ListPalier
        {
            get { return this.GetValue(ListPalierProperty); }
            set { this.SetValue(ListPalierProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "ListPrestation".
        /// </summary>
        public List<PrestationModel> ListPrestation
        {
            get { return this.GetValue(ListPrestationProperty); }
            set { this.SetValue(ListPrestationProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "ListTiers".
        /// </summary>
        public List<TiersModel> ListTiers
        {
            get { return this.GetValue(ListTiersProperty); }
            set { this.SetValue(ListTiersProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "MarqueCommerciale".
        /// </summary>
        public string MarqueCommerciale
        {
            get { return this.GetValue(MarqueCommercialeProperty); }
            set { this.SetValue(MarqueCommercialeProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "MontantApport".
        /// </summary>
        public double MontantApport
        {
            get { return this.GetValue(MontantApportProperty); }
            set { this.SetValue(MontantApportProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "MontantDepotGarantie".
        /// </summary>
        public double MontantDepotGarantie
        {
            get { return this.GetValue(MontantDepotGarantieProperty); }
            set { this.SetValue(MontantDepotGarantieProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "MontantFinance".
        /// </summary>
        public double MontantFinance
        {
            get { return this.GetValue(MontantFinanceProperty); }
            set { this.SetValue(MontantFinanceProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "MontantFraisDossier".
        /// </summary>
        public double? MontantFraisDossier
        {
            get { return this.GetValue(MontantFraisDossierProperty); }
            set { this.SetValue(MontantFraisDossierProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "MontantFraisGarantie".
        /// </summary>
        public double? MontantFraisGarantie
        {
            get { return this.GetValue(MontantFraisGarantieProperty); }
            set { this.SetValue(MontantFraisGarantieProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "MontantPremierLoyer".
        /// </summary>
        public double? MontantPremierLoyer
        {
            get { return this.GetValue(MontantPremierLoyerProperty); }
            set { this.SetValue(MontantPremierLoyerProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "MontantPrixAchat".
        /// </summary>
        public double MontantPrixAchat
        {
            get { return this.GetValue(MontantPrixAchatProperty); }
            set { this.SetValue(MontantPrixAchatProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "NomApporteur".
        /// </summary>
        public string NomApporteur
        {
            get { return this.GetValue(NomApporteurProperty); }
            set { this.SetValue(NomApporteurProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "NumeroProjet".
        /// </summary>
        public string NumeroProjet
        {
            get { return this.GetValue(NumeroProjetProperty); }
            set { this.SetValue(NumeroProjetProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "NumeroTarification".
        /// </summary>
        public string NumeroTarification
        {
            get { return this.GetValue(NumeroTarificationProperty); }
            set { this.SetValue(NumeroTarificationProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si ce NF830 peut afficher les alertes.
        /// </summary>
        public bool PeutAfficherAlertes
        {
            get { return this.GetValue(PeutAfficherAlertesProperty); }
            set { this.SetValue(PeutAfficherAlertesProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si ce NF830 peut afficher le l'EpurationCNIL
        /// </summary>
        public bool PeutAfficherEpurationCNIL
        {
            get { return this.GetValue(PeutAfficherEpurationCNILProperty); }
            set { this.SetValue(PeutAfficherEpurationCNILProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si ce NF830 peut afficher l'historique des evenements.
        /// </summary>
        public bool PeutAfficherHistoriqueEvenement
        {
            get { return this.GetValue(PeutAfficherHistoriqueEvenementProperty); }
            set { this.SetValue(PeutAfficherHistoriqueEvenementProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si ce NF830 peut afficher l'historique des statuts.
        /// </summary>
        public bool PeutAfficherHistoriqueStatut
        {
            get { return this.GetValue(PeutAfficherHistoriqueStatutProperty); }
            set { this.SetValue(PeutAfficherHistoriqueStatutProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit si ce NF830 peut afficher les projets sur le contrat.
        /// </summary>
        public bool PeutAfficherProjet
        {
            get { return this.GetValue(PeutAfficherProjetProperty); }
            set { this.SetValue(PeutAfficherProjetProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "PolitiquePrixCode".
        /// </summary>
        public string PolitiquePrixCode
        {
            get { return this.GetValue(PolitiquePrixCodeProperty); }
            set { this.SetValue(PolitiquePrixCodeProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "PossedeDepotGarantie".
        /// </summary>
        public bool PossedeDepotGarantie
        {
            get { return this.GetValue(PossedeDepotGarantieProperty); }
            set { this.SetValue(PossedeDepotGarantieProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "PossedePremierLoyer".
        /// </summary>
        public bool PossedePremierLoyer
        {
            get { return this.GetValue(PossedePremierLoyerProperty); }
            set { this.SetValue(PossedePremierLoyerProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "Preconisation".
        /// </summary>
        public string Preconisation
        {
            get { return this.GetValue(PreconisationProperty); }
            set { this.SetValue(PreconisationProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "ProduitCommercial".
        /// </summary>
        public string ProduitCommercial
        {
            get { return this.GetValue(ProduitCommercialProperty); }
            set { this.SetValue(ProduitCommercialProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "RaisonSocialeFournisseur".
        /// </summary>
        public string RaisonSocialeFournisseur
        {
            get { return this.GetValue(RaisonSocialeFournisseurProperty); }
            set { this.SetValue(RaisonSocialeFournisseurProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "Reseau".
        /// </summary>
        public string Reseau
        {
            get { return this.GetValue(ReseauProperty); }
            set { this.SetValue(ReseauProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "ServiceCourant".
        /// </summary>
        public string ServiceCourant
        {
            get { return this.GetValue(ServiceCourantProperty); }
            set { this.SetValue(ServiceCourantProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "ServiceOrigine".
        /// </summary>
        public string ServiceOrigine
        {
            get { return this.GetValue(ServiceOrigineProperty); }
            set { this.SetValue(ServiceOrigineProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "SocieteGestion".
        /// </summary>
        public string SocieteGestion
        {
            get { return this.GetValue(SocieteGestionProperty); }
            set { this.SetValue(SocieteGestionProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "Statut".
        /// </summary>
        public string Statut
        {
            get { return this.GetValue(StatutProperty); }
            set { this.SetValue(StatutProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "StatutsHisto".
        /// </summary>
        public BindableCollection<StatutHistoModel> StatutsHisto
        {
            get { return this.GetValue(StatutsHistoProperty); }
            set { this.SetValue(StatutsHistoProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "StructureFinanciere".
        /// </summary>
        public string StructureFinanciere
        {
            get { return this.GetValue(StructureFinanciereProperty); }
            set { this.SetValue(StructureFinanciereProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "TarifIdentifiants".
        /// </summary>
        public string TarifIdentifiants
        {
            get { return this.GetValue(TarifIdentifiantsProperty); }
            set { this.SetValue(TarifIdentifiantsProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "TauxFraisDossier".
        /// </summary>
        public double? TauxFraisDossier
        {
            get { return this.GetValue(TauxFraisDossierProperty); }
            set { this.SetValue(TauxFraisDossierProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "TauxTAEG".
        /// </summary>
        public double? TauxTAEG
        {
            get { return this.GetValue(TauxTAEGProperty); }
            set { this.SetValue(TauxTAEGProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "TauxTAEGBareme".
        /// </summary>
        public double? TauxTAEGBareme
        {
            get { return this.GetValue(TauxTAEGBaremeProperty); }
            set { this.SetValue(TauxTAEGBaremeProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "TauxTEG".
        /// </summary>
        public double? TauxTEG
        {
            get { return this.GetValue(TauxTEGProperty); }
            set { this.SetValue(TauxTEGProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "TauxTEGBareme".
        /// </summary>
        public double? TauxTEGBareme
        {
            get { return this.GetValue(TauxTEGBaremeProperty); }
            set { this.SetValue(TauxTEGBaremeProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "TauxTICA".
        /// </summary>
        public double? TauxTICA
        {
            get { return this.GetValue(TauxTICAProperty); }
            set { this.SetValue(TauxTICAProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "TauxTICABareme".
        /// </summary>
        public double? TauxTICABareme
        {
            get { return this.GetValue(TauxTICABaremeProperty); }
            set { this.SetValue(TauxTICABaremeProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "UsageDuBien".
        /// </summary>
        public string UsageDuBien
        {
            get { return this.GetValue(UsageDuBienProperty); }
            set { this.SetValue(UsageDuBienProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "Vendeur".
        /// </summary>
        public string Vendeur
        {
            get { return this.GetValue(VendeurProperty); }
            set { this.SetValue(VendeurProperty, value); }
        }

        /// <summary>
        /// Obtient ou définit la propriété "AfficherToutesLesAlertes".
        /// </summary>
        public bool AfficherToutesLesAlertes
        {
            get { return this.GetValue(AfficherToutesLesAlertesProperty); }
            set { this.SetValue(AfficherToutesLesAlertesProperty, value); }
        }
    }
}
