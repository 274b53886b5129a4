namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels
{
    using System;
    using System.Collections.Generic;

    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

    /// <summary>
    /// Classe de base des ViewModels des outils d'aide à la vente : un écran du shell, ouvert sans quitter le dossier en cours,
    /// dont la fermeture pose la question du montage du dossier (sauvegarde de la tarification en cours).
    /// </summary>
    /// <typeparam name="TModel">Type du modèle de l'écran.</typeparam>
    public abstract class OutilsAideVenteViewModelBase<TModel> : TelefiViewModelBase<TModel>, ITelefiCanvasShellView, ITelefiSupportCustomShutdown
        where TModel : ModelAbstractBase
    {
        #region Champs

        /// <summary>
        /// Le gestionnaire général des erreurs.
        /// </summary>
        private readonly ITelefiGeneralRescueProvider GeneralRescueProvider;

        /// <summary>
        /// La question posée à la fermeture de l'écran.
        /// </summary>
        private readonly IMontageDossierViewModelCustomShutdown MontageDossierViewModelCustomShutdown;

        private bool _boutonContextuelCalculerEstVisible;
        private bool _boutonContextuelComparatifComptantEstVisible;
        private bool _boutonContextuelGommerEstVisible;

        #endregion Champs

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="OutilsAideVenteViewModelBase{TModel}"/>.
        /// </summary>
        /// <param name="serviceLocator">Le service locator.</param>
        /// <param name="generalRescueProvider">Le gestionnaire général des erreurs.</param>
        /// <param name="montageDossierContext">Le contexte de création d'un dossier.</param>
        /// <param name="montageDossierViewModelCustomShutdown">La question posée à la fermeture de l'écran.</param>
        protected OutilsAideVenteViewModelBase(
            IServiceLocator serviceLocator,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IMontageDossierContext montageDossierContext,
            IMontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown)
            : base(serviceLocator)
        {
            if (generalRescueProvider == null)
            {
                throw new ArgumentNullException(nameof(generalRescueProvider));
            }

            if (montageDossierContext == null)
            {
                throw new ArgumentNullException(nameof(montageDossierContext));
            }

            if (montageDossierViewModelCustomShutdown == null)
            {
                throw new ArgumentNullException(nameof(montageDossierViewModelCustomShutdown));
            }

            this.GeneralRescueProvider = generalRescueProvider;
            this.MontageDossierViewModelCustomShutdown = montageDossierViewModelCustomShutdown;
        }

        #endregion Constructeur

        #region Boutons contextuels

        /// <summary>
        /// Obtient ou définit une valeur indiquant si le bouton contextuel Calculer est visible.
        /// </summary>
        public bool BoutonContextuelCalculerEstVisible
        {
            get
            {
                return this._boutonContextuelCalculerEstVisible;
            }

            set
            {
                this._boutonContextuelCalculerEstVisible = value;
                this.NotifyOfPropertyChange(() => this.BoutonContextuelCalculerEstVisible);
            }
        }

        /// <summary>
        /// Obtient ou définit une valeur indiquant si le bouton contextuel Comparatif comptant est visible.
        /// </summary>
        public bool BoutonContextuelComparatifComptantEstVisible
        {
            get
            {
                return this._boutonContextuelComparatifComptantEstVisible;
            }

            set
            {
                this._boutonContextuelComparatifComptantEstVisible = value;
                this.NotifyOfPropertyChange(() => this.BoutonContextuelComparatifComptantEstVisible);
            }
        }

        /// <summary>
        /// Obtient ou définit une valeur indiquant si le bouton contextuel Gommer est visible.
        /// </summary>
        public bool BoutonContextuelGommerEstVisible
        {
            get
            {
                return this._boutonContextuelGommerEstVisible;
            }

            set
            {
                this._boutonContextuelGommerEstVisible = value;
                this.NotifyOfPropertyChange(() => this.BoutonContextuelGommerEstVisible);
            }
        }

        #endregion Boutons contextuels

        #region Méthodes

        /// <summary>
        /// Lance le calcul de l'outil depuis le raccourci clavier.
        /// </summary>
        public abstract void GestureKeyCalculer();

        /// <summary>
        /// Les erreurs non gérées de l'écran vont au gestionnaire général.
        /// </summary>
        /// <param name="e">L'exception.</param>
        public sealed override void GeneralRescue(Exception e)
        {
            this.GeneralRescueProvider.GeneralRescue(e);
        }

        /// <summary>
        /// Obtient la disposition de l'écran dans le shell.
        /// </summary>
        protected virtual TelefiCanvasViewModelType CanvasType
        {
            get { return TelefiCanvasViewModelType.Standard; }
        }

        #endregion Méthodes

        #region ITelefiCanvasShellView

        TelefiCanvasViewModelType ITelefiCanvasShellView.CanvasType
        {
            get { return this.CanvasType; }
        }

        bool ITelefiCanvasShellView.IconContextuelEstVisible
        {
            get { return true; }
        }

        bool ITelefiCanvasShellView.MenuNavigationEstVisible
        {
            get { return false; }
        }

        bool ITelefiCanvasShellView.MenuPrincipalEstActif
        {
            get { return true; }
        }

        bool ITelefiCanvasShellView.MenuPrincipalEstVisible
        {
            get { return true; }
        }

        bool ITelefiCanvasShellView.MenuRosaceEstVisible
        {
            get { return false; }
        }

        IMarche ITelefiCanvasShellView.RosaceIconeMarche
        {
            get { return null; }
        }

        #endregion ITelefiCanvasShellView

        #region ITelefiSupportCustomShutdown

        IEnumerable<PossibleAnswer> ITelefiSupportCustomShutdown.GetPossibleAnswers()
        {
            return this.MontageDossierViewModelCustomShutdown.GetPossibleAnswers(false);
        }

        string ITelefiSupportCustomShutdown.GetQuestionText()
        {
            return this.MontageDossierViewModelCustomShutdown.GetQuestionText(false);
        }

        string ITelefiSupportCustomShutdown.GetDialogTitre()
        {
            return this.MontageDossierViewModelCustomShutdown.GetDialogTitre();
        }

        Type ITelefiSupportCustomShutdown.GetSubordinateViewModelType()
        {
            return this.MontageDossierViewModelCustomShutdown.GetSubordinateViewModelType(false);
        }

        bool ITelefiSupportCustomShutdown.NeedToAskQuestion(ViewModelPath viewModelPathToGo)
        {
            return this.MontageDossierViewModelCustomShutdown.NeedToAskQuestion(viewModelPathToGo);
        }

        #endregion ITelefiSupportCustomShutdown
    }
}
