namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.ViewModels
{
    using System;
    using System.Linq.Expressions;

    using Pribenia.Telefi.Client.Infrastructure.Extensions;
    using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Pribenia.Telefi.Client.Interfaces.Infrastructure;
    using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.Services;
    using Pribenia.Telefi.Client.Interfaces.Modules.MontageDossier.UI.ViewModels;

    /// <summary>
    /// Classe de base des démonstrations pas à pas (assistant) : l'étape du simulateur dit si la zone de navigation peut aller
    /// à l'écran précédent ou suivant.
    /// </summary>
    /// <typeparam name="TModel">Type du modèle de l'écran.</typeparam>
    public abstract class OutilsAideVenteViewModelDemonstrationBase<TModel> : OutilsAideVenteViewModelBase<TModel>, ITelefiNavigatorViewModel
        where TModel : ModelAbstractBase
    {
        /// <summary>
        /// Indique si le simulateur est réinitialisé à la fermeture de l'écran ; faux quand l'écran suivant de l'assistant
        /// reprend le même simulateur.
        /// </summary>
        private readonly bool ReinitialisationSimulateurALaFermeture;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="OutilsAideVenteViewModelDemonstrationBase{TModel}"/>.
        /// </summary>
        /// <param name="serviceLocator">Le service locator.</param>
        /// <param name="generalRescueProvider">Le gestionnaire général des erreurs.</param>
        /// <param name="montageDossierContext">Le contexte de création d'un dossier.</param>
        /// <param name="montageDossierViewModelCustomShutdown">La question posée à la fermeture de l'écran.</param>
        /// <param name="reinitialisationSimulateurALaFermeture">Vrai pour réinitialiser le simulateur à la fermeture de l'écran.</param>
        protected OutilsAideVenteViewModelDemonstrationBase(
            IServiceLocator serviceLocator,
            ITelefiGeneralRescueProvider generalRescueProvider,
            IMontageDossierContext montageDossierContext,
            IMontageDossierViewModelCustomShutdown montageDossierViewModelCustomShutdown,
            bool reinitialisationSimulateurALaFermeture)
            : base(serviceLocator, generalRescueProvider, montageDossierContext, montageDossierViewModelCustomShutdown)
        {
            this.ReinitialisationSimulateurALaFermeture = reinitialisationSimulateurALaFermeture;
        }

        /// <summary>
        /// Obtient une valeur indiquant si le bouton Précédent de la zone de navigation est visible.
        /// </summary>
        public bool BoutonZoneNavigationPrecedentEstVisible
        {
            get { return this.PeutAllerAEcranPrecedent(); }
        }

        /// <summary>
        /// Obtient une valeur indiquant si le bouton Suivant de la zone de navigation est visible.
        /// </summary>
        public bool BoutonZoneNavigationSuivantEstVisible
        {
            get { return this.PeutAllerAEcranSuivant(); }
        }

        /// <summary>
        /// Un assistant se présente en étapes dans le shell.
        /// </summary>
        protected override TelefiCanvasViewModelType CanvasType
        {
            get { return TelefiCanvasViewModelType.Wizard; }
        }

        /// <summary>
        /// Indique si l'étape en cours permet d'aller à l'écran précédent.
        /// </summary>
        /// <returns>Vrai si l'on peut aller à l'écran précédent.</returns>
        protected abstract bool PeutAllerAEcranPrecedent();

        /// <summary>
        /// Indique si l'étape en cours permet d'aller à l'écran suivant.
        /// </summary>
        /// <returns>Vrai si l'on peut aller à l'écran suivant.</returns>
        protected abstract bool PeutAllerAEcranSuivant();

        /// <summary>
        /// Remet le simulateur à son état de départ.
        /// </summary>
        protected abstract void ReinitialisationSimulateur();

        /// <summary>
        /// Réinitialise le simulateur à la fermeture quand l'écran le demande, tant que le modèle est encore là.
        /// </summary>
        protected override void OnShutdown()
        {
            if (this.ReinitialisationSimulateurALaFermeture && this.Model != null)
            {
                this.ReinitialisationSimulateur();
            }

            base.OnShutdown();
        }

        #region ITelefiNavigatorViewModel

        bool ITelefiNavigatorViewModel.BoutonZoneNavigationAbandonnerEstVisible
        {
            get { return false; }
        }

        bool ITelefiNavigatorViewModel.BoutonZoneNavigationEnregistrerEstVisible
        {
            get { return false; }
        }

        bool ITelefiNavigatorViewModel.CanOpenNextScreen()
        {
            return this.PeutAllerAEcranSuivant();
        }

        bool ITelefiNavigatorViewModel.CanOpenPreviousScreen()
        {
            return this.PeutAllerAEcranPrecedent();
        }

        bool ITelefiNavigatorViewModel.CanOpenScreen(ViewModelPath path)
        {
            return true;
        }

        #endregion ITelefiNavigatorViewModel

        /// <summary>
        /// Donne le nom d'une propriété du modèle, pour le comparer au nom reçu dans un changement de propriété.
        /// </summary>
        protected static class PropertyExtractor
        {
            /// <summary>
            /// Obtient le nom de la propriété désignée (m =&gt; m.Etape donne "Etape").
            /// </summary>
            /// <typeparam name="T">Type qui porte la propriété.</typeparam>
            /// <param name="property">L'expression de la propriété.</param>
            /// <returns>Le nom de la propriété.</returns>
            public static string ExtractPropertyName<T>(Expression<Func<T, object>> property)
            {
                return property.GetPathWithoutParameter();
            }
        }
    }
}
