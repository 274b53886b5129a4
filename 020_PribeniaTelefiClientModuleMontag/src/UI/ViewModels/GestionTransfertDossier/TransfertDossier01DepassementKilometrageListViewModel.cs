/*
 * Rebuilds a list of child view models, one per mileage overage entry. Each refresh first closes
 * every current child. It then resolves, indexes, initializes and opens a fresh child for each
 * entry passed in.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using System;
using System.Linq;
using System.Collections.Generic;
using Caliburn.PresentationFramework.ApplicationModel;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTransfertDossier
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient)]
    public class TransfertDossier01DepassementKilometrageListViewModel : Caliburn.PresentationFramework.ApplicationModel.MultiPresenter
    {
        private readonly IServiceLocator _serviceLocator;

        #region Propriétés

        private IServiceLocator ServiceLocator => _serviceLocator;

        #endregion

        #region Constructeurs

        public TransfertDossier01DepassementKilometrageListViewModel(IServiceLocator serviceLocator)
        {
            _serviceLocator = serviceLocator;
        }

        #endregion

        #region Méthodes publiques

        public void RafraichirListDepassementKilometrage(List<IDepassementKilometrage> ajustements)
        {
            // Loops over a copy of Presenters, so closing children never walks the live collection
            // while it may change.
            foreach (var vm in Presenters.ToList())
            {
                ((Presenter)vm).Close();
            }

            // A null list leaves the presenter empty, because the old children were closed above.
            if (ajustements == null)
            {
                return;
            }

            foreach (var ajustement in ajustements)
            {
                var depassementKilometrageViewModel = ServiceLocator.GetInstance<TransfertDossier01DepassementKilometrageViewModel>();
                // The index is set before Initialize, so the child already knows which entry of
                // the list it stands for.
                depassementKilometrageViewModel.DefinirIndex(ajustement.Index);
                depassementKilometrageViewModel.Initialize();
                Open(depassementKilometrageViewModel, param => { });
            }
        }

        #endregion
    }
}
