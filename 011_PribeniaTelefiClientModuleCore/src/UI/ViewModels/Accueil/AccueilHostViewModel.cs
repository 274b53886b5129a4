namespace Pribenia.Telefi.Client.Module.Core.UI.ViewModels.Accueil
{
    using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
    using global::Common.Logging;
    using Caliburn.PresentationFramework;
    using Caliburn.PresentationFramework.Actions;
    using Caliburn.PresentationFramework.ApplicationModel;
    using System;
    using System.Diagnostics;
    using System.Reflection;

    /// <summary>Modèle de vue unique pour les 2 écrans d'accueil</summary>
    [ViewModelNameCustomize(@"Accueil")]
    [InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.NonSingleton)]
    public class AccueilHostViewModel : PresenterManager, ITelefiCanvasShellView
    {
        /// <summary>Journal pour ce type.</summary>
        protected static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>Fournisseur du référentiel</summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>Localisateur de services</summary>
        private readonly IServiceLocator ServiceLocator;

        /// <summary>Contexte global de l'application</summary>
        private readonly ITelefiGlobalContext TelefiGlobalContext;

        /// <summary>
        /// Each stopwatch measures time from the constructor to one lifecycle point; they are only
        /// written to trace logs.
        /// </summary>
        private readonly Stopwatch StopwatchToAccueilPartViewLoaded = new Stopwatch();

        private readonly Stopwatch StopwatchToActivate = new Stopwatch();

        private readonly Stopwatch StopwatchToInitialize = new Stopwatch();

        private readonly Stopwatch StopwatchToViewLoaded = new Stopwatch();

        /// <summary>Initializes a new instance of the <see cref="AccueilHostViewModel" /> class</summary>
        /// <param name="serviceLocator">Localisateur de services</param>
        /// <param name="telefiGlobalContext">Le contexte global de l'application</param>
        /// <param name="referentielRepository">Le fournisseur du référentiel</param>
        /// <exception cref="ArgumentNullException">serviceLocator is <c>null</c>.</exception>
        /// <exception cref="ArgumentNullException">telefiGlobalContext is <c>null</c>.</exception>
        /// <exception cref="ArgumentNullException">referentielRepository is <c>null</c>.</exception>
        public AccueilHostViewModel(IServiceLocator serviceLocator, ITelefiGlobalContext telefiGlobalContext, IReferentielRepository referentielRepository)
        {
            // The stopwatches start before argument checks so the measured times include all
            // construction work.
            StopwatchToInitialize.Start();
            StopwatchToActivate.Start();
            StopwatchToViewLoaded.Start();
            StopwatchToAccueilPartViewLoaded.Start();

            if (serviceLocator == null)
                throw new ArgumentNullException("serviceLocator");
            if (telefiGlobalContext == null)
                throw new ArgumentNullException("telefiGlobalContext");
            if (referentielRepository == null)
                throw new ArgumentNullException("referentielRepository");

            ServiceLocator = serviceLocator;
            TelefiGlobalContext = telefiGlobalContext;
            ReferentielRepository = referentielRepository;
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Stopped once, at the first activation; later activations log the same elapsed time
            // again.
            StopwatchToActivate.Stop();
            Logger.Trace(m => m(@"Elapsed time from view model constructor to Activate: '{0}'.", StopwatchToActivate.Elapsed));
        }

        /// <summary>Gets the canvas type</summary>
        public TelefiCanvasViewModelType CanvasType
        {
            get
            {
                return TelefiCanvasViewModelType.Accueil;
            }
        }

        /// <summary>Le model view course affiché dans la zone de contenu. Ici le viewmodel accueil de la course.</summary>
        public ITelefiCanvasShellView CurrentAccueilPartViewModel
        {
            get
            {
                return CurrentPresenter as ITelefiCanvasShellView;
            }
        }

        /// <summary>Gets a value indicating whether l'icone du contexte est affichée</summary>
        /// <value>True si l'icone du contexte est affichée</value>
        public bool IconContextuelEstVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>Gets a value indicating whether le menu de navigation est affiché</summary>
        /// <value>True si le menu est affiché</value>
        public bool MenuNavigationEstVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>Gets a value indicating whether les éléments du menu principal sont actif</summary>
        /// <value>True si les éléments du menu principal sont actifs</value>
        public bool MenuPrincipalEstActif
        {
            get
            {
                return true;
            }
        }

        /// <summary>Gets a value indicating whether le menu principal est affiché</summary>
        /// <value>True si le menu est affiché</value>
        public bool MenuPrincipalEstVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>Gets a value indicating whether le menu rosace est affiché</summary>
        /// <value>True si le menu est affiché</value>
        public bool MenuRosaceEstVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>Gets the context path of the current view</summary>
        public ViewModelPath Path { get; private set; }

        /// <summary>Gets le marché en cours affichée par le menu rosace</summary>
        /// <value>Le marché en cours</value>
        public IMarche RosaceIconeMarche
        {
            get
            {
                // The host always shows the automobile market on the rosace, whatever the selected
                // home layout.
                return ReferentielRepository.Marches.Automobile;
            }
        }

        public override void Initialize()
        {
            base.Initialize();

            StopwatchToInitialize.Stop();
            Logger.Trace(m => m(@"Elapsed time from view model constructor to Initialize: '{0}'.", StopwatchToInitialize.Elapsed));
        }

        /// <summary>
        /// Runs without blocking user interaction while the home layout is resolved and opened.
        /// </summary>
        [AsyncAction(BlockInteraction = false)]
        public void OuvreAccueilPart()
        {
            ITelefiCanvasShellView view;

            // The working mode picks the home layout: the acquisition-channel variant when the
            // user may work on behalf of an acquisition channel, otherwise the standard home.
            if (TelefiGlobalContext.PeutUtiliserModePourLeCompteDUnCanalAcquisition)
                view = ServiceLocator.GetInstance<AccueilModeCanalViewModel>();
            else
                view = ServiceLocator.GetInstance<AccueilViewModel>();

            // The child receives the host path before it is opened so its own context path is
            // already set when it activates.
            view.SetPath(Path);
            // The completion callback is empty; nothing waits on the child finishing opening.
            Open(view, completed => { });

            // Stopped after the child is opened, so the time covers construction through picking
            // and opening the home layout.
            StopwatchToAccueilPartViewLoaded.Stop();
            Logger.Trace(m => m(@"Elapsed time from view model constructor to AccueilPartViewLoaded: '{0}'.", StopwatchToAccueilPartViewLoaded.Elapsed));
        }

        public void SetPath(ViewModelPath path)
        {
            Path = path;
        }

        public override void ViewLoaded(object view, object context)
        {
            base.ViewLoaded(view, context);

            StopwatchToViewLoaded.Stop();
            Logger.Trace(m => m(@"Elapsed time from view model constructor to ViewLoaded: '{0}'.", StopwatchToViewLoaded.Elapsed));
        }
    }
}
