/*
 * Builds the list of per-party cotation view models for the decision screen and picks the selected
 * one. RafraichirAnteriorite resets ListeCotation, asks the service locator for a fresh
 * CotationViewModel per party, fills and numbers it, and labels it from the role referential;
 * SelectedCotationViewModel raises a change notification so the view follows the choice.
 */
using Caliburn.PresentationFramework.ApplicationModel;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.Services.Decision;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
	[InversionOfControlComponent]
	public class CotationListViewModel : MultiPresenterManager
	{
        /// <summary>
        /// Source of a new CotationViewModel for every party on each refresh.
        /// </summary>
        private IServiceLocator _serviceLocator;
        private IReferentielRepository _referentielRepository;
        private Dictionary<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IRoleTiers, CotationViewModel> _cotationParRoleTiers;       
        private CotationViewModel _selectedCotationViewModel;

        public CotationListViewModel(IServiceLocator serviceLocator, IReferentielRepository referentielRepository)
		{
            _serviceLocator = serviceLocator;
            _referentielRepository = referentielRepository;
        }
        public CotationViewModel SelectedCotationViewModel
        {
            get
            {
                return _selectedCotationViewModel;
            }
            set
            {
    
                _selectedCotationViewModel = value;
                NotifyOfPropertyChange(() => SelectedCotationViewModel);
            }
        }

        public void RafraichirAnteriorite(IList<Models.Decision.TiersModel> Tiers, TiersModel SelectedTier)
        {
            // The list is created on first use and emptied before the null or empty check, so an
            // empty input leaves an empty list, not the previous entries.
            if (ListeCotation == null)
            {
                ListeCotation = new List<CotationViewModel>();
            }
            ListeCotation.Clear();

            if (Tiers == null || Tiers.Count == 0)
            {
                return;
            }

            // Index counts up from 0 and Zindex down from 1000, so three parties get Index 0, 1, 2
            // and Zindex 1000, 999, 998.
            int index = 0;
            int zindex = 1000;
            bool tiersTrouve = false;

            foreach (TiersModel t in Tiers)
            {
                CotationViewModel model = _serviceLocator.GetInstance<CotationViewModel>();
                model.Initialize();
                model.LoadAnterioriteModel(t);
                model.Index = index;
                model.Zindex = zindex;

                //une fiche de cotation pour chaque type de role tiers
                var roleTiers = _referentielRepository.RolesTiers.Get(t.Role);
                // When the role code is not in the referential, only DIRI gets a fixed label; any
                // other unknown code leaves Role unset.
                if (roleTiers != null)
                {
                    model.Role = roleTiers.Libelle;
                }
                else if (roleTiers == null && t.Role == "DIRI")
                {
                    model.Role = "Dirigeant";
                }
                this.ListeCotation.Add(model);
                index++;
                zindex--;
                // The selected party itself wins the selection; matching by role code is kept only
                // while that party has not been met in the list.
                if (Equals(SelectedTier, t))
                {
                    SelectedCotationViewModel = model;
                    tiersTrouve = true;
                }
                else if(!tiersTrouve && SelectedTier.Role == t.Role)
                {
                    SelectedCotationViewModel = model;
                }
            }
        }
        public List<CotationViewModel> ListeCotation { get; set; }
    }
}
