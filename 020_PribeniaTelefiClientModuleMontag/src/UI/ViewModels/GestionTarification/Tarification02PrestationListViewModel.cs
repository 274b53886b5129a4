/*
 * Rebuilds the tarification screen's service (prestation) panels from a request's current service
 * states. RafraichirPrestations splits those states into two groups. Personal-insurance services
 * are shown together in one panel, and every other service gets its own panel. Each refresh closes
 * and releases the panels it owns, gets new ones from the service locator, fills them, then
 * initializes and opens them. The personal-insurance panel keeps the previous panel's current
 * value and open state, and another panel reopens only when its code was open before and the
 * service is still selected.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Caliburn.PresentationFramework.ApplicationModel;
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
    using Pribenia.Telefi.Common;

    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self)]
    public class Tarification02PrestationListViewModel : MultiPresenterManager
    {
        #region Fields

        private readonly IReferentielRepository ReferentielRepository;

        private readonly IServiceLocator ServiceLocator;

        /// <summary>
        /// Panel opened by the last refresh, null before the first one; its CurrentValue is carried
        /// over to the next panel.
        /// </summary>
        private Tarification02PrestationAssuranceDePersonneViewModel Tarification02PrestationAssuranceDePersonneViewModel;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Leaves the service locator and repository null, so the refresh methods work only on
        /// instances built with the other constructor.
        /// </summary>
        public Tarification02PrestationListViewModel()
        {
        }

        public Tarification02PrestationListViewModel(
            IServiceLocator serviceLocator, 
            IReferentielRepository referentielRepository)
        {
            if (serviceLocator == null)
            {
                throw new ArgumentNullException("serviceLocator");
            }
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            ServiceLocator = serviceLocator;
            ReferentielRepository = referentielRepository;
        }

        #endregion

        #region Public Methods

        public virtual void RafraichirPrestations(IDemande demande)
        {
            var prestationEtats = demande.MetaDonneesPolitiquePrestation.EtatEnCours;
            if (prestationEtats == null || prestationEtats.Count == 0)
            {
                // With no states nothing is rebuilt, so panels from an earlier refresh stay open.
                return;
            }

            // Computed once from the contracting party's type and passed only to the
            // personal-insurance panel.
            var contractantEntreprise = ReferentielRepository.TypesContractant.EstEntreprise(demande.Contractant.TypeContractant);

            // Keeps every non-excluded personal-insurance state, whatever its package or
            // applicability.
            var prestationEtatsAsPersonne = prestationEtats.Where(p => !p.EstExclue && p.Metadata.EstUneAssuranceDePersonne).ToList();

            // && binds tighter than ||, so a complete package is kept even if it is excluded. Any
            // other state must be applicable, not excluded, not personal insurance and outside a
            // selected package. Packages sort first, then states selected by default: a complete
            // package, then a default service, then the rest.
            var prestationEtatsNotAsPersonne = prestationEtats.Where(p => p.EstUnPackage && p.EstUnPackageComplet || !p.EstDansUnPackageSelectionne && p.EstApplicable && !p.EstExclue && !p.Metadata.EstUneAssuranceDePersonne).OrderByDescending(p => p.EstUnPackage).ThenByDescending(p => p.EstSelectionneeParDefaut).ToList();
            
            RafraichirPrestationsAssuranceDePersonne(prestationEtatsAsPersonne, contractantEntreprise);
            RafraichirPrestationsNonAssuranceDePersonne(prestationEtatsNotAsPersonne);
        }

        private void RafraichirPrestationsAssuranceDePersonne(List<IPrestationEtat> prestationEtats, bool contractantEntreprise)
        {
            // Stays 0 on the first refresh, when no panel exists yet, and the new panel receives
            // that 0.
            int lastValuePrestationAssuranceDePersonne = 0;

            if (Tarification02PrestationAssuranceDePersonneViewModel != null)
            {
                lastValuePrestationAssuranceDePersonne = Tarification02PrestationAssuranceDePersonneViewModel.CurrentValue;
            }

            // The previous personal-insurance panel is released once its open state has been read and
            // it has been closed. Its value was read first, because it cannot be read after the release.
            var ancienTarification02PrestationAssuranceDePersonneViewModel = Tarification02PrestationAssuranceDePersonneViewModel;

            Tarification02PrestationAssuranceDePersonneViewModel = ServiceLocator.GetInstance<Tarification02PrestationAssuranceDePersonneViewModel>();

            Tarification02PrestationAssuranceDePersonneViewModel.RafraichirListPrestation(prestationEtats, contractantEntreprise);

            Tarification02PrestationAssuranceDePersonneViewModel.CurrentValueForLoadedEvent = lastValuePrestationAssuranceDePersonne;

            // Copies Presenters before filtering, so closing panels inside the loop walks a
            // snapshot rather than the live collection.
            IPresenter[] presenters = new List<IPresenter>(Presenters).Where(p => p is Tarification02PrestationAssuranceDePersonneViewModel).ToArray();

            foreach (Tarification02PrestationAssuranceDePersonneViewModel presenter in presenters)
            {
                // The new panel is not opened yet, so it is not in this list; if several old
                // panels exist, the last one's open state wins.
                Tarification02PrestationAssuranceDePersonneViewModel.EstOuvert = presenter.EstOuvert;
                presenter.Close(); // On supprime tous les élèments de type Tarification02PrestationAssuranceDePersonneViewModel
            }

            ServiceLocator.Release(ancienTarification02PrestationAssuranceDePersonneViewModel);

            // Initialized only after it is filled and its open state is set, then opened with an
            // empty callback.
            Tarification02PrestationAssuranceDePersonneViewModel.Initialize();
            Open(Tarification02PrestationAssuranceDePersonneViewModel, (param) => { });
        }

        private void RafraichirPrestationsNonAssuranceDePersonne(List<IPrestationEtat> prestationEtats)
        {
            // Codes of the panels that were open before this refresh, used to reopen matching
            // panels.
            List<string> codePrestationToRemember = new List<string>();

            IPresenter[] presenters = new List<IPresenter>(Presenters).Where(p => p is Tarification02PrestationViewModel).ToArray();

            foreach (Tarification02PrestationViewModel presenter in presenters)
            {
                if (presenter.EstOuvert)
                {
                    codePrestationToRemember.Add(presenter.Model.Code);
                }

                presenter.Close(); // On supprime tous les élèments de type Tarification02PrestationViewModel
                
                // Each old panel is closed and then released, so none is reused.
                ServiceLocator.Release(presenter);
            }

            // Checked after the old panels are removed, so an empty list leaves no service panel
            // open.
            if (prestationEtats == null || prestationEtats.Count == 0)
            {
                return;
            }

            foreach (var prestationEtat in prestationEtats)
            {
                Tarification02PrestationViewModel tarification02PrestationViewModel = ServiceLocator.GetInstance<Tarification02PrestationViewModel>();

                tarification02PrestationViewModel.DefinitPrestation(prestationEtat);

                // Reopens a panel only when its code was open before and the state is still
                // selected, so a deselected service comes back closed.
                if (codePrestationToRemember.Contains(prestationEtat.Metadata.Code) && prestationEtat.EstSelectionnee)
                {
                    tarification02PrestationViewModel.EstOuvert = true;
                }

                tarification02PrestationViewModel.Initialize();
                Open(tarification02PrestationViewModel, (param) => { });
            }
        }

        #endregion
    }
}
