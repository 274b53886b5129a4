/*
 * Builds one AnterioriteViewModel per tiers, keys it by role code and marks the one whose role
 * matches the selected tiers as selected. RafraichirAnteriorite resolves each child through the
 * service locator, initializes it, loads the tiers data into it and labels it from the roles
 * referential. It then reassigns the dictionary to itself so the property setter numbers the
 * children and raises a change notification. The same dictionary instance is cleared and reused on
 * each refresh, so a null or empty list leaves it empty.
 */
using System.Collections.Generic;
using Caliburn.PresentationFramework.ApplicationModel;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision;

namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Default)]
    public class AnterioriteListViewModel : MultiPresenterManager
    {
        private IServiceLocator _serviceLocator;
        private IReferentielRepository _referentielRepository;
        private Dictionary<string, AnterioriteViewModel> _anterioriteParRoleTiers;

        private AnterioriteViewModel _selectedAnterioriteViewModel;

        public AnterioriteListViewModel(IServiceLocator serviceLocator, IReferentielRepository referentielRepository)
        {
            _serviceLocator = serviceLocator;
            _referentielRepository = referentielRepository;
        }

        public AnterioriteViewModel SelectedAnterioriteViewModel
        {
            get => _selectedAnterioriteViewModel;
            set
            {
                _selectedAnterioriteViewModel = value;
                NotifyOfPropertyChange(() => SelectedAnterioriteViewModel);
            }
        }

        /// <summary>
        /// Rafraichir l"Anteriorité
        /// </summary>
        public void RafraichirAnteriorite(IList<TiersModel> Tiers, TiersModel SelectedTier)
        {
            // The dictionary is built once and reused; the setter, where Zindex and Index are set,
            // runs again once the dictionary has been filled.
            if (AnterioriteParRoleTiers == null)
            {
                AnterioriteParRoleTiers = new Dictionary<string, AnterioriteViewModel>();
            }

            AnterioriteParRoleTiers.Clear();

            // Returning here skips the final reassignment, so the cleared dictionary gets no
            // numbering pass and no notification, apart from the setter run when the dictionary is
            // first created above.
            if (Tiers == null || Tiers.Count == 0)
            {
                return;
            }

            foreach (var tiers in Tiers)
            {
                var presenter = _serviceLocator.GetInstance<AnterioriteViewModel>();
                presenter.Initialize();

                presenter.LoadAnterioriteModel(tiers);

                // The role label is the referential Libelle when the code is found, or "Dirigeant"
                // for code DIRI when it is not; any other unknown code leaves Role unset.
                var roleTiers = _referentielRepository.RolesTiers.Get(tiers.Role);

                if (roleTiers != null)
                {
                    presenter.Role = roleTiers.Libelle;
                }
                else if (roleTiers == null && tiers.Role == "DIRI")
                {
                    presenter.Role = "Dirigeant";
                }

                // Dictionary.Add throws ArgumentException when two tiers share a role, so each
                // role code may appear only once in Tiers.
                AnterioriteParRoleTiers.Add(tiers.Role, presenter);

                // SelectedTier is dereferenced for every tiers, so it must be non-null whenever
                // Tiers has items; if no tiers matches, the previous selection is kept.
                if (SelectedTier.Role == tiers.Role)
                {
                    SelectedAnterioriteViewModel = presenter;
                }
            }

            AnterioriteParRoleTiers = AnterioriteParRoleTiers;
        }

        public Dictionary<string, AnterioriteViewModel> AnterioriteParRoleTiers
        {
            get => _anterioriteParRoleTiers;
            set
            {
                _anterioriteParRoleTiers = value;
                if (_anterioriteParRoleTiers != null)
                {
                    // Values get a descending Zindex and an ascending Index in the order the
                    // dictionary yields them: for three entries, Zindex is 2000, 1999, 1998 and
                    // Index is 0, 1, 2.
                    int z = 2000;
                    int i = 0;
                    foreach (var p in value.Values)
                    {
                        p.Zindex = z--;
                        p.Index = i++;
                    }
                }

                NotifyOfPropertyChange(() => AnterioriteParRoleTiers);
            }
        }
    }
}
