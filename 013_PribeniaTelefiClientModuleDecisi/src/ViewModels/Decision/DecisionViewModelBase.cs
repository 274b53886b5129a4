/*
 * Serves as the abstract base for the decision module's screens. Its constructor rejects a missing
 * dependency and exposes each one to derived screens as a protected read-only field. It also
 * answers the shell's canvas questions with fixed values and sends every unhandled exception to
 * the general rescue provider.
 */
namespace Pribenia.Telefi.Client.Module.Decision.UI.ViewModels.Decision
{
    using System;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.Dematerialisation.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
    using Pribenia.Telefi.Client.Module.Decision.Services.Decision;

    /// <summary>
    /// Classe de base des écrans du module de decision
    /// </summary>
    public abstract class DecisionViewModelBase<TModel> : TelefiViewModelBase<TModel>, ITelefiCanvasShellView
        where TModel : ModelAbstractBase, new()
    {
        #region Fields

        protected readonly ITelefiGeneralRescueProvider GeneralRescueProvider;
        protected readonly IReferentielRepository ReferentielRepository;
        protected readonly DecisionService ServiceDecision;
        protected readonly IGestionAccordContext GestionAccordContext;
        protected readonly IShellViewModel ShellViewModel;
        protected readonly ITelefiGlobalContext TelefiGlobalContext;
        protected readonly IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        /// Le contexte global, sous le nom qu'emploient les écrans du module.
        /// </summary>
        protected ITelefiGlobalContext TelefiContext { get { return TelefiGlobalContext; } }

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Each dependency is checked in parameter order before any field is assigned, so a
        /// constructed instance always has all seven fields set. The first null found throws,
        /// ArgumentNullException for the first five and ArgumentException for the last two.
        /// </summary>
        protected DecisionViewModelBase(
            IServiceLocator serviceLocator,
            ITelefiGlobalContext telefiGlobalContext,
            IReferentielRepository referentielRepository,
            IShellViewModel shellViewModel,
            DecisionService serviceDecision,
            IGestionAccordContext gestionAccordContext,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IServiceMetierTelefi serviceMetierTelefi)
            : base(serviceLocator)
        {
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
            if (serviceDecision == null)
            {
                throw new ArgumentNullException("serviceDecision");
            }
            if (gestionAccordContext == null)
            {
                throw new ArgumentNullException("gestionAccordContext");
            }
            if (generalRescueProvider == null)
            {
                throw new ArgumentException("generalRescueProvider");
            }
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentException("serviceMetierTelefi");
            }

            TelefiGlobalContext = telefiGlobalContext;
            ReferentielRepository = referentielRepository;
            ShellViewModel = shellViewModel;
            ServiceDecision = serviceDecision;
            GestionAccordContext = gestionAccordContext;
            GeneralRescueProvider = generalRescueProvider;
            ServiceMetierTelefi = serviceMetierTelefi;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The shell reads these fixed values: standard canvas, contextual icon shown, main menu
        /// shown and active, navigation and rosace menus hidden, no rosace market.
        /// </summary>
        public TelefiCanvasViewModelType CanvasType
        {
            get { return TelefiCanvasViewModelType.Standard; }
        }

        public bool IconContextuelEstVisible
        {
            get { return true; }
        }

        public bool MenuNavigationEstVisible
        {
            get { return false; }
        }

        public bool MenuPrincipalEstActif
        {
            get { return true; }
        }

        public bool MenuPrincipalEstVisible
        {
            get { return true; }
        }

        public bool MenuRosaceEstVisible
        {
            get { return false; }
        }

        public IMarche RosaceIconeMarche
        {
            get { return null; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Sealed, so no derived screen can handle exceptions itself; every exception reaching here
        /// is passed to GeneralRescueProvider.
        /// </summary>
        public sealed override void GeneralRescue(Exception e)
        {
            GeneralRescueProvider.GeneralRescue(e);
        }

        #endregion Methods
    }
}
