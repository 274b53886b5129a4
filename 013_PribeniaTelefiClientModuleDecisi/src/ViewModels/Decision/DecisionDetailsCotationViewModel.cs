/*
 * Builds the cotation details screen for a decision. From the decision service's current synthesis
 * it creates one TiersModel per party present: the contractant, its dirigeant when the contractant
 * is a company, the co-contractant and up to two cautions. Each is filled from the
 * recommendation's cotation data and from the matching anteriority record, and the service's
 * selected party becomes the current selection. GetInitialModel also writes the service's two
 * messages into the shell's information zones, and OnShutdown empties them again. Initialize then
 * hands the party list and the selection to the CotationListViewModel so it can refresh its
 * history.
 */
using System.ComponentModel;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.Services.Decision;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;
using Pribenia.Telefi.Bo.Decision;
using Pribenia.Telefi.Bo.Tiers;
using System.Collections.ObjectModel;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    [InversionOfControlComponent()]
    public class DecisionDetailsCotationViewModel : TelefiViewModelBase<DecisionDetailsCotationModel>, ITelefiCanvasShellView
    {
        private DecisionService _serviceDecision;
        /// <summary>
        /// Receives the party list and the selection in CompleteViewModel. It can be replaced
        /// through the CotationListViewModel property.
        /// </summary>
        private CotationListViewModel _cotationListViewModel;
        private IReferentielRepository _referentielRepository;
        private IShellViewModel _shellViewModel;

        /// <summary>
        /// Tells the shell that this screen is the proposition history canvas.
        /// </summary>
        public TelefiCanvasViewModelType CanvasType
        {
            get { return TelefiCanvasViewModelType.HistoriqueProposition; }
        }

        #region "DecisionMainViewModel"

        public DecisionDetailsCotationViewModel(IServiceLocator serviceLocator, DecisionService serviceDecision, 
                                      CotationListViewModel CotationListViewModel, IReferentielRepository referentielRepository, IShellViewModel ShellViewModel)
            : base(serviceLocator)
        {
            _serviceDecision = serviceDecision;
            _cotationListViewModel = CotationListViewModel;
            _referentielRepository = referentielRepository;
            _shellViewModel = ShellViewModel;
        }

        #region "Historique"

        /// <summary>
        /// The setter raises a change notification so bound views pick up a replaced list view
        /// model. CompleteViewModel uses whichever instance is current when it runs.
        /// </summary>
        public CotationListViewModel CotationListViewModel
        {
            get { return _cotationListViewModel; }
            set
            {
                _cotationListViewModel = value;
                NotifyOfPropertyChange(() => CotationListViewModel);
            }
        }

        #endregion

        #region "Rosace"
        /// <summary>
        /// Fixed shell chrome for this screen: the contextual icon and the main menu are shown and
        /// the main menu is active, while the navigation and rosace menus are hidden.
        /// </summary>
        public bool IconContextuelEstVisible
        {
            get
            {
                return true;
            }
        }

        public bool MenuNavigationEstVisible
        {
            get
            {
                return false;
            }
        }

        public bool MenuPrincipalEstVisible
        {
            get
            {
                return true;
            }
        }

        public bool MenuRosaceEstVisible
        {
            get
            {
                return false;
            }
        }

        public bool MenuPrincipalEstActif
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// No market icon is supplied to the rosace.
        /// </summary>
        public IMarche RosaceIconeMarche
        {
            get { return null; }
        }
        #endregion
        /// <summary>
        /// Runs base initialization first, then pushes the parties and current selection to the
        /// cotation list. CompleteViewModel reads Model.Tiers and Model.CurrentSelection, so Model
        /// must already be built by this point.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            CompleteViewModel(Model);
        }

        /// <summary>
        /// Navigates to the decision synthesis screen through the shell.
        /// </summary>
        public void OpenSynthese()
        {
            _shellViewModel.OpenScreen<DecisionMainViewModel>();
        }

        /// <summary>
        /// The parameter shadows the Model property, and only the instance passed in is forwarded
        /// to the cotation list.
        /// </summary>
        protected void CompleteViewModel(DecisionDetailsCotationModel Model)
        {
            CotationListViewModel.RafraichirAnteriorite(Model.Tiers, Model.CurrentSelection);
        }

        /// <summary>
        /// Builds the model from _serviceDecision.SyntheseDecision. All five TiersModel instances
        /// are created up front, even for absent parties, so the closing switch always has an
        /// object to assign. The order of the Add calls fixes the list order: contractant,
        /// dirigeant, co-contractant, caution 1, caution 2.
        /// </summary>
        protected override DecisionDetailsCotationModel GetInitialModel()
        {
            // Each information zone is reset through the shell before it receives one of the
            // decision service's two messages.
            _shellViewModel.GestionZoneInformationsVideInformations1();
            _shellViewModel.GestionZoneInformations1(_serviceDecision.GetMessageHautGauche());
            _shellViewModel.GestionZoneInformationsVideInformations2();
            _shellViewModel.GestionZoneInformations2(_serviceDecision.GetMessageBasGauche());

            var synthese = _serviceDecision.SyntheseDecision;
            var model = new DecisionDetailsCotationModel();
            var tiersContractantModel = new TiersModel();
            var tiersCoContractantModel = new TiersModel();
            var tiersCaution1Model = new TiersModel();
            var tiersCaution2Model = new TiersModel();
            var dirigeantModel = new TiersModel();

            model.Tiers = new ObservableCollection<TiersModel>();
            // The contractant is handled only when the recommendation has one. Its anteriority
            // comes from the first Contractant entry, and an empty list leaves it without
            // anteriority.
            if (synthese.PrecoComplete.TiersContractant != null)
            {
                DecisionMainViewModel.BuildDetailCotation(tiersContractantModel, synthese.PrecoComplete.TiersContractant);
                tiersContractantModel.Role = "CLIE";
                tiersContractantModel.RoleLibelle = _referentielRepository.RolesTiers.Contractant.Libelle;
                tiersContractantModel.NomEtPrenom = tiersContractantModel.RoleLibelle;
                tiersContractantModel.IndexTiers = 0;
                if (synthese.Contractant.Count > 0)
                {
                    DecisionMainViewModel.BuildAnteriorite(tiersContractantModel,synthese.Contractant[0]);
                }
                model.Tiers.Add(tiersContractantModel);

                // For a company contractant, the fichage data is moved from the contractant to the
                // dirigeant model. The FICP, FCCN and FBEN codes are copied over and blanked on
                // the contractant. The detail cotations are moved only when they are non-null, so
                // a null detail leaves the dirigeant's value at its default.
                if (_referentielRepository.TypesTiers.EstEntreprise(synthese.Tarif.Contractant.Tiers.CodeTypeTiers))
                {
                    dirigeantModel.CodeFichageFICP = tiersContractantModel.CodeFichageFICP;
                    tiersContractantModel.CodeFichageFICP = string.Empty;
                    if (tiersContractantModel.DetailCotationFICP != null)
                    {
                        dirigeantModel.DetailCotationFICP = tiersContractantModel.DetailCotationFICP;
                        tiersContractantModel.DetailCotationFICP = null;
                    }

                    dirigeantModel.CodeFichageFCCN = tiersContractantModel.CodeFichageFCCN;
                    tiersContractantModel.CodeFichageFCCN = string.Empty;
                    if (tiersContractantModel.DetailCotationFCCNom != null)
                    {
                        dirigeantModel.DetailCotationFCCNom = tiersContractantModel.DetailCotationFCCNom;
                        tiersContractantModel.DetailCotationFCCNom = null;
                    }

                    dirigeantModel.CodeFichageFBEN = tiersContractantModel.CodeFichageFBEN;
                    tiersContractantModel.CodeFichageFBEN = string.Empty;

                    // The dirigeant's WDC code comes from the recommendation's CodeFichageWDC2,
                    // not from the contractant model.
                    dirigeantModel.CodeFichageWDC = synthese.PrecoComplete.TiersContractant.CodeFichageWDC2;
                    dirigeantModel.Role = "DIRI";
                    dirigeantModel.RoleLibelle = _referentielRepository.TypesRelationTiers.DIRIGEANT.Libelle;
                    // The cast assumes that any type accepted by EstEntreprise is a
                    // TiersEntreprise; otherwise it throws InvalidCastException. For example, Nom
                    // "X" and Prenom "Y" give "X Y".
                    dirigeantModel.NomEtPrenom = string.Format("{0} {1}", ((TiersEntreprise)synthese.Tarif.Contractant.Tiers).Dirigeant.Nom, ((TiersEntreprise)synthese.Tarif.Contractant.Tiers).Dirigeant.Prenom);
                    // The dirigeant shares index 0 with the contractant it is derived from.
                    dirigeantModel.IndexTiers = 0;
                    model.Tiers.Add(dirigeantModel);
                }
            }

            // The co-contractant follows the same pattern, taking its anteriority from the first
            // CoContractant entry when one exists.
            if (synthese.PrecoComplete.TiersCoContractant != null)
            {
                DecisionMainViewModel.BuildDetailCotation(tiersCoContractantModel, synthese.PrecoComplete.TiersCoContractant);
                tiersCoContractantModel.Role = "COEM";
                tiersCoContractantModel.RoleLibelle = _referentielRepository.RolesTiers.CoContractant.Libelle;
                tiersCoContractantModel.NomEtPrenom = tiersCoContractantModel.RoleLibelle;
                tiersCoContractantModel.IndexTiers = 0;
                if (synthese.CoContractant.Count > 0)
                {
                    DecisionMainViewModel.BuildAnteriorite(tiersCoContractantModel, synthese.CoContractant[0]);
                }
                model.Tiers.Add(tiersCoContractantModel);
            }

            // The first caution takes its anteriority from Caution[0] when the list is not empty.
            if (synthese.PrecoComplete.TiersCaution1 != null)
            {
                DecisionMainViewModel.BuildDetailCotation(tiersCaution1Model, synthese.PrecoComplete.TiersCaution1);
                tiersCaution1Model.Role = "CAUT";
                tiersCaution1Model.RoleLibelle = _referentielRepository.RolesTiers.Caution.Libelle;
                tiersCaution1Model.NomEtPrenom = tiersCaution1Model.RoleLibelle;
                tiersCaution1Model.IndexTiers = 0;
                if (synthese.Caution.Count > 0)
                {
                    DecisionMainViewModel.BuildAnteriorite(tiersCaution1Model, synthese.Caution[0]);
                }
                model.Tiers.Add(tiersCaution1Model);
            }

            // The second caution gets index 1 and takes its anteriority from Caution[1]. That
            // record is used only when at least two caution records exist; with only one, this
            // caution stays without anteriority.
            if (synthese.PrecoComplete.TiersCaution2 != null)
            {
                DecisionMainViewModel.BuildDetailCotation(tiersCaution2Model, synthese.PrecoComplete.TiersCaution2);
                tiersCaution2Model.Role = "CAUT";
                tiersCaution2Model.RoleLibelle = _referentielRepository.RolesTiers.Caution.Libelle;
                tiersCaution2Model.NomEtPrenom = tiersCaution2Model.RoleLibelle;
                tiersCaution2Model.IndexTiers = 1;
                if (synthese.Caution.Count > 1)
                {
                    DecisionMainViewModel.BuildAnteriorite(tiersCaution2Model, synthese.Caution[1]);
                }
                model.Tiers.Add(tiersCaution2Model);
            }

            // Maps the service's selected party to its model. If the selected party is absent from
            // the synthesis, the selection is an empty TiersModel that is not in Tiers. Any value
            // not listed leaves CurrentSelection unset.
            switch (_serviceDecision.TiersAnterioriteSelected)
            {
                case DecisionService.SelectionTiers.Contractant:
                    model.CurrentSelection = tiersContractantModel;
                    break;
                case DecisionService.SelectionTiers.CoContractant:
                    model.CurrentSelection = tiersCoContractantModel;
                    break;
                case DecisionService.SelectionTiers.Caution1:
                    model.CurrentSelection = tiersCaution1Model;
                    break;
                case DecisionService.SelectionTiers.Caution2:
                    model.CurrentSelection = tiersCaution2Model;
                    break;
                case DecisionService.SelectionTiers.Dirigeant:
                    model.CurrentSelection = dirigeantModel;
                    break;
                default:
                    break;
            }
            

            return model;
        }

        protected override void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Empties both information zones filled by GetInitialModel before the base shutdown.
        /// </summary>
        protected override void OnShutdown()
        {
            _shellViewModel.GestionZoneInformationsVideInformations1();
            _shellViewModel.GestionZoneInformationsVideInformations2();
            base.OnShutdown();
        }
        #endregion
    }
}
