/*
 * Base class for the portfolio screens. Its constructor checks seven dependencies for null and
 * stores them, exposing five to subclasses. It answers the shell's canvas questions with fixed
 * values. It routes unhandled errors to the general rescue provider. It forwards every
 * custom-shutdown question to the injected PortefeuilleCustomShutDownViewModel, so all screens
 * derived from it share the same leave-confirmation behaviour.
 */
using System;
using System.Collections.Generic;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Infrastructure;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Module.GestionPorteFeuille.Services;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    /// <summary>
    /// TModel must derive from ModelAbstractBase. Each subclass supplies its model through the
    /// TelefiViewModelBase machinery, as PorteFeuilleModifierGestionViewModel does with
    /// GetInitialModel.
    /// </summary>
    public abstract class PorteFeuilleViewModelBase<TModel> : TelefiViewModelBase<TModel>, ITelefiCanvasShellView, ITelefiSupportCustomShutdown where TModel : ModelAbstractBase
    {
        protected readonly PortefeuilleContext PortefeuilleContext;
        protected readonly IReferentielRepository ReferentielRepository;
        /// <summary>
        /// This field and CustomShutDown are private. Subclasses reach them only through
        /// GeneralRescue and the shutdown interface below.
        /// </summary>
        private readonly ITelefiGeneralRescueProvider GeneralRescueProvider;
        protected readonly IShellViewModel ShellViewModel;
        protected readonly IServiceLoggerMetier ServiceLoggerMetier;
        protected readonly ITelefiGlobalContext TelefiGlobalContext;
        private readonly PortefeuilleCustomShutDownViewModel CustomShutDown;

        protected PorteFeuilleViewModelBase(PortefeuilleContext portefeuilleContext, IReferentielRepository referentielRepository, ITelefiGeneralRescueProvider generalRescueProvider, IShellViewModel shellViewModel, IServiceLoggerMetier serviceLoggerMetier, ITelefiGlobalContext telefiGlobalContext, PortefeuilleCustomShutDownViewModel portefeuilleCustomShutDownViewModel)
        {
            // Every argument is checked before any field is assigned. A null argument throws, and
            // no instance is produced.
            if (portefeuilleContext == null) throw new ArgumentNullException("portefeuilleContext");
            if (referentielRepository == null) throw new ArgumentNullException("referentielRepository");
            if (generalRescueProvider == null) throw new ArgumentNullException("generalRescueProvider");
            if (shellViewModel == null) throw new ArgumentNullException("shellViewModel");
            if (serviceLoggerMetier == null) throw new ArgumentNullException("serviceLoggerMetier");
            if (telefiGlobalContext == null) throw new ArgumentNullException("telefiGlobalContext");
            if (portefeuilleCustomShutDownViewModel == null) throw new ArgumentNullException("portefeuilleCustomShutDownViewModel");
            PortefeuilleContext = portefeuilleContext;
            ReferentielRepository = referentielRepository;
            GeneralRescueProvider = generalRescueProvider;
            ShellViewModel = shellViewModel;
            this.ServiceLoggerMetier = serviceLoggerMetier;
            this.TelefiGlobalContext = telefiGlobalContext;
            CustomShutDown = portefeuilleCustomShutDownViewModel;
        }

        #region Implementation of ITelefiCanvasShellView

        /// <summary>
        /// These are explicit interface members, so they are visible only through
        /// ITelefiCanvasShellView. Every derived screen reports the same layout: contextual icon
        /// shown, navigation menu hidden, main menu shown and active, rosace hidden with no marche.
        /// </summary>
        TelefiCanvasViewModelType ITelefiCanvasShellView.CanvasType
        {
            get { return TelefiCanvasViewModelType.GestionPortefeuille; }
        }

        bool ITelefiCanvasShellView.IconContextuelEstVisible { get { return true; } }

        bool ITelefiCanvasShellView.MenuNavigationEstVisible { get { return false; } }

        bool ITelefiCanvasShellView.MenuPrincipalEstActif { get { return true; } }

        bool ITelefiCanvasShellView.MenuPrincipalEstVisible { get { return true; } }

        bool ITelefiCanvasShellView.MenuRosaceEstVisible { get { return false; } }

        IMarche ITelefiCanvasShellView.RosaceIconeMarche { get { return null; } }
        #endregion

        /// <summary>
        /// The override is sealed, so no derived screen can replace this routing to the rescue
        /// provider.
        /// </summary>
        public sealed override void GeneralRescue(Exception e)
        {
            this.GeneralRescueProvider.GeneralRescue(e);
        }

        #region Implementation of ITelefiSupportCustomShutdown

        /// <summary>
        /// Each member of this region forwards to the shared shutdown object unchanged.
        /// </summary>
        IEnumerable<PossibleAnswer> ITelefiSupportCustomShutdown.GetPossibleAnswers()
        {
            return CustomShutDown.GetPossibleAnswers();
        }

        string ITelefiSupportCustomShutdown.GetQuestionText()
        {
            return CustomShutDown.GetQuestionText();
        }

        string ITelefiSupportCustomShutdown.GetDialogTitre()
        {
            return CustomShutDown.GetDialogTitre();
        }

        Type ITelefiSupportCustomShutdown.GetSubordinateViewModelType()
        {
            return CustomShutDown.GetSubordinateViewModelType();
        }

        /// <summary>
        /// The target path is passed through as is. The answer depends on that object's module-name
        /// and signature checks.
        /// </summary>
        bool ITelefiSupportCustomShutdown.NeedToAskQuestion(ViewModelPath viewModelPathToGo)
        {
            return CustomShutDown.NeedToAskQuestion(viewModelPathToGo);
        }
        #endregion
    }
}
