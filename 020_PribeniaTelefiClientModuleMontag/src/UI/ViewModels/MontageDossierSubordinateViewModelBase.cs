using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.ViewModels;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.MontageDossier.Services;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels
{
    /// <summary>
    /// Sous view model du module Montage Dossier.
    /// </summary>
    /// <typeparam name="TModel">Type du model.</typeparam>
    /// <typeparam name="TExtracted">Le type du résultat de l'extraction.</typeparam>
    public abstract class MontageDossierSubordinateViewModelBase<TModel, TExtracted> : TelefiWithContextExtractionViewModelBase<TModel, TExtracted> where TModel : ModelAbstractBase, new()
    {
        /// <summary>
        /// All five dependencies are checked for null in the constructor. The exposed properties
        /// can therefore read them without further checks.
        /// </summary>
        private readonly ConverterServices _converterServices;

        private readonly MontageDossierContext _montageDossierContext;

        private readonly IReferentielRepository _referentielRepository;

        private readonly IShellViewModel _shellViewModel;

        private readonly ITelefiGlobalContext TelefiGlobalContext;

        /// <summary>
        /// Initialise une nouvelle instance de la classe.
        /// </summary>
        /// <param name="telefiGlobalContext">Le contexte global.</param>
        /// <param name="converterServices">Les services de convertion.</param>
        /// <param name="montageDossierContext">Le contexte du montage de dossier.</param>
        /// <param name="referentielRepository">Les référentiels.</param>
        /// <param name="shellviewModel">Le shell view model.</param>
        protected MontageDossierSubordinateViewModelBase(
            ITelefiGlobalContext telefiGlobalContext,
            IReferentielRepository referentielRepository,
            IShellViewModel shellviewModel,
            MontageDossierContext montageDossierContext,
            ConverterServices converterServices)
        {
            if (telefiGlobalContext == null)
            {
                throw new ArgumentNullException(nameof(telefiGlobalContext));
            }
            if (referentielRepository == null)
            {
                throw new ArgumentNullException(nameof(referentielRepository));
            }
            if (shellviewModel == null)
            {
                throw new ArgumentNullException(nameof(shellviewModel));
            }
            if (montageDossierContext == null)
            {
                throw new ArgumentNullException(nameof(montageDossierContext));
            }
            if (converterServices == null)
            {
                throw new ArgumentNullException(nameof(converterServices));
            }
            TelefiGlobalContext = telefiGlobalContext;
            _referentielRepository = referentielRepository;
            _shellViewModel = shellviewModel;
            _montageDossierContext = montageDossierContext;
            _converterServices = converterServices;
        }

        /// <summary>
        /// Vérifie si un gestionnaire d'affaire est en cours.
        /// </summary>
        protected bool AGestionnaireAffaireEnCours => Context.AGestionnaireAffaireEnCours;

        /// <summary>
        /// Le contexte.
        /// </summary>
        protected MontageDossierContext Context => _montageDossierContext;

        /// <summary>
        /// Les services de convertion.
        /// </summary>
        protected ConverterServices ConverterServices => _converterServices;

        /// <summary>
        /// Obtient si l'on est en mode connecté au service métier Télefi.
        /// </summary>
        public bool EstEnModeConnecteAuServiceMetierTelefi => TelefiGlobalContext.EstEnModeConnecteAuServiceMetierTelefi;

        /// <summary>
        /// Obtient si l'on est en mode déconnecté du service métier Télefi.
        /// </summary>
        public bool EstEnModeDeconnecteAuServiceMetierTelefi => TelefiGlobalContext.EstEnModeDeconnecteAuServiceMetierTelefi;

        /// <summary>
        /// Gestionnaire d'affaire en cours.
        /// </summary>
        protected GestionnaireAffaire GestionnaireAffaireEnCours => Context.AGestionnaireAffaireEnCours ? Context.GestionnaireAffaireEnCours : null;

        /// <summary>
        /// Référentiels.
        /// </summary>
        protected IReferentielRepository ReferentielRepository => _referentielRepository;
        /// <summary>
        /// Shell View Model.
        /// </summary>
        public IShellViewModel ShellViewModel => _shellViewModel;

        /// <summary>
        /// Compléter le model.
        /// </summary>
        /// <param name="demande">Demande.</param>
        /// <param name="context">Context.</param>
        /// <param name="model">Modèle à renseigner.</param>
        protected virtual void CompleteViewModel(IDemande demande, TExtracted context, TModel model)
        {
        }

        /// <summary>
        /// Permet de modifier le DATA CONTEXT de façon à ne pas notifier à chaque modification. Cette méthode réactive ensuite les notifications.
        /// </summary>
        /// <param name="action">L'action à effectuer.</param>
        protected void ExecuteGestionnaireAffaireAction(Action<GestionnaireAffaire> action)
        {
            // A null action is ignored silently, and notifications are left untouched.
            if (action == null)
            {
                return;
            }
            if (Model != null)
            {
                // Notifications are turned off on both the model and the screen while the action
                // mutates the case manager. This prevents one change event firing per modified
                // property.
                IsScreenNotifier = Model.EnablePropertyChangedNotification = false;
                NotifyOfPropertyChange(() => CanScreenNotify);
            }
            try
            {
                // The action receives GestionnaireAffaireEnCours directly, with no check that a
                // case manager is in progress. A single Model notification afterwards refreshes
                // bindings once.
                action(Context.GestionnaireAffaireEnCours);
                NotifyOfPropertyChange(() => Model);
            }
            finally
            {
                // The finally block re-enables notifications even if the action throws. Without
                // it, the screen would stay silent. Model is re-read here because the action may
                // have replaced or cleared it.
                if (Model != null)
                {
                    IsScreenNotifier = Model.EnablePropertyChangedNotification = true;
                }
                NotifyOfPropertyChange(() => CanScreenNotify);
            }
        }

        /// <summary>
        /// Gère le mappage de propriété.
        /// </summary>
        /// <param name="modelProperty">Dtochamp.</param>
        /// <param name="contextProperty">Referentiel.</param>
        /// <param name="toModelPropertyValue">Convertion au bon type.</param>
        /// <returns>La classe de mapping.</returns>
        protected PropertyMapping MapProperty(Expression<Func<TModel, object>> modelProperty, Expression<Func<TExtracted, object>> contextProperty, Converter<object, object> toModelPropertyValue)
        {
            // Only the model-side conversion is supplied. The reverse conversion is the identity,
            // so the context value is passed back unchanged.
            return new PropertyMapping(modelProperty, contextProperty, toModelPropertyValue, o => o);
        }

        /// <summary>
        /// Mise a jour d'un element dans le data contexte.
        /// </summary>
        /// <param name="propertyMapping">Element dans le model.</param>
        /// <param name="demande">le resultat de la tarification</param>
        /// <param name="model">Modèle à renseigner.</param>
        protected virtual void NotifyPropertyChanged(PropertyMapping propertyMapping, IDemande demande, TModel model)
        {
        }

        /// <summary>
        /// Obtenir le contexte nécessaire à l'extraction en s'aidant de celui du module.
        /// </summary>
        /// <returns>Le contexte nécessaire pour les calculs internes.</returns>
        protected sealed override TExtracted GetContextForExtraction()
        {
            // With no case manager in progress, derived classes receive a null demande and must
            // handle it.
            var demande = Context.AGestionnaireAffaireEnCours ? Context.GestionnaireAffaireEnCours.Demande : null;
            return GetContextForExtraction(demande);
        }

        /// <summary>
        /// Obtenir le contexte nécessaire à l'extraction en s'aidant de celui du module.
        /// </summary>
        /// <param name="demande">Le contexte de la tarification.</param>
        /// <returns>Le contexte nécessaire pour les calculs internes.</returns>
        protected abstract TExtracted GetContextForExtraction(IDemande demande);

        /// <summary>
        /// Compléter le model.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="model">Modèle à renseigner.</param>
        protected sealed override void CompleteViewModel(TExtracted context, TModel model)
        {
            // This uses the same rule as extraction: demande is null when no case manager is in
            // progress.
            var demande = Context.AGestionnaireAffaireEnCours ? Context.GestionnaireAffaireEnCours.Demande : null;
            CompleteViewModel(demande, context, model);
        }

        /// <summary>
        /// Mise a jour d'un element dans le data contexte.
        /// </summary>
        /// <param name="propertyMapping">Element dans le model.</param>
        /// <param name="model">Modèle à renseigner.</param>
        protected sealed override void NotifyPropertyChanged(PropertyMapping propertyMapping, TModel model)
        {
            // Property changes are dropped entirely when no case manager is in progress, so
            // derived overrides only ever see a non-null case manager.
            if (!Context.AGestionnaireAffaireEnCours)
            {
                return;
            }
            var demande = Context.GestionnaireAffaireEnCours.Demande;
            NotifyPropertyChanged(propertyMapping, demande, model);
        }
    }
}
