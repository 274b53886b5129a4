/*
 * Drives the screen that summarises a financing decision. The data comes from the decision
 * synthesis that the DecisionService holds. GetInitialModel calls BuildModel, which sets the
 * permission flags from the service's allowed actions and builds one row per party: contractant,
 * dirigeant for a company, co-contractant, and up to two cautions. Each row gets its rating and
 * history details, and BuildModel also collects control warnings. GetInitialModel then adds the
 * decision history, the day's other tarifs and more warnings. Most user actions build a
 * TarifIdentifiant from the synthesis's Tarif and the current user, call the service or a context,
 * reset the notification zone and open another screen. Most of them do this inside a wait screen
 * that is started and always stopped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Application;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Decision;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.Exceptions;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Portefeuille;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.Decision;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPortefeuille;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.Resources.LocalResource.Decision;
using Pribenia.Telefi.Client.Module.Decision.Services.Decision;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;
using Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision;
using Pribenia.Telefi.Common.Exceptions;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.Filters;
using Common.Logging;
using System.Windows;
using Pribenia.Telefi.Bo.Tiers.BeneficiaireEffectif;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    /// <summary>
    /// The container attribute registers the class under its own type with a transient life cycle.
    /// The permission flags and the enquête list below are therefore held per instance and
    /// recomputed by BuildModel.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self)]
    public class DecisionMainViewModel : DecisionViewModelBase<DecisionMainModel>, ITelefiCanvasShellView
    {
        /// <summary>
        /// These role codes drive the switches in Anteriorite and Cotation. BuildModel writes the
        /// same four values as string literals rather than through these constants, so a change
        /// here must be repeated there.
        /// </summary>
        public const string cRoleCaution = "CAUT";
        public const string cRoleCoContractant = "COEM";
        public const string cRoleContractant = "CLIE";
        public const string cRoleDirigeant = "DIRI";
        /// <summary>
        /// This is created by the container, initialised once in the constructor and then only
        /// exposed through the read-only DetailTarificationViewModel property.
        /// </summary>
        private readonly DetailTarificationViewModel _detailTarificationViewModel;
        private readonly IServiceMetierTelefi _serviceMetierTelefi;
        /// <summary>
        /// The document-management context is used by ImprimerAccordFinancement,
        /// OuvrirOutilTherefore and GestionDoc. It is the only dependency the constructor rejects
        /// when null.
        /// </summary>
        private readonly IGestionDocContext GestionDocContext;
        /// <summary>
        /// The portfolio context is used only by GererMandat, to start mandate management before
        /// that screen opens.
        /// </summary>
        private readonly IPortefeuilleContext PortefeuilleContext;

        /// <summary>
        /// Most dependencies are passed straight to the base class, which exposes the shared
        /// services used throughout, such as ServiceDecision, ShellViewModel and
        /// ReferentielRepository. This class keeps only the four it uses directly.
        /// </summary>
        public DecisionMainViewModel(IServiceLocator serviceLocator, DecisionService ServiceDecision, IShellViewModel ShellViewModel, IReferentielRepository referentielRepository, ITelefiGlobalContext telefiGlobalContext, ITelefiGeneralRescueProvider generalRescueProvider, DetailTarificationViewModel detailTarificationViewModel, IGestionAccordContext gestionAccordContext, IServiceMetierTelefi serviceMetierTelefi, IGestionDocContext gestionDocContext, IPortefeuilleContext portefeuilleContext)
            : base(serviceLocator, telefiGlobalContext, referentielRepository, ShellViewModel, ServiceDecision, gestionAccordContext, generalRescueProvider, serviceMetierTelefi)
        {
            if (gestionDocContext == null)
            {
                throw new ArgumentNullException("gestionDocContext");
            }
            GestionDocContext = gestionDocContext;
            PortefeuilleContext = portefeuilleContext;
            _detailTarificationViewModel = detailTarificationViewModel;
            // Initialize runs once at construction, so the tarification detail view model is ready
            // before any view binds to it through the property below.
            _detailTarificationViewModel.Initialize();
            _serviceMetierTelefi = serviceMetierTelefi;
        }

        /// <summary>
        /// This backs PeutProlongerDateTransfertEkip. BuildModel only overwrites it when the
        /// tarif's alert flag has a value, so otherwise it keeps its current value, which is false
        /// on a fresh instance.
        /// </summary>
        private bool _peutProlongerDateTransfertEkip; 

        /// <summary>
        /// This overload fills the row's history from the party's own records and never from the
        /// dirigeant-specific ones.
        /// </summary>
        public static void BuildAnteriorite(TiersModel Tiers, ModeCreation ModeCreation)
        {
            BuildAnteriorite(Tiers, ModeCreation, false);
        }

        /// <summary>
        /// Picks the caution, co-borrower and client history records from the concrete ModeCreation
        /// type and converts each non-null record onto the matching role property of Tiers.
        /// isDirigeant only matters for ModeCreationEntrepriseDirigeant, where it switches from the
        /// company's records to the manager's own. For any other mode it is ignored, so a dirigeant
        /// row built from such a mode receives the company's records. An unknown mode returns
        /// without touching Tiers.
        /// </summary>
        public static void BuildAnteriorite(TiersModel Tiers, ModeCreation ModeCreation, bool isDirigeant)
        {
            try
            {
                DonneesAnteriorite anterioriteCaution = null;
                DonneesAnteriorite anterioriteCoEmprunteur = null;
                DonneesAnteriorite anterioriteClient = null;
                // The type tests run in this order and the first match wins. A mode type deriving
                // from one of the earlier ones would take that earlier branch.
                if (ModeCreation is ModeCreationEntreprise)
                {
                    ModeCreationEntreprise modeCreationEntreprise = (ModeCreationEntreprise)ModeCreation;
                    anterioriteCaution = modeCreationEntreprise.Tiers.AnterioriteCaution;
                    anterioriteCoEmprunteur = modeCreationEntreprise.Tiers.AnterioriteCoEmprunteur;
                    anterioriteClient = modeCreationEntreprise.Tiers.AnterioriteClient;
                }
                else if (ModeCreation is ModeCreationPpns)
                {
                    ModeCreationPpns modeCreationPpns = (ModeCreationPpns)ModeCreation;
                    anterioriteCaution = modeCreationPpns.Tiers.AnterioriteCaution;
                    anterioriteCoEmprunteur = modeCreationPpns.Tiers.AnterioriteCoEmprunteur;
                    anterioriteClient = modeCreationPpns.Tiers.AnterioriteClient;
                }
                else if (ModeCreation is ModeCreationParticulier)
                {
                    ModeCreationParticulier modeCreationParticulier = (ModeCreationParticulier)ModeCreation;
                    anterioriteCaution = modeCreationParticulier.Tiers.AnterioriteCaution;
                    anterioriteCoEmprunteur = modeCreationParticulier.Tiers.AnterioriteCoEmprunteur;
                    anterioriteClient = modeCreationParticulier.Tiers.AnterioriteClient;
                }
                else if (ModeCreation is ModeCreationEntrepriseDirigeant)
                {
                    ModeCreationEntrepriseDirigeant modeCreationEntrepriseDirigeant = (ModeCreationEntrepriseDirigeant)ModeCreation;
                    if (!isDirigeant)
                    {
                        anterioriteCaution = modeCreationEntrepriseDirigeant.Tiers.AnterioriteCaution;
                        anterioriteCoEmprunteur = modeCreationEntrepriseDirigeant.Tiers.AnterioriteCoEmprunteur;
                        anterioriteClient = modeCreationEntrepriseDirigeant.Tiers.AnterioriteClient;
                    }
                    else
                    {
                        anterioriteCaution = modeCreationEntrepriseDirigeant.AnterioriteDirigeantCaution;
                        anterioriteCoEmprunteur = modeCreationEntrepriseDirigeant.AnterioriteDirigeantCoEmprunteur;
                        anterioriteClient = modeCreationEntrepriseDirigeant.AnterioriteDirigeantClient;
                    }
                }
                else
                {
                    // Modes outside the four handled types leave the three role histories exactly
                    // as they were, with no exception.
                    return;
                }
                // A missing record does not clear the role property. It keeps whatever value the
                // row already had, which for rows freshly created in BuildModel is its default.
                if (anterioriteCaution != null)
                {
                    Tiers.AnterioriteRoleCaution = BuildAnteriorite(anterioriteCaution);
                }
                if (anterioriteClient != null)
                {
                    Tiers.AnterioriteRoleClient = BuildAnteriorite(anterioriteClient);
                }
                if (anterioriteCoEmprunteur != null)
                {
                    Tiers.AnterioriteRoleCoEmprunteur = BuildAnteriorite(anterioriteCoEmprunteur);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the seven fichage codes directly. It then always replaces the five detail blocks
        /// with new model objects, filling each one only when the matching source block exists. As
        /// a result, none of the five detail properties is null after the call, even for a party
        /// with no detail data. BuildModel relies on this when it moves blocks to the dirigeant
        /// row.
        /// </summary>
        public static void BuildDetailCotation(TiersModel Model, TiersCote Cotation)
        {
            Model.CodeFichageFBEN = Cotation.CodeFichageFBEN;
            Model.CodeFichageFBES = Cotation.CodeFichageFBES;
            Model.CodeFichageFCCN = Cotation.CodeFichageFCCN;
            Model.CodeFichageFCCS = Cotation.CodeFichageFCCS;
            Model.CodeFichageFICP = Cotation.CodeFichageFICP;
            Model.CodeFichageORT = Cotation.CodeFichageORT;
            Model.CodeFichageWDC = Cotation.CodeFichageWDC;
            Model.DetailCotationFCCNom = new CotationFCCModel();
            if (Cotation.DetailCotationFCCN != null)
            {
                Model.DetailCotationFCCNom.DateDernierRetraitCarte = Cotation.DetailCotationFCCN.DateDernierRetraitCarte;
                Model.DetailCotationFCCNom.DateFinInterditBancaire = Cotation.DetailCotationFCCN.DateFinInterditBancaire;
                Model.DetailCotationFCCNom.DateFinInterditJudiciaire = Cotation.DetailCotationFCCN.DateFinInterditJudiciaire;
                Model.DetailCotationFCCNom.MontantFichage = Cotation.DetailCotationFCCN.MontantFichage;
                Model.DetailCotationFCCNom.NbRefusCheque = Cotation.DetailCotationFCCN.NbRefusCheque;
            }
            Model.DetailCotationFCCSiret = new CotationFCCModel();
            if (Cotation.DetailCotationFCCS != null)
            {
                Model.DetailCotationFCCSiret.DateDernierRetraitCarte = Cotation.DetailCotationFCCS.DateDernierRetraitCarte;
                Model.DetailCotationFCCSiret.DateFinInterditBancaire = Cotation.DetailCotationFCCS.DateFinInterditBancaire;
                Model.DetailCotationFCCSiret.DateFinInterditJudiciaire = Cotation.DetailCotationFCCS.DateFinInterditJudiciaire;
                Model.DetailCotationFCCSiret.MontantFichage = Cotation.DetailCotationFCCS.MontantFichage;
                Model.DetailCotationFCCSiret.NbRefusCheque = Cotation.DetailCotationFCCS.NbRefusCheque;
            }
            Model.DetailCotationFICP = new CotationFICPModel();
            if (Cotation.DetailCotationFICP != null)
            {
                Model.DetailCotationFICP.DateRadiationMesure = Cotation.DetailCotationFICP.DateRadiationMesure;
                Model.DetailCotationFICP.NbEtablissements = Cotation.DetailCotationFICP.NbEtablissements;
                Model.DetailCotationFICP.NbIncidents = Cotation.DetailCotationFICP.NbIncidents;
            }
            Model.DetailCotationORT = new CotationORTModel();
            if (Cotation.DetailCotationORT != null)
            {
                // The source names differ from the model's here: Capital is taken from
                // MontantCapitauxPropres and Resultat from MontantResultatNet.
                Model.DetailCotationORT.Capital = Cotation.DetailCotationORT.MontantCapitauxPropres;
                Model.DetailCotationORT.CodeApe = Cotation.DetailCotationORT.CodeApe;
                Model.DetailCotationORT.CodePrivilegeSS = Cotation.DetailCotationORT.CodePrivilegeSS;
                Model.DetailCotationORT.CodePrivilegeTP = Cotation.DetailCotationORT.CodePrivilegeTP;
                Model.DetailCotationORT.DateClotureBilan = Cotation.DetailCotationORT.DateClotureBilan;
                Model.DetailCotationORT.DateCreation = Cotation.DetailCotationORT.DateCreation;
                Model.DetailCotationORT.DateNaissanceDirigeant = Cotation.DetailCotationORT.DateNaissanceDirigeant;
                Model.DetailCotationORT.MontantChiffreAffaire = Cotation.DetailCotationORT.MontantChiffreAffaire;
                Model.DetailCotationORT.NomDirigeant = Cotation.DetailCotationORT.NomDirigeant;
                Model.DetailCotationORT.PrenomDirigeant = Cotation.DetailCotationORT.PrenomDirigeant;
                Model.DetailCotationORT.Resultat = Cotation.DetailCotationORT.MontantResultatNet;
            }
            // The WDC block keeps only the comment, the updating user and the update date.
            Model.DetailCotationWDC = new CotationWDCModel();
            if (Cotation.DetailCotationWDC != null)
            {
                Model.DetailCotationWDC.Commentaire = Cotation.DetailCotationWDC.Commentaire;
                Model.DetailCotationWDC.UtilisateurMaj = Cotation.DetailCotationWDC.UtilisateurMaj;
                Model.DetailCotationWDC.DateMaj = Cotation.DetailCotationWDC.DateMaj;
            }
        }

        /// <summary>
        /// Turns one history record into its display model. Most fields are copied as they are. The
        /// refused and no-follow-up counts become display strings: empty when the count has no
        /// value, "0" when it is zero or negative, and the AuMoinsUne resource text when it is
        /// positive. For example, NbAffRefusees of 3 shows the resource text, 0 shows "0" and null
        /// shows an empty string.
        /// </summary>
        private static DonneesAnterioriteModel BuildAnteriorite(DonneesAnteriorite Data)
        {
            DonneesAnterioriteModel donneesAnterioriteModel = new DonneesAnterioriteModel
            {
                DateDernierRefus = Data.DateDernierRefus,
                DateDernierSansSuite = Data.DateDernierSansSuite,
                DatePremiereAffaire = Data.DatePremiereAffaire,
                Encours = Data.Encours,
                LibQualification = Data.LibQualification,
                MontantEtude = Data.MontantEtude,
                MotifPlusGrave = Data.MotifPlusGrave,
                MotifRefus = Data.MotifRefus,
                MotifSansSuite = Data.MotifSansSuite,
                NbAffAcceptees = Data.NbAffAcceptees,
                NbAffEtudiees = Data.NbAffEtudiees,
                NbAffPAM = Data.NbAffPAM,
                NbAffPayees = Data.NbAffPayees,
                NbAffRefusees = ((!Data.NbAffRefusees.HasValue) ? string.Empty : "0")
            };
            // This overrides the "0" set in the initialiser only for a strictly positive count, so
            // the exact number is never shown.
            if (Data.NbAffRefusees.HasValue && Data.NbAffRefusees.Value > 0)
            {
                donneesAnterioriteModel.NbAffRefusees = DecisionMainResource.AuMoinsUne;
            }
            // This uses the same three-way rule as NbAffRefusees: null gives an empty string, zero
            // or less gives "0", and a positive count is replaced by AuMoinsUne just below.
            donneesAnterioriteModel.NbAffSansSuite = (Data.NbAffSansSuite.HasValue ? "0" : string.Empty);
            if (Data.NbAffSansSuite.HasValue && Data.NbAffSansSuite.Value > 0)
            {
                donneesAnterioriteModel.NbAffSansSuite = DecisionMainResource.AuMoinsUne;
            }
            donneesAnterioriteModel.NbImpayes = Data.NbImpayes;
            donneesAnterioriteModel.NbTotalAffaires = Data.NbTotalAffaires;
            donneesAnterioriteModel.NbTotalAffairesHorsCTX = Data.NbTotalAffairesHorsCTX;
            donneesAnterioriteModel.SoldeCreances = Data.SoldeCreances;
            donneesAnterioriteModel.SoldeImpayes = Data.SoldeImpayes;
            donneesAnterioriteModel.TotalValeurPretee = Data.TotalValeurPretee;
            donneesAnterioriteModel.Qualification = Data.Qualification;
            donneesAnterioriteModel.MontantAccepte = Data.MontantAccepte;
            return donneesAnterioriteModel;
        }

        /// <summary>
        /// Changes to the bound model intentionally trigger nothing on this screen, because all
        /// derived values are computed once in BuildModel.
        /// </summary>
        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Clears the two information zones that BuildModel fills at its end, so the messages of
        /// this decision do not stay in the shell after the screen closes.
        /// </summary>
        protected override void OnShutdown()
        {
            ShellViewModel.GestionZoneInformationsVideInformations1();
            ShellViewModel.GestionZoneInformationsVideInformations2();
            base.OnShutdown();
        }

        /// <summary>
        /// The value lives on the shared DecisionService rather than in this class. BuildModel and
        /// GetInitialModel write the service flag directly. Assigning through this setter is what
        /// raises the change notification that refreshes the transfer command, as happens at the
        /// end of the permission block in BuildModel and in Transfert's finally block.
        /// </summary>
        public bool CanTransfert
        {
            get
            {
                return ServiceDecision.CanTransfert;
            }
            set
            {
                ServiceDecision.CanTransfert = value;
                NotifyOfPropertyChange(() => CanTransfert);
            }
        }


        /// <summary>
        /// This exposes the instance injected and initialised in the constructor. It is never
        /// replaced.
        /// </summary>
        public DetailTarificationViewModel DetailTarificationViewModel
        {
            get
            {
                return _detailTarificationViewModel;
            }
        }

        /// <summary>
        /// LoadEnquetes sets this to a deferred LINQ query, so every enumeration, including each
        /// HasEnquete read, re-runs the projection and its referential lookups.
        /// </summary>
        public IEnumerable<EnqueteModel> Enquetes { get; set; }

        /// <summary>
        /// This enumerates the whole Enquetes sequence to count it and needs LoadEnquetes to have
        /// run first.
        /// </summary>
        public bool HasEnquete
        {
            get
            {
                return Enquetes.Count() != 0;
            }
        }

        /// <summary>
        /// This flag and the Peut flags below are plain auto-properties filled by BuildModel from
        /// ActionsPossibles before the model is returned. Setting them raises no change
        /// notification of their own.
        /// </summary>
        public bool PeutImprimerAccordFinancement { get; set; }

        public bool PeutImprimerDocumentContractuel { get; set; }

        /// <summary>
        /// True only when the current user has project mode active, a model is loaded, and its
        /// CodeProvenance equals one of the two listed codes. The comparison is an exact ordinal
        /// match, so a null provenance or a code in a different case gives false. GererNotes uses
        /// this as its guard through the Preview attribute.
        /// </summary>
        public bool PeutGererNotes
        {
            get
            {
                string codeProvenance;
                if (TelefiContext.UtilisateurEnCours.IsActif_ModeProjet && base.Model != null)
                {
                    codeProvenance = base.Model.CodeProvenance;
                    return string.Equals(codeProvenance, "OTEA") || string.Equals(codeProvenance, "OTEV");
                }
                return false;
            }
        }

        /// <summary>
        /// BuildModel sets this when at least one of the day's other tarifs has a status outside
        /// the three in-progress codes it lists.
        /// </summary>
        public bool AfficherAlerteTarifs { get; set; }

        public bool PeutModifierAffaire { get; set; }

        /// <summary>
        /// This is true only when the beneficial-owner validation feature is active for the tarif's
        /// creation date and the contractant's tiers is eligible. See BuildModel.
        /// </summary>
        public bool ABeneficiairesEffectifsAValider { get; set; }

        public bool PeutValiderBeneficiairesEffectifs { get; set; }

        public bool PeutEtudierOuiDefinitifAffaire { get; set; }

        public bool PeutEtudierRisque { get; set; }

        public bool PeutAccederAGestionDoc { get; set; }

        public bool PeutAccederATherefore { get; set; }

        public bool PeutGererMandat { get; set; }

        public bool PeutEtudierAffaire { get; set; }

        /// <summary>
        /// This is a wrapper around _peutProlongerDateTransfertEkip. The setter raises no change
        /// notification, so the value is only seen by bindings that read it after BuildModel has
        /// run.
        /// </summary>
        public bool PeutProlongerDateTransfertEkip
        {
            get
            {
                return _peutProlongerDateTransfertEkip;
            }
            set
            {
                _peutProlongerDateTransfertEkip = value;
            }
        }

        /// <summary>
        /// The Preview attribute uses PeutGererNotes as the guard for this action, and the
        /// Dependencies attribute re-evaluates that guard when PeutGererNotes changes. The action
        /// runs asynchronously with interaction blocked.
        /// </summary>
        [AsyncAction(BlockInteraction=true)]
        [Preview("PeutGererNotes")]
        [Dependencies(new string[]
        {
            "PeutGererNotes"
        })]
        public void GererNotes()
        {
            // The wait screen is started inside the try and balanced by the stop in finally.
            TarifIdentifiant tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(TelefiContext.UtilisateurEnCours);
            // The identifiant is computed before the try. A failure there therefore happens before
            // any wait screen is started.
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                // The notes session is started on the service before the notification zone is
                // cleared and the notes screen is opened, so the screen finds its session ready.
                ServiceDecision.DemarreGestionNotes(tarifIdentifiant);
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                ShellViewModel.OpenScreen("Decision", "Decision", "GestionNotes");
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Records on the shared DecisionService which party's history to show, then opens the
        /// history details screen. A caution with IndexTiers 0 maps to Caution1 and any other index
        /// maps to Caution2, which matches the 0 and 1 set in BuildModel. A role code outside the
        /// four constants selects nothing, and the screen still opens with the previous selection.
        /// </summary>
        public void Anteriorite(TiersModel Tiers)
        {
            switch (Tiers.Role)
            {
                case cRoleContractant:
                    ServiceDecision.SelectTiersAnteriorite(DecisionService.SelectionTiers.Contractant);
                    break;
                case cRoleCoContractant:
                    ServiceDecision.SelectTiersAnteriorite(DecisionService.SelectionTiers.CoContractant);
                    break;
                case cRoleCaution:
                    if (Tiers.IndexTiers == 0)
                    {
                        ServiceDecision.SelectTiersAnteriorite(DecisionService.SelectionTiers.Caution1);
                    }
                    else
                    {
                        ServiceDecision.SelectTiersAnteriorite(DecisionService.SelectionTiers.Caution2);
                    }
                    break;
                case cRoleDirigeant:
                    ServiceDecision.SelectTiersAnteriorite(DecisionService.SelectionTiers.Dirigeant);
                    break;
            }
            // The selection is made on the service before the screen opens, so the order of these
            // two steps must be kept.
            ShellViewModel.OpenScreen<DecisionDetailsAnterioriteViewModel>();
        }

        /// <summary>
        /// Uses the same party selection call as Anteriorite, with the same role-to-selection
        /// mapping, and then opens the rating details screen instead.
        /// </summary>
        public void Cotation(TiersModel Tiers)
        {
            switch (Tiers.Role)
            {
                case cRoleContractant:
                    ServiceDecision.SelectTiersAnteriorite(DecisionService.SelectionTiers.Contractant);
                    break;
                case cRoleCoContractant:
                    ServiceDecision.SelectTiersAnteriorite(DecisionService.SelectionTiers.CoContractant);
                    break;
                case cRoleCaution:
                    if (Tiers.IndexTiers == 0)
                    {
                        ServiceDecision.SelectTiersAnteriorite(DecisionService.SelectionTiers.Caution1);
                    }
                    else
                    {
                        ServiceDecision.SelectTiersAnteriorite(DecisionService.SelectionTiers.Caution2);
                    }
                    break;
                case cRoleDirigeant:
                    ServiceDecision.SelectTiersAnteriorite(DecisionService.SelectionTiers.Dirigeant);
                    break;
            }
            ShellViewModel.OpenScreen<DecisionDetailsCotationViewModel>();
        }

        /// <summary>
        /// Starts the document-management context on the accord-printing navigation item, then
        /// starts the accord context for the same tarif. It then tries a direct print. Only when
        /// that attempt returns false does it open the document-management screen so the user can
        /// carry on there. Both contexts are started first so that either path finds them ready.
        /// </summary>
        [AsyncAction(BlockInteraction=true)]
        public void ImprimerAccordFinancement()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                Utilisateur utilisateurEnCours = TelefiContext.UtilisateurEnCours;
                TarifIdentifiant tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(utilisateurEnCours);
                GestionDocContext.DemarreGestionDoc(tarifIdentifiant, GestionDocNavigationItem.ImprimerAccordFinancementSurGestionDocumentaire);
                GestionAccordContext.Demarrer(tarifIdentifiant);
                if (!GestionAccordContext.TryImprimerAccordFinancementDirectSurTarificationEnCours())
                {
                    ShellViewModel.OpenScreen("Dematerialisation", "GestionDoc", "GestionDoc");
                }
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Prints the contractual documents, with duplex printing taken from the user's
        /// personalisation and false when there is none. It then reloads the case and reopens this
        /// screen. After that it checks the tarif for a usable mandate and adds a warning when
        /// there is none.
        /// </summary>
        [AsyncAction(BlockInteraction=true)]
        public void ImprimerDocumentContractuel()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                Utilisateur utilisateurEnCours = TelefiContext.UtilisateurEnCours;
                TarifIdentifiant tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(utilisateurEnCours);
                bool refIsImpressionRectoVerso = false;
                if (TelefiContext.PersonnalisationUtilisateur != null)
                {
                    refIsImpressionRectoVerso = TelefiContext.PersonnalisationUtilisateur.IsImpressionRectoVerso;
                }
                // The print happens before RechargerAffaire, so the reloaded case reflects
                // whatever the printing changed.
                ServiceDecision.ImprimerDocumentsContractuels(tarifIdentifiant, refIsImpressionRectoVerso);
                ServiceDecision.RechargerAffaire(tarifIdentifiant);
                ShellViewModel.OpenScreen("Decision", "Decision", "DecisionMain");
                // The Tarif is read again after the reload instead of reusing an earlier
                // reference, so the mandate check sees the reloaded data.
                Tarif tarif = ServiceDecision.SyntheseDecision.Tarif;
                if (tarif != null && !tarif.AMandatExploitable())
                {
                    IList<string> avertissements = new List<string>();
                    avertissements.Add("Aucun mandat n'a été imprimé pour cette affaire.");
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, avertissements, null);
                }
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Prints the decision sheet. Any error messages returned through the out parameter are
        /// shown as errors. When there are none, a confirmation is shown only if the user has
        /// dematerialised document management active. Otherwise nothing is shown.
        /// </summary>
        [AsyncAction(BlockInteraction=true)]
        public void ImprimerFicheDS()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                Utilisateur utilisateurEnCours = TelefiContext.UtilisateurEnCours;
                TarifIdentifiant tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(utilisateurEnCours);
                string[] messagesErreur;
                ServiceDecision.ImprimerFicheDS(tarifIdentifiant, out messagesErreur);
                // A non-null array, even an empty one, takes the error branch, and in that case
                // the confirmation is never shown.
                if (messagesErreur != null)
                {
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(messagesErreur, null, null);
                }
                else if (utilisateurEnCours.IsActif_GestionDocumentsDematerialises)
                {
                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, new string[]
                    {
                        "La fiche de décision a été déposée dans Therefore"
                    });
                }
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Opens the shared decision screen in normal mode. The same screen is opened by
        /// DeciderOuiDefinif with the flag set to true, so the flag must be set before OpenScreen.
        /// A BusinessException stays on this screen and shows its message as an error with an empty
        /// warning list.
        /// </summary>
        [AsyncAction(BlockInteraction=true)]
        public void Decider()
        {
            try
            {
                ServiceDecision.AjoutDecisionOuiDefinif = false;
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                ShellViewModel.OpenScreen("Decision", "Decision", "GestionDecisions");
            }
            catch (BusinessException ex)
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new string[]
                {
                    ex.Message
                }, new string[0], null);
            }
        }

        /// <summary>
        /// Extends the automatic transfer deadline after the user confirms. When the tarif's
        /// relaunch flag has a value and is false, the case counts as already extended: an
        /// information message is shown and the method returns. When the flag is null, the method
        /// goes straight to the confirmation. A business failure shows a generic error and is
        /// logged at Info level. Any other exception shows its message, is logged as fatal and is
        /// rethrown. The finally block stops the wait screen on every path, including the early
        /// return.
        /// </summary>
        [AsyncAction(BlockInteraction=true)]
        public void ProlongerDateTransfertEkipAuto()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();


                var vTarif = ServiceDecision.SyntheseDecision.Tarif;

                // A null flag does not block the extension. Only an explicit false does.
                if (vTarif.TarificationAlertesManipulateur.RelanceAvantTransfertAutoEstActive.HasValue)
                {
                
                    if(!vTarif.TarificationAlertesManipulateur.RelanceAvantTransfertAutoEstActive.Value)
                    {   
                        ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, new string[]
                        {
                            "Le dossier a déjà été prolongé de 90 jours"
                        });
                        return;
                    }
                }

                // The modal Yes/No box blocks until the user answers. Any answer other than Yes
                // leaves the case unchanged and shows no message.
                if (MessageBox.Show("Êtes-vous sûr de vouloir prolonger la durée de ce dossier ?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The Tarif is read again from the synthesis rather than through vTarif,
                    // although both come from the same property.
                    ServiceDecision.ProlongerDateTransfertAutoEkip(ServiceDecision.SyntheseDecision.Tarif);

                    ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, null, new string[]
                    {
                        "Le dossier vient d'être prolongé de 90 jours"
                    });
                }
            }
            catch(ExceptionMetier ex)
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new string[]
                {
                    "Le dossier n'a pas pu être prolongé."
                }, null, null);
                Logger.Info("Le dossier n'a pas pu être prolongé "+ex.Message);
            }
            catch (Exception exd)
            {

                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new string[]
                {
                   "Le dossier n'a pas pu être prolongé. "+exd.Message
                }, null, null);
                Logger.Fatal((FormatMessageHandler m) => m(string.Format("Une erreur est survenue lors de l'initialisation de l'écran {0}", base.Path)), exd);
                // The bare throw keeps the original stack trace after the user message and the
                // fatal log entry.
                throw;
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Opens the same decision screen as Decider, but sets AjoutDecisionOuiDefinif to true
        /// first so that screen adds a definitive yes decision.
        /// </summary>
        [AsyncAction(BlockInteraction=true)]
        public void DeciderOuiDefinif()
        {
            try
            {
                ServiceDecision.AjoutDecisionOuiDefinif = true;
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                ShellViewModel.OpenScreen("Decision", "Decision", "GestionDecisions");
            }
            catch (BusinessException ex)
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new string[]
                {
                    ex.Message
                }, new string[0], null);
            }
        }

        /// <summary>
        /// Opens the agency comment screen inside a wait screen. A BusinessException is shown as an
        /// error and the user stays here.
        /// </summary>
        [AsyncAction(BlockInteraction=true)]
        public void OuvrirCommentaireAgence()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                ShellViewModel.OpenScreen<DecisionCommentaireAgenceViewModel>();
            }
            catch (BusinessException ex)
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new string[]
                {
                    ex.Message
                }, new string[0], null);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Switches the case to modification on the service and then opens the case-building
        /// screen. If ModifierAffaire throws a BusinessException, nothing is opened and the message
        /// is shown here.
        /// </summary>
        [AsyncAction(BlockInteraction=true)]
        public void OuvrirModifierAffaire()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                Utilisateur utilisateurEnCours = TelefiContext.UtilisateurEnCours;
                TarifIdentifiant tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(utilisateurEnCours);
                ServiceDecision.ModifierAffaire(tarifIdentifiant);
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                ShellViewModel.OpenScreen("MontageDossier");
            }
            catch (BusinessException ex)
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new string[]
                {
                    ex.Message
                }, new string[0], null);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Starts beneficial-owner validation on the service for the current tarif before opening
        /// the validation screen. A BusinessException leaves the user on this screen with its
        /// message as an error.
        /// </summary>
        [AsyncAction(BlockInteraction=true)]
        public void OuvrirBeneficiairesEffectifs()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                
                var utilisateurEnCours = TelefiContext.UtilisateurEnCours;
                ServiceDecision.DemarrerValidationBeneficiairesEffectifs(ServiceDecision.SyntheseDecision.Tarif);
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                ShellViewModel.OpenScreen("Decision", "Decision", "ValidationBeneficiairesEffectifs");
            }
            catch (BusinessException ex)
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new string[]
                {
                    ex.Message
                }, new string[0], null);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Transfers the case and then opens the portfolio screen. The identifiant is computed
        /// before the try, outside the wait screen. Whatever the outcome, the finally block sets
        /// CanTransfert to false through the notifying setter, so the transfer command is disabled
        /// after any attempt, including a failed one. Exceptions other than BusinessException still
        /// propagate after the finally block has run.
        /// </summary>
        [AsyncAction(BlockInteraction=true)]
        public void Transfert()
        {
            Utilisateur utilisateurEnCours = TelefiContext.UtilisateurEnCours;
            TarifIdentifiant tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(utilisateurEnCours);
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                ServiceDecision.TransfertToEkip(tarifIdentifiant);
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "Portefeuille01");
            }
            catch (BusinessException ex)
            {
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new string[]
                {
                    ex.Message
                }, new string[0], null);
            }
            finally
            {
                CanTransfert = false;
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Starts the risk study with the current user and the tarif's Id. No screen is opened and
        /// no exception is caught here, only the wait screen is stopped.
        /// </summary>
        [AsyncAction(BlockInteraction=true)]
        public void EtudeRisque()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                Utilisateur utilisateurEnCours = TelefiContext.UtilisateurEnCours;
                TarifIdentifiant tarifIdentifiant = ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(utilisateurEnCours);
                ServiceDecision.EtudierRisque(TelefiContext.UtilisateurEnCours, tarifIdentifiant.Id);
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Unlike most actions here, this one does not block interaction while it runs. It clears
        /// the notifications and asks the document-management context to open the external document
        /// tool for the current tarif.
        /// </summary>
        [AsyncAction(BlockInteraction=false)]
        public void OuvrirOutilTherefore()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                GestionDocContext.OuvrirOutilTherefore(ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(TelefiContext.UtilisateurEnCours));
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Starts document management with no navigation item, unlike the printing path in
        /// ImprimerAccordFinancement, and then opens the document-management screen.
        /// </summary>
        [AsyncAction(BlockInteraction=true)]
        public void GestionDoc()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                GestionDocContext.DemarreGestionDoc(ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(TelefiContext.UtilisateurEnCours));
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                ShellViewModel.OpenScreen("Dematerialisation", "GestionDoc", "GestionDoc");
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Like OuvrirOutilTherefore, this runs without blocking interaction. It starts mandate
        /// management on the portfolio context before opening the mandate screen.
        /// </summary>
        [AsyncAction(BlockInteraction=false)]
        public void GererMandat()
        {
            try
            {
                ShellViewModel.EcranAttenteDemarrer();
                PortefeuilleContext.DemarreGestionMandat(ServiceDecision.SyntheseDecision.Tarif.GetTarifIdentifiant(TelefiContext.UtilisateurEnCours));
                ShellViewModel.GestionZoneNotificationVideErreursEtAvertissementsEtInformations();
                ShellViewModel.OpenScreen("GestionPortefeuille", "GestionPortefeuille", "GestionMandat");
            }
            finally
            {
                ShellViewModel.EcranAttenteArreter();
            }
        }

        /// <summary>
        /// Adds the TEL_151 information message to the notification zone without clearing what is
        /// already shown.
        /// </summary>
        public void AfficherConfirmationBeneficiairesEffectifsValides()
        {
            ShellViewModel.GestionZoneNotificationAjouteInformation(ReferentielRepository.Erreurs.TEL_151);
        }

        /// <summary>
        /// Maps one stored decision to its display model. The decision type is resolved through the
        /// referential. FlgIntentionGarantir stays null when the source is null and is otherwise
        /// true only when the upper-cased text is "O": "o" gives true, while "N" or an empty string
        /// gives false. Motif and CommentaireMotif are taken from the forcing, refusal or
        /// no-follow-up fields depending on the decision type.
        /// </summary>
        private DecisionModel BuildDecisionModel(BoDecision Data)
        {
            DecisionModel decisionModel = new DecisionModel
            {
                CodDecision = ReferentielRepository.TypesDecision.Get(Data.CodDecision),
                CodSecurite = Data.CodSecurite,
                CodServiceDecideur = Data.CodServiceDecideur,
                CommentaireForcage = Data.CommentaireForcage,
                CommentaireRefus = Data.CommentaireRefus,
                CommentaireSansSuite = Data.CommentaireSansSuite,
                ConditionsAcception = Data.ConditionsAcception,
                Decideur = Data.Decideur,
                FlgDecisionAutomatique = Data.FlgDecisionAutomatique
            };
            if (Data.FlgIntentionGarantir == null)
            {
                decisionModel.FlgIntentionGarantir = null;
            }
            else
            {
                decisionModel.FlgIntentionGarantir = new bool?(Data.FlgIntentionGarantir.ToUpper() == "O");
            }
            decisionModel.IdAffaire = Data.IdAffaire;
            decisionModel.IdentifiantSpot = Data.IdentifiantSpot;
            decisionModel.LibDecideur = Data.LibDecideur;
            decisionModel.MotifForcage = Data.MotifForcage;
            decisionModel.MotifRefus = Data.MotifRefus;
            decisionModel.MotifSansSuite = Data.MotifSansSuite;
            // DatDecision is wrapped as it is, so DateDecision always has a value here.
            decisionModel.DateDecision = new DateTime?(Data.DatDecision);
            // The first matching type test wins. A type that is neither accepted, refused nor
            // without follow-up keeps the forcing comment but leaves Motif unset.
            if (ReferentielRepository.TypesDecision.EstAccepter(Data.CodDecision))
            {
                decisionModel.Motif = ReferentielRepository.TypesForcage.Get(Data.MotifForcage);
                decisionModel.CommentaireMotif = Data.CommentaireForcage;
            }
            else if (ReferentielRepository.TypesDecision.EstRefusee(Data.CodDecision))
            {
                decisionModel.Motif = ReferentielRepository.TypesRefus.Get(Data.MotifRefus);
                decisionModel.CommentaireMotif = Data.CommentaireRefus;
            }
            else if (ReferentielRepository.TypesDecision.EstSansSuite(Data.CodDecision))
            {
                decisionModel.Motif = ReferentielRepository.TypesSansSuite.Get(Data.MotifSansSuite);
                decisionModel.CommentaireMotif = Data.CommentaireSansSuite;
            }
            else
            {
                decisionModel.CommentaireMotif = Data.CommentaireForcage;
            }
            decisionModel.NumeroAffaireEkipCompensee = Data.NumeroAffaireEkipCompensee;
            return decisionModel;
        }

        /// <summary>
        /// Builds the screen model from the synthesis and sets this view model's permission flags
        /// from the service's allowed actions as a side effect. It then adds the residual-value
        /// check, the amount, the scoring data and one row per party present in the preconisation.
        /// Finally it refills the two shell information zones. Rows go both into Tiers, shown with
        /// their ratings, and into TiersAnteriorite, used for the history view.
        /// </summary>
        private DecisionMainModel BuildModel(SyntheseDecision Synthese)
        {
            ActionsPossibles actionPossible = ServiceDecision.GetActionPossible();
            // This writes the service flag directly. The notifying CanTransfert setter is only
            // called at the end of this permission block, after any other changes.
            ServiceDecision.CanTransfert = actionPossible.TransfertToEkip;
            PeutImprimerAccordFinancement = actionPossible.ImprimerAccordFinancement;
            PeutImprimerDocumentContractuel = actionPossible.ImprimerDocumentContractuel;
            PeutModifierAffaire = actionPossible.ModifierAffaire;
            PeutEtudierOuiDefinitifAffaire = actionPossible.EtudierOuiDefinitifAffaire;
            PeutEtudierRisque = actionPossible.EtudierRisque;
            // The general study permission is removed only when a pledge error exists and its
            // status is NonResolvableEnLocal. For example, with EtudierAffaire true, a pledge
            // error with status BonApresetude still allows the study, while NonResolvableEnLocal
            // forbids it. GetInitialModel shows the matching OPV_GA03 error in that case.
            PeutEtudierAffaire = (actionPossible.EtudierAffaire && (!Synthese.Tarif.TarificationAlertesManipulateur.ErreurGageExiste || Synthese.Tarif.TarificationAlertesManipulateur.StatutErreurGageValeur != EStatutErreurGage.NonResolvableEnLocal));
            PeutAccederAGestionDoc = actionPossible.AccederAGestionDoc;
            PeutAccederATherefore = actionPossible.AccederATherefore;
            PeutGererMandat = actionPossible.GererMandat;
            // The && short-circuits, so tiers eligibility is only evaluated when the feature is
            // active for the tarif's creation date. The out beneficiary value is discarded.
            ABeneficiairesEffectifsAValider = ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParDate.ValidationBeneficiairesEffectifs, Synthese.Tarif.DateCreation) && Synthese.Tarif.Contractant.Tiers.EstEligibleBeneficiaireEffectif(out BeneficiaireEffectif beneficiaireEffectif);
            PeutValiderBeneficiairesEffectifs = actionPossible.ValiderBeneficiairesEffectifs;
            // These are the same three statuses that GetInitialModel excludes from
            // ListTarifsDeLaJournee. The alert and the list stay consistent only if both sets are
            // changed together.
            List<string> statutsEnCours = new List<string>
            {
                "T00C",
                "T00A",
                "T00D"
            };
            // A null or empty list of the day's tarifs gives false. Any single tarif with a status
            // outside the three codes turns the alert on.
            AfficherAlerteTarifs = (Synthese.TarifDeLaJournee != null && Synthese.TarifDeLaJournee.Any((TarifListTiers t) => !statutsEnCours.Contains(t.CodeStatut)));
            // Reassigning the service's own value through the property raises the change
            // notification for the transfer command.
            CanTransfert = ServiceDecision.CanTransfert;
           
            // A null flag leaves PeutProlongerDateTransfertEkip at its current value instead of
            // resetting it.
            if (Synthese.Tarif.TarificationAlertesManipulateur.RelanceAvantTransfertAutoEstActive.HasValue)
            {
                PeutProlongerDateTransfertEkip = Synthese.Tarif.TarificationAlertesManipulateur.RelanceAvantTransfertAutoEstActive.Value;
            }     

            DecisionMainModel decisionMainModel = new DecisionMainModel();
            TiersModel tiersContractant = new TiersModel();
            TiersModel tiersCoContractant = new TiersModel();
            TiersModel tiersCaution1 = new TiersModel();
            TiersModel tiersCaution2 = new TiersModel();
            decisionMainModel.Tiers = new System.Collections.ObjectModel.ObservableCollection<TiersModel>();
            decisionMainModel.TiersAnteriorite = new System.Collections.ObjectModel.ObservableCollection<TiersModel>();
            decisionMainModel.ResultatsControleDonnees = new System.Collections.ObjectModel.ObservableCollection<string>();
            decisionMainModel.IsAllegementJustificatifs = Synthese.IsAllegementJustificatifs;
            decisionMainModel.DateHeurePreconisation = Synthese.PrecoComplete.DatePreconisation;
            decisionMainModel.LibelleDemandeGarantie = Synthese.PrecoComplete.ComplementPreconisation.LibelleDemandeGarantie;
            decisionMainModel.LibelleTypeGarantie = Synthese.PrecoComplete.ComplementPreconisation.LibelleTypeGarantie;
            decisionMainModel.IsCred = (Synthese.ProduitFinancier == "CRED");
            decisionMainModel.L6Previs = Synthese.PrecoComplete.ComplementPreconisation.LibelleI6Previsionnel;
            // The residual-value block runs only when an engagement exists with an HT amount. The
            // displayed ValeurSaisie is the engagement amount, and the ratio below is computed
            // from the HT amount.
            if (Synthese.Tarif.EngagementDeReprise != null && Synthese.Tarif.EngagementDeReprise.MontantEngagementHT.HasValue)
            {
                decisionMainModel.ValeurSaisie = Synthese.Tarif.EngagementDeReprise.MontantEngagement.Value;
                double montantEngagementHT = Synthese.Tarif.EngagementDeReprise.MontantEngagementHT.Value;
                ReponseCotation reponsecotation = Synthese.Reponsecotation;
                if (reponsecotation != null)
                {
                    double valeurFutureAvecOptionHT = reponsecotation.ValeurFutureAvecOptionHT;
                    double? tauxVR = null;
                    // The precise ratio is only computed when both amounts are positive. For
                    // example, 12000 HT over a future value of 40000 gives 30.0 percent. Otherwise
                    // tauxVR stays null and no threshold warning can be raised.
                    if (montantEngagementHT > 0.0 && valeurFutureAvecOptionHT > 0.0)
                    {
                        tauxVR = new double?(montantEngagementHT / valeurFutureAvecOptionHT * 100.0);
                    }
                    // The displayed percentage only needs a positive future value, so a zero
                    // engagement still shows 0. Convert.ToInt32 rounds to the nearest integer with
                    // ties to even: 12500 over 40000 is 31.25 and shows 31, while 32.5 shows 32.
                    if (valeurFutureAvecOptionHT > 0.0)
                    {
                        int tauxVRArrondi = Convert.ToInt32(montantEngagementHT / valeurFutureAvecOptionHT * 100.0);
                        decisionMainModel.TauxVRSaisiePreco = new double?((double)tauxVRArrondi);
                    }
                    // Only active thresholds of the VR-accepted-from-preconisation type, with
                    // HT-amount tolerance and no closing date, are considered. The enum values are
                    // compared through their ToString names.
                    IList<ISeuilTauxVR> allActive = ReferentielRepository.SeuilTauxVR.GetAllActive((ISeuilTauxVR x) => x.Type == TypeSeuil.PreconisationAccepteDepuisVR.ToString() && x.Tolerance == ToleranceSeuil.MontantHT.ToString() && !x.DateCloture.HasValue);
                    // A threshold keyed on the asset's brand code takes priority, and the entry
                    // valued "AUTRE" is the fallback when none matches.
                    ISeuilTauxVR seuilTauxVR = allActive.FirstOrDefault((ISeuilTauxVR x) => x.Valeur == Synthese.Tarif.Bien.Marque.Code);
                    if (seuilTauxVR == null)
                    {
                        seuilTauxVR = allActive.FirstOrDefault((ISeuilTauxVR x) => x.Valeur == "AUTRE");
                    }
                    if (seuilTauxVR != null)
                    {
                        double seuil = seuilTauxVR.Seuil;
                        // This is a lifted comparison on double?, which is false when tauxVR is null.
                        if (tauxVR > seuil)
                        {
                            // The threshold in the message goes through Convert.ToInt32 and is
                            // rounded, but the comparison above uses the unrounded ratio. For
                            // example, a threshold of 30 with a ratio of 31.25 adds the warning
                            // with "30%".
                            string avertissementVR = string.Format("Attention, la VR saisie est supérieure à {0}% de la préconisation", Convert.ToInt32(seuil));
                            decisionMainModel.ResultatsControleDonnees.Add(avertissementVR);
                        }
                    }
                }
            }
            // Credit products show the TTC amount to finance, and every other product shows the HT
            // amount lent. Both are formatted "N2" with the current culture.
            if (Synthese.Tarif.ProduitFinancement.TypeFinancement.ProduitFinancier == "CRED")
            {
                decisionMainModel.Montant = Synthese.Tarif.MontantAFinancerTTC.ToString("N2");
            }
            else
            {
                decisionMainModel.Montant = Synthese.Tarif.GetValeurePreteeHT().ToString("N2");
            }
            decisionMainModel.NiveauScore = Synthese.PrecoComplete.ComplementPreconisation.ResultatScore;
            decisionMainModel.Preconisation = Synthese.PrecoComplete.LibelleAgen;
            decisionMainModel.ProfilRisque = Synthese.PrecoComplete.ComplementPreconisation.LibelleProfilRisque;
            decisionMainModel.TauxEndettement = Synthese.PrecoComplete.TiersContractant.TauxEndettement;
            if (Synthese.PrecoComplete.ComplementPreconisation.Explications != null)
            {
                // Only the explanation labels are kept, as an array. With no explanations, the
                // property is left unset.
                decisionMainModel.Explications = (from T in Synthese.PrecoComplete.ComplementPreconisation.Explications
                                                  select T.LibelleExplication).ToArray<string>();
            }
            // The contractant row is built only when the preconisation carries a contractant
            // rating. The history comes from the first ModeCreation in Synthese.Contractant, if
            // any.
            if (Synthese.PrecoComplete.TiersContractant != null)
            {
                DecisionMainViewModel.BuildDetailCotation(tiersContractant, Synthese.PrecoComplete.TiersContractant);
                tiersContractant.Role = "CLIE";
                tiersContractant.RoleLibelle = ReferentielRepository.RolesTiers.Contractant.Libelle;
                tiersContractant.NomEtPrenom = Synthese.Tarif.Contractant.GetDenominationTiers(false, null, true);
                tiersContractant.IndexTiers = 0;
                if (Synthese.Contractant.Count != 0)
                {
                    DecisionMainViewModel.BuildAnteriorite(tiersContractant, Synthese.Contractant[0]);
                }
                decisionMainModel.Tiers.Add(tiersContractant);
                decisionMainModel.TiersAnteriorite.Add(tiersContractant);
                // For a company contractant, a separate dirigeant row is created. The FICP, FCCN
                // and FBEN codes and the FICP and FCCN detail blocks are moved from the company
                // row to it, and the company row's codes are blanked. The company row keeps its
                // FCCS, FBES, ORT and WDC data. The dirigeant's WDC code comes from
                // CodeFichageWDC2.
                if (ReferentielRepository.TypesTiers.EstEntreprise(Synthese.Tarif.Contractant.Tiers.CodeTypeTiers))
                {
                    TiersModel tiersDirigeant = new TiersModel
                    {
                        CodeFichageFICP = tiersContractant.CodeFichageFICP
                    };
                    tiersContractant.CodeFichageFICP = string.Empty;
                    // These checks always succeed right after BuildDetailCotation, which always
                    // creates the detail objects. The blocks therefore move to the dirigeant row,
                    // and the contractant's blocks end up null.
                    if (tiersContractant.DetailCotationFICP != null)
                    {
                        tiersDirigeant.DetailCotationFICP = tiersContractant.DetailCotationFICP;
                        tiersContractant.DetailCotationFICP = null;
                    }
                    tiersDirigeant.CodeFichageFCCN = tiersContractant.CodeFichageFCCN;
                    tiersContractant.CodeFichageFCCN = string.Empty;
                    if (tiersContractant.DetailCotationFCCNom != null)
                    {
                        tiersDirigeant.DetailCotationFCCNom = tiersContractant.DetailCotationFCCNom;
                        tiersContractant.DetailCotationFCCNom = null;
                    }
                    tiersDirigeant.CodeFichageFBEN = tiersContractant.CodeFichageFBEN;
                    tiersContractant.CodeFichageFBEN = string.Empty;
                    tiersDirigeant.CodeFichageWDC = Synthese.PrecoComplete.TiersContractant.CodeFichageWDC2;
                    tiersDirigeant.Role = "DIRI";
                    tiersDirigeant.RoleLibelle = ReferentielRepository.TypesRelationTiers.DIRIGEANT.Libelle;
                    // The cast to TiersEntreprise depends on the EstEntreprise check above and
                    // fails for any other tiers type reaching this branch.
                    tiersDirigeant.NomEtPrenom = string.Format("{0} {1}", ((TiersEntreprise)Synthese.Tarif.Contractant.Tiers).Dirigeant.Nom, ((TiersEntreprise)Synthese.Tarif.Contractant.Tiers).Dirigeant.Prenom);
                    tiersDirigeant.IndexTiers = 0;
                    decisionMainModel.Tiers.Add(tiersDirigeant);
                    // The dirigeant row always appears in Tiers, but it is added to
                    // TiersAnteriorite only when contractant history exists. In that case
                    // BuildAnteriorite is called with isDirigeant true.
                    if (Synthese.Contractant != null && Synthese.Contractant.Count != 0)
                    {
                        DecisionMainViewModel.BuildAnteriorite(tiersDirigeant, Synthese.Contractant[0], true);
                        decisionMainModel.TiersAnteriorite.Add(tiersDirigeant);
                    }
                }
            }
            if (Synthese.PrecoComplete.TiersCoContractant != null)
            {
                // The co-contractant row follows the contractant pattern: rating, role code COEM,
                // name from the tarif's co-contractant, and history from the first co-contractant
                // mode if present.
                DecisionMainViewModel.BuildDetailCotation(tiersCoContractant, Synthese.PrecoComplete.TiersCoContractant);
                tiersCoContractant.Role = "COEM";
                tiersCoContractant.RoleLibelle = ReferentielRepository.RolesTiers.CoContractant.Libelle;
                tiersCoContractant.NomEtPrenom = Synthese.Tarif.CoContractant.GetDenominationTiers(false, null, true);
                tiersCoContractant.IndexTiers = 0;
                if (Synthese.CoContractant.Count != 0)
                {
                    DecisionMainViewModel.BuildAnteriorite(tiersCoContractant, Synthese.CoContractant[0]);
                }
                decisionMainModel.Tiers.Add(tiersCoContractant);
                decisionMainModel.TiersAnteriorite.Add(tiersCoContractant);
            }
            // The first caution takes index 0, which Anteriorite and Cotation map to Caution1.
            if (Synthese.PrecoComplete.TiersCaution1 != null)
            {
                DecisionMainViewModel.BuildDetailCotation(tiersCaution1, Synthese.PrecoComplete.TiersCaution1);
                tiersCaution1.Role = "CAUT";
                tiersCaution1.RoleLibelle = ReferentielRepository.RolesTiers.Caution.Libelle;
                tiersCaution1.NomEtPrenom = Synthese.Tarif.Caution.GetDenominationTiers(false, null, true);
                tiersCaution1.IndexTiers = 0;
                if (Synthese.Caution.Count > 0)
                {
                    DecisionMainViewModel.BuildAnteriorite(tiersCaution1, Synthese.Caution[0]);
                }
                decisionMainModel.Tiers.Add(tiersCaution1);
                decisionMainModel.TiersAnteriorite.Add(tiersCaution1);
            }
            // The second caution takes index 1, which those methods map to Caution2. Its displayed
            // name is the role label, because only one caution is read from the tarif here.
            if (Synthese.PrecoComplete.TiersCaution2 != null)
            {
                DecisionMainViewModel.BuildDetailCotation(tiersCaution2, Synthese.PrecoComplete.TiersCaution2);
                tiersCaution2.Role = "CAUT";
                tiersCaution2.RoleLibelle = ReferentielRepository.RolesTiers.Caution.Libelle;
                tiersCaution2.NomEtPrenom = tiersCaution2.RoleLibelle;
                tiersCaution2.IndexTiers = 1;
                // The second caution's history is read from the second ModeCreation entry, so it
                // is skipped when fewer than two caution records exist.
                if (Synthese.Caution.Count > 1)
                {
                    DecisionMainViewModel.BuildAnteriorite(tiersCaution2, Synthese.Caution[1]);
                }
                decisionMainModel.Tiers.Add(tiersCaution2);
                decisionMainModel.TiersAnteriorite.Add(tiersCaution2);
            }
            // PeutGererNotes reads CodeProvenance once this model becomes the screen model.
            decisionMainModel.CodeProvenance = Synthese.Tarif.CodeProvenance;
            // Each zone is cleared before it is refilled, so the shell messages are replaced
            // rather than stacked. OnShutdown clears both zones again.
            ShellViewModel.GestionZoneInformationsVideInformations1();
            ShellViewModel.GestionZoneInformations1(ServiceDecision.GetMessageHautGauche());
            ShellViewModel.GestionZoneInformationsVideInformations2();
            ShellViewModel.GestionZoneInformations2(ServiceDecision.GetMessageBasGauche());
            return decisionMainModel;
        }

        /// <summary>
        /// Produces the screen model on load. It starts by setting the error zone from an empty
        /// list, builds the model and loads the enquêtes. It then appends the decision history, the
        /// day's other tarifs and further control messages, and may override the transfer
        /// permission. Any exception is logged as fatal with the screen path and rethrown.
        /// </summary>
        protected override DecisionMainModel GetInitialModel()
        {
            // The same erreurs and avertissements lists are reused for the pledge-error
            // notifications near the end of the method.
            ICollection<string> erreurs = new List<string>();
            ICollection<string> avertissements = new List<string>();
            ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurs, null, null);
            DecisionMainModel decisionMainModel = new DecisionMainModel();
            try
            {
                SyntheseDecision synthese = ServiceDecision.SyntheseDecision;
                decisionMainModel = BuildModel(synthese);
                // Enquêtes are loaded after BuildModel, so they are read from the same synthesis
                // the model was built from.
                LoadEnquetes();
                decisionMainModel.ListDecision = new List<DecisionModel>();
                IList<BoDecision> listDecision = ServiceDecision.GetListDecision(synthese.Tarif.IdTarification.ToString());
                if (listDecision != null)
                {
                    foreach (BoDecision decision in listDecision)
                    {
                        decisionMainModel.ListDecision.Add(BuildDecisionModel(decision));
                    }
                }
                // Transfer is withdrawn when a decision exists, transfer was allowed, the tarif
                // has status T180, and the first listed decision was taken by the current user's
                // login. This writes the service flag directly, so the CanTransfert getter reads
                // false afterwards.
                if (decisionMainModel.ListDecision.Count > 0 && ServiceDecision.CanTransfert && synthese.Tarif.Statut == "T180" && decisionMainModel.ListDecision[0].Decideur == TelefiContext.UtilisateurEnCours.Login)
                {
                    ServiceDecision.CanTransfert = false;
                }
                decisionMainModel.ListTarifsDeLaJournee = new List<TarifListTiersModel>();
                // IsNullOrEmpty covers both a missing and an empty list, so ListTarifsDeLaJournee
                // is then left empty but not null.
                if (!ServiceDecision.SyntheseDecision.TarifDeLaJournee.IsNullOrEmpty<TarifListTiers>())
                {
                    foreach (TarifListTiers tarifListTiers in ServiceDecision.SyntheseDecision.TarifDeLaJournee)
                    {
                        // These are the same three statuses that BuildModel treats as in progress.
                        // Only tarifs outside them are listed.
                        if (!string.Equals(tarifListTiers.CodeStatut, "T00A") && !string.Equals(tarifListTiers.CodeStatut, "T00C") && !string.Equals(tarifListTiers.CodeStatut, "T00D"))
                        {
                            // A tarif with an affaire number is shown as id followed by the number
                            // in parentheses, for example "12345 (A678)". Otherwise only the id is
                            // shown, or an empty string when there is none.
                            decisionMainModel.ListTarifsDeLaJournee.Add(new TarifListTiersModel
                            {
                                IdTarif = (!string.IsNullOrEmpty(tarifListTiers.NoAffaire) ? string.Format("{0} ({1})", tarifListTiers.IdTarification.Value.ToString(), tarifListTiers.NoAffaire) : (tarifListTiers.IdTarification.HasValue ? tarifListTiers.IdTarification.Value.ToString() : string.Empty)),
                                Statut = ReferentielRepository.Statuts.Get(tarifListTiers.CodeStatut).LibelleAgence,
                                ServiceGestion = (ReferentielRepository.Services.Get(tarifListTiers.CodeServiceGestion) != null) ? ReferentielRepository.Services.Get(tarifListTiers.CodeServiceGestion).Libelle : string.Empty
                            });
                        }
                    }
                }
                // The missing-mandate control is shown only when the StopRIB parameter is exactly
                // "OUI" and the tarif has no usable mandate.
                if (string.Equals(ReferentielRepository.ParametreContainer.StopRIB.Value, "OUI") && !synthese.Tarif.AMandatExploitable())
                {
                    decisionMainModel.ResultatsControleDonnees.Add("Aucun mandat n'a été généré pour cette affaire");
                }
                // The out-of-sector warning needs the StartFraude parameter set exactly to "OUI",
                // a management company other than TEP, an apporteur with a concession, and the
                // service to judge the contractant out of sector.
                if (string.Equals(ReferentielRepository.ParametreContainer.StartFraude.Value, "OUI"))
                {
                    if (synthese?.Tarif?.CodeSocieteGestion != "TEP")
                    { 
                        {
                            if (synthese?.Tarif.Apporteur?.Concession != null && ServiceDecision.EstContractantHorsSecteur(synthese.Tarif))
                            {
                                decisionMainModel.ResultatsControleDonnees.Add("Attention, vente hors secteur.");
                            }
                        }
                    }
                }
                // EstBeneficiaireEffectifValide returns a nullable result. Only an explicit false
                // adds the message, while null adds nothing.
                if (ReferentielRepository.ParametreContainer.EstFonctionnaliteActive(FonctionnaliteActiveeParDate.ValidationBeneficiairesEffectifs, ServiceDecision.SyntheseDecision.Tarif.DateCreation))
                {
                    bool? beneficiairesEffectifsValides = ServiceDecision.SyntheseDecision.Tarif.Contractant.Tiers.EstBeneficiaireEffectifValide();
                    if (beneficiairesEffectifsValides.GetValueOrDefault() == false && beneficiairesEffectifsValides.HasValue)
                    {
                        decisionMainModel.ResultatsControleDonnees.Add("Les bénéficiaires effectifs ne sont pas validés.");
                    }
                }
                // A pledge error with status BonApresetude shows the OPV_GA04 warning, and
                // NonResolvableEnLocal shows the OPV_GA03 error. Any other status adds nothing.
                // The error case matches BuildModel's removal of the study permission.
                if (synthese.Tarif.TarificationAlertesManipulateur.ErreurGageExiste)
                {
                    EStatutErreurGage statutErreurGageValeur = synthese.Tarif.TarificationAlertesManipulateur.StatutErreurGageValeur;
                    if (statutErreurGageValeur == EStatutErreurGage.BonApresetude)
                    {
                        avertissements.Add(ReferentielRepository.Erreurs.OPV_GA04.Text);
                        ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(null, avertissements, null);
                    }
                    else if (statutErreurGageValeur == EStatutErreurGage.NonResolvableEnLocal)
                    {
                        erreurs.Add(ReferentielRepository.Erreurs.OPV_GA03.Text);
                        ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(erreurs, null, null);
                    }
                }
                // The event history is fetched once for EA042 and, only when that code is absent,
                // again for EA043. At most one of the two signature messages is added, and EA042
                // takes priority.
                if (ServiceDecision.DecisionGetHistoriqueEvenement(synthese.Tarif.IdTarification).Any((EvenementHisto e) => e.CodeEvenement == "EA042"))
                {
                    decisionMainModel.ResultatsControleDonnees.Add("Attention, la signature électronique a été invalidée suite à l'ajout d'une caution");
                }
                else if (ServiceDecision.DecisionGetHistoriqueEvenement(synthese.Tarif.IdTarification).Any((EvenementHisto e) => e.CodeEvenement == "EA043"))
                {
                    decisionMainModel.ResultatsControleDonnees.Add("Attention, la signature électronique a été invalidée manuellement");
                }
                return decisionMainModel;
            }
            catch (Exception ex)
            {
                Logger.Fatal((FormatMessageHandler m) => m("Une erreur est survenue lors de l'initialisation de l'écran '{0}'", new object[]
                {
                    base.Path
                }), ex);
                // The bare throw keeps the original stack trace for whatever code loads the
                // screen.
                throw;
            }
        }

        /// <summary>
        /// Fetches the enquêtes for the current tarif. Because Enquetes is assigned a deferred
        /// query, the referential label lookup for each item runs only when Enquetes is enumerated,
        /// for example through HasEnquete.
        /// </summary>
        private void LoadEnquetes()
        {
            List<Enquete> listEnqueteIdAffaire = ServiceDecision.GetListEnqueteIdAffaire(ServiceDecision.SyntheseDecision.Tarif.IdTarification.ToString());
            Enquetes = (from item in listEnqueteIdAffaire
                        select new EnqueteModel
                        {
                            TypeEnquete = item.TypeEnquete,
                            TypeEnqueteLibelle = ReferentielRepository.TypesEnquete.Get(item.TypeEnquete).Libelle,
                            EnqueteText = item.EnqueteText
                        });
        }
    }
}
