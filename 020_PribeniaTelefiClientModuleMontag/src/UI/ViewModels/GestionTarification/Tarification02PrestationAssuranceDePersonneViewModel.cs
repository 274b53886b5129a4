/*
 * Manages the list of personal-insurance service (prestation) child view models for the pricing
 * screen and tracks which entry is open and selected. RafraichirListPrestation rebuilds everything
 * on each call: it closes and releases the previous children, computes an aggregate
 * PrestationModel from the whole list, and opens one Tarification02PrestationViewModel per kept
 * entry. Each child receives a stacking order and a position. ChangeOuverture and
 * PrestationSelection record that position and toggle the open state. OuvrirFicheProduit asks the
 * current business manager for a product-sheet URL and either launches it or shows the returned
 * error in the shell's notification zone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Caliburn.PresentationFramework.Actions;
using Caliburn.PresentationFramework.ApplicationModel;
using Caliburn.PresentationFramework.Filters;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification;
using Common.Logging;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.PerInstance)]
    public class Tarification02PrestationAssuranceDePersonneViewModel : MultiPresenterManager
    {
        /// <summary>
        /// One logger per declaring type. It is used only for trace timings in
        /// RafraichirListPrestation.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly MontageDossierContext Context;
        private readonly IReferentielRepository ReferentielRepository;
        private readonly IServiceLocator ServiceLocator;
        private readonly IShellViewModel ShellViewModel;
        private readonly ITelefiGlobalContext TelefiGlobalContext;
        /// <summary>
        /// Backing field of CurrentValue, the index of the child the user last acted on.
        /// </summary>
        private int _CurrentValue;
        private int _currentValueForLoadedEvent;
        private bool _estOuvert;
        private PrestationModel _model;

        public Tarification02PrestationAssuranceDePersonneViewModel(IServiceLocator serviceLocator, ITelefiGlobalContext telefiGlobalContext, IReferentielRepository referentielRepository, IShellViewModel shellViewModel, MontageDossierContext montageDossierContext)
        {
            if (serviceLocator == null)
            {
                throw new ArgumentNullException("serviceLocator");
            }

            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException("telefiGlobalContext");
            }

            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if (shellViewModel == null)
            {
                throw new ArgumentNullException("shellViewModel");
            }

            if (montageDossierContext == null)
            {
                throw new ArgumentNullException("montageDossierContext");
            }

            ShellViewModel = shellViewModel;
            ServiceLocator = serviceLocator;
            TelefiGlobalContext = telefiGlobalContext;
            ReferentielRepository = referentielRepository;
            Context = montageDossierContext;
        }

        public int CurrentValue
        {
            get
            {
                return _CurrentValue;
            }

            set
            {
                _CurrentValue = value;
                NotifyOfPropertyChange(() => CurrentValue);
            }
        }

        /// <summary>
        /// Holds the same index as CurrentValue but raises no change notification. This lets
        /// InitialiseCurrentIndexLoaded copy it back into CurrentValue later.
        /// </summary>
        public int CurrentValueForLoadedEvent
        {
            get
            {
                return _currentValueForLoadedEvent;
            }

            set
            {
                _currentValueForLoadedEvent = value;
            }
        }

        public bool EstOuvert
        {
            get
            {
                return _estOuvert;
            }

            set
            {
                _estOuvert = value;
                NotifyOfPropertyChange(() => EstOuvert);
            }
        }

        public PrestationModel Model
        {
            get
            {
                return _model;
            }

            set
            {
                _model = value;
                NotifyOfPropertyChange(() => Model);
            }
        }

        /// <summary>
        /// Requires connected mode plus a model that has a non-empty Code. OuvrirFicheProduit
        /// checks this again before using Model.Code.
        /// </summary>
        public bool PeutOuvrirFicheProduit
        {
            get
            {
                return TelefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi && Model != null && !string.IsNullOrEmpty(Model.Code);
            }
        }

        /// <summary>
        /// A null viewModel causes an early return that changes nothing. Otherwise both index
        /// properties are set to index and EstOuvert is inverted, so two calls in a row restore the
        /// previous open state.
        /// </summary>
        public void ChangeOuverture(Tarification02PrestationViewModel viewModel, int index)
        {
            if (viewModel == null)
            {
                return;
            }

            CurrentValueForLoadedEvent = index;
            CurrentValue = index;
            EstOuvert = !EstOuvert;
        }

        public void InitialiseCurrentIndexLoaded()
        {
            CurrentValue = CurrentValueForLoadedEvent;
        }

        /// <summary>
        /// The action is tied to PeutOuvrirFicheProduit and runs as an asynchronous action with
        /// BlockInteraction set.
        /// </summary>
        [DependenciesAttribute("PeutOuvrirFicheProduit")]
        [PreviewAttribute("PeutOuvrirFicheProduit")]
        [AsyncAction(BlockInteraction = true)]
        public void OuvrirFicheProduit()
        {
            if (!PeutOuvrirFicheProduit)
            {
                return;
            }

            // The URL comes from the active business manager, keyed by the aggregate model's Code.
            var result = Context.GestionnaireAffaireEnCours.GetUrlFicheProduitPrestationCommerciale(Model.Code);
            if (result.HasError)
            {
                // On error, only MessageError is shown and nothing is launched; the two null
                // arguments leave the other notification categories empty.
                ShellViewModel.GestionZoneNotificationDefinitErreursEtAvertissementsEtInformations(new[] { result.MessageError, }, null, null);
                return;
            }

            // Process.Start with a URL string hands it to the operating system's default handler,
            // normally the browser.
            Process.Start(result.UrlFicheProduit);
        }

        /// <summary>
        /// Records the index, lets the child apply its own selection, and then calls
        /// ChangeOuverture. ChangeOuverture sets the same indexes again and toggles EstOuvert, so a
        /// selection also opens or closes the panel.
        /// </summary>
        public void PrestationSelection(Tarification02PrestationViewModel viewModel, int index)
        {
            if (viewModel == null)
            {
                return;
            }

            CurrentValueForLoadedEvent = index;
            CurrentValue = index;
            viewModel.PrestationSelection();

            ChangeOuverture(viewModel, index);
        }

        public void RafraichirListPrestation(System.Collections.Generic.List<IPrestationEtat> listPrestations, bool contractantEntreprise)
        {
            // On ferme les prestations déjà ouvertes
            foreach (Tarification02PrestationViewModel oldPresenter in Presenters.ToList())
            {
                // The loop runs over a ToList snapshot, so changes Close makes to Presenters do
                // not disturb it. Each child is closed before being released back to the service
                // locator.
                oldPresenter.Close();
                ServiceLocator.Release(oldPresenter);
            }

            // Model is replaced before the emptiness check, so an empty refresh still updates the
            // aggregate model after the old children are gone.
            Model = listPrestations.ToPrestationModel();

            if (listPrestations == null || listPrestations.Count == 0)
            {
                // On ne fait rien
                return;
            }

            // The panel is forced closed when the aggregate says nothing is selected. When
            // something is selected, the current EstOuvert is left as it was.
            if (!Model.EstSelectionnee)
            {
                EstOuvert = false;
            }

            // Children get decreasing Zindex and increasing Index. For example, the third kept
            // entry gets Zindex 1998 and Index 2. Skipped entries consume neither value, so Index
            // counts only the children actually created.
            var zIndex = 2000;
            var index = 0;

            // On crée les nouveaux
            foreach (var item in listPrestations)
            {
                // For an enterprise contracting party, entries whose application type the
                // referential classifies as contractant get no child view model.
                if (contractantEntreprise && ReferentielRepository.TypesApplicationPrestation.EstContractant(item.Metadata.TypeApplicationPrestation))
                {
                    continue;
                }

                // Both stopwatches start together, so the "open" timing also includes
                // construction, DefinitPrestation and Initialize. They run only when trace logging
                // is enabled.
                var stopwatchConstructViewModel = new Stopwatch();
                var stopwatchOpenViewModel = new Stopwatch();
                if (Logger.IsTraceEnabled)
                {
                    stopwatchConstructViewModel.Start();
                    stopwatchOpenViewModel.Start();
                }

                // A new child is resolved for each entry. It is later handed back through
                // ServiceLocator.Release in the next refresh.
                var tarification02PrestationViewModel = ServiceLocator.GetInstance<Tarification02PrestationViewModel>();

                if (Logger.IsTraceEnabled)
                {
                    stopwatchConstructViewModel.Stop();
                    Logger.Trace(m => m("Elapsed time to build viewmodel: {0}", stopwatchConstructViewModel.Elapsed));
                }

                tarification02PrestationViewModel.DefinitPrestation(item);
                tarification02PrestationViewModel.EstOuvert = true;
                tarification02PrestationViewModel.Zindex = zIndex--;
                tarification02PrestationViewModel.Index = index++;
                
                // The child is fully configured and initialized before Open is called. The empty
                // callback means nothing runs after opening.
                tarification02PrestationViewModel.Initialize();
                Open(tarification02PrestationViewModel, param =>
                {
                });

                if (Logger.IsTraceEnabled)
                {
                    stopwatchOpenViewModel.Stop();
                    Logger.Trace(m => m("Elapsed time to open viewmodel: {0}", stopwatchOpenViewModel.Elapsed));
                }

            }
        }
    }
}
