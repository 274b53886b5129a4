/*
 * Builds the anteriority detail screen of a decision. When the model is created, the shell's two
 * information zones are filled from the decision service, and the decision synthesis is turned
 * into an ordered list of parties (contractant, its dirigeant when the contractant is a company,
 * co-contractant, first and second caution), each carrying fichage codes and anteriority details.
 * Initialize then hands that list and the party preselected in the decision service to the
 * injected anteriority list view model. The canvas members tell the shell which chrome to show,
 * and shutdown clears the information zones again.
 */
using Caliburn.PresentationFramework.Actions;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Pribenia.Telefi.Bo.Decision;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.Services.Decision;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    [InversionOfControlComponent]
    public class DecisionDetailsAnterioriteViewModel : TelefiViewModelBase<DecisionDetailsAnterioriteModel>,
                                                                   ITelefiCanvasShellView
    {
        /// <summary>
        /// Services dont on a besoin
        /// </summary>
        private DecisionService _serviceDecision;
        // VM des sous vues
        private AnterioriteListViewModel _anterioriteListViewModel;

        /// <summary>
        /// Gestionnaire du référentiel
        /// </summary>
        private IReferentielRepository _referentielRepository;

        /// <summary>
        /// Contexte application (pour mettre a jour les zones du bas et se localiser)
        /// </summary>
        private IShellViewModel _shellViewModel;

        /// <summary>
        /// The list view model is injected rather than created, and CompleteViewModel fills it
        /// during Initialize.
        /// </summary>
        public DecisionDetailsAnterioriteViewModel(IServiceLocator serviceLocator, 
            DecisionService serviceDecision, 
            AnterioriteListViewModel AnterioriteListViewModel,
            IReferentielRepository referentielRepository,
            IShellViewModel ShellViewModel)
            : base(serviceLocator)
        {
            _serviceDecision = serviceDecision;
            _anterioriteListViewModel = AnterioriteListViewModel;
            _shellViewModel = ShellViewModel;
            _referentielRepository = referentielRepository;

        }
    


        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// The setter raises a change notification so the view rebinds the sub-view when it is
        /// replaced.
        /// </summary>
        public AnterioriteListViewModel AnterioriteListViewModel
        {
            get { return _anterioriteListViewModel; }
            set
            {
                _anterioriteListViewModel = value;
                NotifyOfPropertyChange(() => AnterioriteListViewModel);
            }
        }




        #region InterfaceTelefiCanvasShell


        /// <summary>
        /// Tells the shell which canvas this is; the flags below fix its chrome: contextual icon
        /// and main menu shown and active, navigation menu and rosace hidden.
        /// </summary>
        public TelefiCanvasViewModelType CanvasType
        {
            get { return TelefiCanvasViewModelType.DecisionDetailAnteriorite; }
        }


        public bool IconContextuelEstVisible
        {
            get { return true; }
        }
        /// <summary>
        /// Pas de menu à gauche
        /// </summary>
        public bool MenuNavigationEstVisible
        {
            get { return false; }
        }
        /// <summary>
        /// On affiche le menu principal
        /// </summary>
        public bool MenuPrincipalEstActif
        {
            get { return true; }
        }
        /// <summary>
        /// On affiche le menu principal
        /// </summary>
        public bool MenuPrincipalEstVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Pas de rosace à gauche  
        /// </summary>
        public bool MenuRosaceEstVisible
        {
            get { return false; }
        }

        /// <summary>
        /// No rosace market is supplied since the rosace is hidden on this screen.
        /// </summary>
        public IMarche RosaceIconeMarche
        {
            get { return null; }
        }

        #endregion


        /// <summary>
        /// Initialisation du canvas
        /// </summary>
        public override void Initialize()
        {
            // CompleteViewModel reads Model, so it follows base.Initialize.
            base.Initialize();
            CompleteViewModel(Model);
        }

        public void OpenSynthese()
        {
            _shellViewModel.OpenScreen<DecisionMainViewModel>();
        }



        protected void CompleteViewModel(DecisionDetailsAnterioriteModel Model)
        {
            // Hands over the party list and the preselected party; the sub-list receives no other
            // data from this screen.
            this.AnterioriteListViewModel.RafraichirAnteriorite(Model.Tiers,Model.CurrentSelection);
        }

        protected override void OnShutdown()
        {
            // Empties both information zones written in GetInitialModel so their messages do not
            // stay on the next screen.
            _shellViewModel.GestionZoneInformationsVideInformations1();
            _shellViewModel.GestionZoneInformationsVideInformations2();
            base.OnShutdown();
        }

        /// <summary>
        /// Construction du modèles à partir des objets métiers
        /// </summary>
        protected override DecisionDetailsAnterioriteModel GetInitialModel()
        {
            // Each zone is emptied before being written, so earlier messages are replaced;
            // building the model thus updates the shell as a side effect.
            _shellViewModel.GestionZoneInformationsVideInformations1();
            _shellViewModel.GestionZoneInformations1(_serviceDecision.GetMessageHautGauche());
            _shellViewModel.GestionZoneInformationsVideInformations2();
            _shellViewModel.GestionZoneInformations2(_serviceDecision.GetMessageBasGauche());


            // All parties come from the synthesis held by the decision service: PrecoComplete
            // supplies the fichage codes, and the Contractant, CoContractant and Caution lists the
            // anteriority.
            var Synthese = _serviceDecision.SyntheseDecision;
            DecisionDetailsAnterioriteModel result = new DecisionDetailsAnterioriteModel();
            
            // All five parties are created up front, even those never added, so the selection
            // switch always assigns a non-null model; a selection naming an absent party, such as
            // CoContractant with no co-contractant, yields an empty TiersModel that is not in
            // Tiers.
            TiersModel sel = new TiersModel();
            TiersModel selCO = new TiersModel();
            TiersModel selCAU1 = new TiersModel();
            TiersModel selCAU2 = new TiersModel();
            TiersModel selDir = new TiersModel();

            // Parties are appended in a fixed order, contractant, dirigeant, co-contractant,
            // caution 1, caution 2, so the list holds zero to five entries.
            result.Tiers = new ObservableCollection<TiersModel>();

            #region "Tiers Contractant"
            if (Synthese.PrecoComplete.TiersContractant != null)
            {
                sel.CodeFichageFBEN = Synthese.PrecoComplete.TiersContractant.CodeFichageFBEN;
                sel.CodeFichageFBES = Synthese.PrecoComplete.TiersContractant.CodeFichageFBES;
                sel.CodeFichageFCCN = Synthese.PrecoComplete.TiersContractant.CodeFichageFCCN;
                sel.CodeFichageFCCS = Synthese.PrecoComplete.TiersContractant.CodeFichageFCCS;
                sel.CodeFichageFICP = Synthese.PrecoComplete.TiersContractant.CodeFichageFICP;
                sel.CodeFichageORT = Synthese.PrecoComplete.TiersContractant.CodeFichageORT;
                sel.CodeFichageWDC = Synthese.PrecoComplete.TiersContractant.CodeFichageWDC;
                // The role code identifies the party type, NomEtPrenom shows the role label rather
                // than a person's name, and IndexTiers tells apart parties sharing a role.
                sel.Role = "CLIE";
                sel.RoleLibelle = _referentielRepository.RolesTiers.Contractant.Libelle ;
                sel.NomEtPrenom = sel.RoleLibelle;
                sel.IndexTiers = 0;

                // Anteriority is built from the first contractant entry only and skipped when the
                // list is empty, leaving just the fichage codes.
                if (Synthese.Contractant.Count != 0)
                {
                    DecisionMainViewModel.BuildAnteriorite(sel, Synthese.Contractant[0]);
                }

                result.Tiers.Add(sel);

                // Si Contractant est une entreprise, il peut avoir un dirigeant
                if (_referentielRepository.TypesTiers.EstEntreprise(Synthese.Tarif.Contractant.Tiers.CodeTypeTiers))
                {
                    //on place les engagements sur le dirigeant, et on enlève du contractant
                    selDir.CodeFichageFICP = sel.CodeFichageFICP;
                    sel.CodeFichageFICP = string.Empty;
                    if (sel.DetailCotationFICP != null)
                    {
                        selDir.DetailCotationFICP = sel.DetailCotationFICP;
                        sel.DetailCotationFICP = null;
                    }

                    selDir.CodeFichageFCCN = sel.CodeFichageFCCN;
                    sel.CodeFichageFCCN = string.Empty;
                    if (sel.DetailCotationFCCNom != null)
                    {
                        selDir.DetailCotationFCCNom = sel.DetailCotationFCCNom;
                        sel.DetailCotationFCCNom = null;
                    }

                    selDir.CodeFichageFBEN = sel.CodeFichageFBEN;
                    sel.CodeFichageFBEN = string.Empty;

                    selDir.Role = "DIRI";
                    selDir.RoleLibelle = _referentielRepository.TypesRelationTiers.DIRIGEANT.Libelle ;
                    // Relies on the contractant's Tiers being a TiersEntreprise once EstEntreprise
                    // returns true; the name is surname then first name, separated by one space.
                    selDir.NomEtPrenom = string.Format("{0} {1}", ((TiersEntreprise)Synthese.Tarif.Contractant.Tiers).Dirigeant.Nom,
                                                          ((TiersEntreprise)Synthese.Tarif.Contractant.Tiers).Dirigeant.Prenom);
                    // The dirigeant reuses index 0 and the first contractant entry; the extra true
                    // argument is passed only for this party.
                    selDir.IndexTiers = 0;

                    if (Synthese.Contractant.Count != 0)
                    {
                        DecisionMainViewModel.BuildAnteriorite(selDir, Synthese.Contractant[0], true);
                    }

                    result.Tiers.Add(selDir);
                }

            }
            #endregion

            #region "Tiers CoContractant"
            if (Synthese.PrecoComplete.TiersCoContractant != null)
            {
                selCO.CodeFichageFBEN = Synthese.PrecoComplete.TiersCoContractant.CodeFichageFBEN;
                selCO.CodeFichageFBES = Synthese.PrecoComplete.TiersCoContractant.CodeFichageFBES;
                selCO.CodeFichageFCCN = Synthese.PrecoComplete.TiersCoContractant.CodeFichageFCCN;
                selCO.CodeFichageFCCS = Synthese.PrecoComplete.TiersCoContractant.CodeFichageFCCS;
                selCO.CodeFichageFICP = Synthese.PrecoComplete.TiersCoContractant.CodeFichageFICP;
                selCO.CodeFichageORT = Synthese.PrecoComplete.TiersCoContractant.CodeFichageORT;
                selCO.CodeFichageWDC = Synthese.PrecoComplete.TiersCoContractant.CodeFichageWDC;
                // COEM is the co-contractant's role code; its anteriority comes from the first
                // CoContractant entry when there is one.
                selCO.Role = "COEM";
                selCO.RoleLibelle =  _referentielRepository.RolesTiers.CoContractant.Libelle ;
                selCO.NomEtPrenom = selCO.RoleLibelle;
                selCO.IndexTiers = 0;

                if (Synthese.CoContractant.Count != 0)
                {
                    DecisionMainViewModel.BuildAnteriorite(selCO, Synthese.CoContractant[0]);
                }

                result.Tiers.Add(selCO);
            }
            #endregion

            #region "Tiers Caution1"
            if (Synthese.PrecoComplete.TiersCaution1 != null)
            {
                selCAU1.CodeFichageFBEN = Synthese.PrecoComplete.TiersCaution1.CodeFichageFBEN;
                selCAU1.CodeFichageFBES = Synthese.PrecoComplete.TiersCaution1.CodeFichageFBES;
                selCAU1.CodeFichageFCCN = Synthese.PrecoComplete.TiersCaution1.CodeFichageFCCN;
                selCAU1.CodeFichageFCCS = Synthese.PrecoComplete.TiersCaution1.CodeFichageFCCS;
                selCAU1.CodeFichageFICP = Synthese.PrecoComplete.TiersCaution1.CodeFichageFICP;
                selCAU1.CodeFichageORT = Synthese.PrecoComplete.TiersCaution1.CodeFichageORT;
                selCAU1.CodeFichageWDC = Synthese.PrecoComplete.TiersCaution1.CodeFichageWDC;
                // Both cautions share the CAUT code and label and differ only by IndexTiers, 0
                // here and 1 for the second.
                selCAU1.Role = "CAUT";
                selCAU1.RoleLibelle =  _referentielRepository.RolesTiers.Caution.Libelle;
                selCAU1.NomEtPrenom = selCAU1.RoleLibelle;
                selCAU1.IndexTiers = 0;

                if (Synthese.Caution.Count > 0)
                {
                    DecisionMainViewModel.BuildAnteriorite(selCAU1, Synthese.Caution[0]);
                }

                result.Tiers.Add(selCAU1);
            }
            #endregion

            #region "Tiers Caution2"
            if (Synthese.PrecoComplete.TiersCaution2 != null)
            {
                selCAU2.CodeFichageFBEN = Synthese.PrecoComplete.TiersCaution2.CodeFichageFBEN;
                selCAU2.CodeFichageFBES = Synthese.PrecoComplete.TiersCaution2.CodeFichageFBES;
                selCAU2.CodeFichageFCCN = Synthese.PrecoComplete.TiersCaution2.CodeFichageFCCN;
                selCAU2.CodeFichageFCCS = Synthese.PrecoComplete.TiersCaution2.CodeFichageFCCS;
                selCAU2.CodeFichageFICP = Synthese.PrecoComplete.TiersCaution2.CodeFichageFICP;
                selCAU2.CodeFichageORT = Synthese.PrecoComplete.TiersCaution2.CodeFichageORT;
                selCAU2.CodeFichageWDC = Synthese.PrecoComplete.TiersCaution2.CodeFichageWDC;
                selCAU2.Role = "CAUT";
                selCAU2.RoleLibelle = _referentielRepository.RolesTiers.Caution.Libelle;
                selCAU2.NomEtPrenom = selCAU2.RoleLibelle;
                selCAU2.IndexTiers = 1;

                // The second caution reads Caution[1], so with a single Caution entry and a
                // TiersCaution2 present, selCAU2 is still listed but with fichage codes only.
                if (Synthese.Caution.Count > 1)
                {
                    DecisionMainViewModel.BuildAnteriorite(selCAU2, Synthese.Caution[1]);
                }

                result.Tiers.Add(selCAU2);
            }
            #endregion


            // Selection à appliquer
            switch (_serviceDecision.TiersAnterioriteSelected)
            {
                case DecisionService.SelectionTiers.Contractant:
                    result.CurrentSelection = sel;
                    break;
                case DecisionService.SelectionTiers.Dirigeant:
                    result.CurrentSelection = selDir;
                    break;
                case DecisionService.SelectionTiers.CoContractant:
                    result.CurrentSelection = selCO;
                    break;
                case DecisionService.SelectionTiers.Caution1:
                    result.CurrentSelection = selCAU1;
                    break;
                case DecisionService.SelectionTiers.Caution2:
                    result.CurrentSelection = selCAU2;
                    break;
            }

            return result;
        }
    }
}
