/*
 * Keeps one child presenter per tier (IPalier) of the tarification. RafraichirPaliers first closes
 * every open presenter and releases it to the service locator. It then resolves a new
 * Tarification02PalierViewModel for each tier, gives it its tier, initializes it and opens it, in
 * input order.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.PresentationFramework.ApplicationModel;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    /// <summary>
    /// Registered as transient under its own type, so each resolution returns a new list view
    /// model.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.Self)]
    public class Tarification02PalierListViewModel :
        MultiPresenterManager
    {
        private readonly IServiceLocator _serviceLocator;

        public Tarification02PalierListViewModel()
        {
        }

        public Tarification02PalierListViewModel(IServiceLocator serviceLocator)
        {
            this._serviceLocator = serviceLocator;
        }

        protected IServiceLocator ServiceLocator
        {
            get
            {
                return this._serviceLocator;
            }
        }

        public virtual void RafraichirPaliers(IList<IPalier> paliers)
        {
            // The loop runs over a copy, so it is not enumerating Presenters while presenters are
            // closed and released.
            foreach (Presenter presenter in Presenters.ToList())
            {
                presenter.Close();
                ServiceLocator.Release(presenter);
            }

            // A null or empty list leaves the manager with no presenters after the clearing above.
            if (paliers == null || paliers.Count == 0)
                return;

            foreach (IPalier palier in paliers)
            {
                Tarification02PalierViewModel tarification02PalierViewModel = ServiceLocator.GetInstance<Tarification02PalierViewModel>();
                // The tier must be set before Initialize, and Initialize must run before Open;
                // Open is given a callback that does nothing.
                tarification02PalierViewModel.DefinitPalier(palier);
                ((IPresenter)tarification02PalierViewModel).Initialize();
                Open(tarification02PalierViewModel, param => { });
            }
        }
    }
}
